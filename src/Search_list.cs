/*
 * Plain data holder for one person: name parts, photo bytes, a date, passport series and number,
 * addresses, phone number and place of study or work.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;


namespace recrruit2
{
    internal class Search_list
    {
        public string Name;
        public string Surname;
        public string Patronymic;
        public byte[] Photo;
        public DateTime date;
        public string Pasport_series;
        public string Passport_number;
        public string Place_registration;
        public string Place_living;
        public string Phone_number;
        public string Place_Study_Work;
    }
}
