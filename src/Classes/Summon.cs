using System.Collections.Generic;

namespace recrruit2.Classes
{
    /// <summary>
    /// One Summons row for Summons.xml; recruit is the Recruit column as the reader's text.
    /// </summary>
    public class Summon
    {
        public int id;
        public string date_send;
        public string date_appear;
        public string purpose;
        public string recruit;
    }

    public class Summons
    {
        public List<Summon> SummonsList;
    }
}
