using System.Collections.Generic;

namespace recrruit2.Classes
{
    /// <summary>
    /// One military_office row for Military_office.xml; NumberOffice is kept as the reader's text.
    /// </summary>
    public class military_office
    {
        public int id;
        public string NumberOffice;
        public string Name;
        public string Phone_Number;
        public string Locate;
    }

    public class military_offices
    {
        public List<military_office> Military_officesList;
    }
}
