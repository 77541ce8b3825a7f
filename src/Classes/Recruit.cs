using System.Collections.Generic;

namespace recrruit2.Classes
{
    /// <summary>
    /// One Recruits row for Recruits.xml. The photo is kept as bytes; the *_pole fields hold the
    /// link columns Relatives, Summon, Military_Office and date_appear_summons.
    /// </summary>
    public class Recruit
    {
        public int id;
        public string Name;
        public string Surname;
        public string Patronymic;
        public byte[] Photo;
        public string Date_of_born;
        public string Pasport_series;
        public string Passport_number;
        public string Place_registration;
        public string Place_living;
        public string Phone_number;
        public string SNILS;
        public string INN;
        public string Place_Study_Work;
        public string Personal_Quality;
        public string Military_Branch;
        public int Relatives_pole;
        public int Results_Medical_Examination;
        public int Summon_pole;
        public int Military_Office_pole;
        public int date_appear_summons_pole;
    }

    public class Recruits
    {
        public List<Recruit> RecruitsList;
    }
}
