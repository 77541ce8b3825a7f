/*
 * Plain data classes: Relative carries the row's eight columns as public fields, and Relativess
 * wraps a list of them so the whole table is held in one object.
 */
using System.Collections.Generic;

namespace recrruit2.Classes
{
    /// <summary>
    /// One Relatives row for Relatives.xml.
    /// </summary>
    public class Relative
    {
        public int id;
        public int Recruit_id;
        public string Name;
        public string Surname;
        public string Patronymic;
        public string Degree;
        public string Place_living;
        public string Phone_number;
    }

    public class Relativess
    {
        public List<Relative> RelativessList;
    }
}
