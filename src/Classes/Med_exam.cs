/*
 * Plain data classes: Med_exam carries the row's five columns as public fields, and Med_exams
 * wraps a list of them as one root object.
 */
using System.Collections.Generic;

namespace recrruit2.Classes
{
    /// <summary>
    /// One Med_exam row for Med_exams.xml.
    /// </summary>
    public class Med_exam
    {
        public int id;
        public string Conclusion;
        public string Diagnosis;
        public string Date_medexam;
        public string LastNameInitials;
    }

    public class Med_exams
    {
        public List<Med_exam> Med_examsList;
    }
}
