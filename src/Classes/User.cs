using System.Collections.Generic;

namespace recrruit2.Classes
{
    /// <summary>
    /// One Users row as SaveLoadDB writes it to Users.xml and reads it back; Date_born is the text
    /// the reader's GetString gives.
    /// </summary>
    public class User
    {
        public int id;
        public string Email;
        public string Password;
        public string Name;
        public string Surname;
        public string Patronymic;
        public int Country;
        public int Gender;
        public string Date_born;
        public int Is_Admin;
    }

    public class Users
    {
        public List<User> UsersList;
    }
}
