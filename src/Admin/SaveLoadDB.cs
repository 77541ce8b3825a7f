/*
 * Copies six MySQL tables to XML files in the working directory and loads them back. The user
 * picks a table by its position in one of two combo boxes, and that position chooses the branch in
 * each handler. The export handler reads every row of the chosen table by column position into
 * entity objects, wraps the list in a container type and writes it with XmlSerializer. The import
 * handler reads the same file name back and writes each record inside one transaction on the
 * shared connection, committing only after the whole list is written. Both handlers rely on the
 * shared db object for the connection.
 */
using MySql.Data.MySqlClient;
using recrruit2.Classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace recrruit2.Admin
{
    public partial class SaveLoadDB : Form
    {
        /// <summary>
        /// The only connection holder on the form, shared by both handlers; exports call
        /// CloseConnection after reading, and the import calls it only on its general error path.
        /// </summary>
        DbConnection db = new DbConnection();
        /// <summary>
        /// Fills both combo boxes after InitializeComponent, which creates them; calling Items.Add
        /// earlier would hit null controls.
        /// </summary>
        public SaveLoadDB()
        {
            InitializeComponent();

            // Export list. The position of each entry, 0 to 5, is what
            // comboBox1_SelectedIndexChanged switches on, so reordering these lines changes which
            // table each entry exports.
            comboBox1.Items.Add("Пользователи");
            comboBox1.Items.Add("Мед. комиссия");
            comboBox1.Items.Add("Военкомат");
            comboBox1.Items.Add("Призывники");
            comboBox1.Items.Add("Родственники");
            comboBox1.Items.Add("Повестки");

            // Import list, in the same order as the export list so that index n imports the file
            // that index n exported: 0 Users.xml, 1 Med_exams.xml, 2 Military_office.xml, 3
            // Recruits.xml, 4 Relatives.xml, 5 Summons.xml.
            comboBox2.Items.Add("Пользователи");
            comboBox2.Items.Add("Мед. комиссия");
            comboBox2.Items.Add("Военкомат");
            comboBox2.Items.Add("Призывники");
            comboBox2.Items.Add("Родственники");
            comboBox2.Items.Add("Повестки");
        }

        /// <summary>
        /// The designer turns off the form's control box, so this "Назад" button is the form's
        /// visible way to close.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the export at once whenever the selection changes, so choosing the same entry again
        /// does nothing until another entry is chosen in between.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An index with no matching case, such as -1 when nothing is selected, skips every
                // branch and shows no message.
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        // The old file is removed before the query runs, so if the query or
                        // reading fails afterwards there is neither an old nor a new Users.xml.
                        if (System.IO.File.Exists("Users.xml"))
                        {
                            System.IO.File.Delete("Users.xml");
                        }

                        // Collects every row first, because the serializer needs the complete list
                        // inside the wrapper object before it writes anything.
                        List<User> list = new List<User>();
                       
                        // SELECT * returns the table's columns in their defined order, and the
                        // mapping below reads them by position, so adding or reordering columns in
                        // the table shifts every field after that point.
                        MySqlCommand command_Users = new MySqlCommand("SELECT * FROM Users", db.GetConnection());
                        // Needs an open connection from db.GetConnection(); the reader stays open
                        // until db.CloseConnection() below.
                        MySqlDataReader reader = command_Users.ExecuteReader();
                        while(reader.Read())
                        {
                            // Column 0 goes to id, 1 to Email and so on up to 9 to Is_Admin. A
                            // NULL in any of these columns makes the typed getter throw, and that
                            // exception is not the one caught at the end of this handler.
                            User user = new User()
                            {
                                id = reader.GetInt32(0),
                                Email = reader.GetString(1),
                                Password = reader.GetString(2),
                                Name = reader.GetString(3),
                                Surname = reader.GetString(4),
                                Patronymic = reader.GetString(5),
                                Country = reader.GetInt32(6),
                                Gender = reader.GetInt32(7),
                                Date_born = reader.GetString(8),
                                Is_Admin = reader.GetInt32(9)
                            };
                            list.Add(user);                            
                        }
                        // Reading is finished here, so the connection is closed before the file is
                        // written; the file step no longer needs the database.
                        db.CloseConnection();

                        // XmlSerializer is built for the wrapper type Users, not for List<User>,
                        // so the file's root element belongs to Users and the import must
                        // deserialize with the same type.
                        Users list_users = new Users();
                        list_users.UsersList = list;
                        XmlSerializer formatter = new XmlSerializer(typeof(Users));
                        // A relative name, resolved against the process's current directory, the
                        // same place the import handler looks.
                        System.IO.TextWriter writer = new System.IO.StreamWriter("Users.xml");
                        formatter.Serialize(writer, list_users);
                        // Closing the writer flushes its buffer; without it the end of the XML
                        // could stay unwritten.
                        writer.Close();

                        // Reports success ("data loaded into xml") only after the file is closed.
                        MessageBox.Show("Данные успешно загружены в xml");
                        break;

                    // Same steps as case 0 for the Med_exam table, written to Med_exams.xml.
                    case 1:
                        if (System.IO.File.Exists("Med_exams.xml"))
                        {
                            System.IO.File.Delete("Med_exams.xml");
                        }

                        List<Med_exam> list_med_examss = new List<Med_exam>();
                        // The table is Med_exam, while the file and wrapper use the plural
                        // Med_exams.
                        MySqlCommand command_Med_exams = new MySqlCommand("SELECT * FROM Med_exam", db.GetConnection());
                        MySqlDataReader reader_1 = command_Med_exams.ExecuteReader();
                        while (reader_1.Read())
                        {
                            // Columns 0 to 4: id, Conclusion, Diagnosis, Date_medexam as text,
                            // LastNameInitials.
                            Med_exam med_examss = new Med_exam()
                            {
                                id = reader_1.GetInt32(0),
                                Conclusion = reader_1.GetString(1),
                                Diagnosis = reader_1.GetString(2),
                                Date_medexam = reader_1.GetString(3),
                                LastNameInitials = reader_1.GetString(4)
                            };
                            list_med_examss.Add(med_examss);
                        }
                        // Closed before serializing, as in case 0.
                        db.CloseConnection();

                        Med_exams list_med_exam = new Med_exams();
                        list_med_exam.Med_examsList = list_med_examss;
                        XmlSerializer formatter_1 = new XmlSerializer(typeof(Med_exams));
                        System.IO.TextWriter writer_1 = new System.IO.StreamWriter("Med_exams.xml");
                        formatter_1.Serialize(writer_1, list_med_exam);
                        writer_1.Close();

                        MessageBox.Show("Данные успешно загружены в xml");
                        break;

                    // Same steps for the military_office table, written to Military_office.xml
                    // with the military_offices wrapper.
                    case 2:
                        if (System.IO.File.Exists("Military_office.xml"))
                        {
                            System.IO.File.Delete("Military_office.xml");
                        }

                        List<military_office> list_military_office = new List<military_office>();
                        // Table name in lower case, matching the INSERT in the import handler.
                        MySqlCommand command_Military_office = new MySqlCommand("SELECT * FROM military_office", db.GetConnection());
                        MySqlDataReader reader_2 = command_Military_office.ExecuteReader();
                        while (reader_2.Read())
                        {
                            // Columns 0 to 4: id, NumberOffice, Name, Phone_Number, Locate; all
                            // but id are read as strings.
                            military_office military_offices = new military_office()
                            {
                                id = reader_2.GetInt32(0),
                                NumberOffice = reader_2.GetString(1),
                                Name = reader_2.GetString(2),
                                Phone_Number = reader_2.GetString(3),
                                Locate = reader_2.GetString(4)
                            };
                            list_military_office.Add(military_offices);
                        }
                        db.CloseConnection();

                        military_offices list_military_offices = new military_offices();
                        list_military_offices.Military_officesList = list_military_office;
                        XmlSerializer formatter_2 = new XmlSerializer(typeof(military_offices));
                        System.IO.TextWriter writer_2 = new System.IO.StreamWriter("Military_office.xml");
                        formatter_2.Serialize(writer_2, list_military_offices);
                        writer_2.Close();

                        MessageBox.Show("Данные успешно загружены в xml");
                        break;

                    // Same steps for the Recruits table, which has 21 columns read by position.
                    case 3:
                        if (System.IO.File.Exists("Recruits.xml"))
                        {
                            System.IO.File.Delete("Recruits.xml");
                        }

                        List<Recruit> list_recruit = new List<Recruit>();
                        MySqlCommand command_Recruits = new MySqlCommand("SELECT * FROM Recruits", db.GetConnection());
                        MySqlDataReader reader_3 = command_Recruits.ExecuteReader();
                        while (reader_3.Read())
                        {
                            // Column 4 is read through the indexer and cast to byte[], so the
                            // photo's bytes go into the XML. A NULL photo comes back as DBNull and
                            // the cast throws InvalidCastException. Columns 16 to 20 are integers
                            // stored in the *_pole properties.
                            Recruit recruits = new Recruit()
                            {
                                id = reader_3.GetInt32(0),
                                Name = reader_3.GetString(1),
                                Surname = reader_3.GetString(2),
                                Patronymic = reader_3.GetString(3),
                                Photo = (byte[])reader_3[4],
                                Date_of_born = reader_3.GetString(5),
                                Pasport_series = reader_3.GetString(6),
                                Passport_number = reader_3.GetString(7),
                                Place_registration = reader_3.GetString(8),
                                Place_living = reader_3.GetString(9),
                                Phone_number = reader_3.GetString(10),
                                SNILS = reader_3.GetString(11),
                                INN = reader_3.GetString(12),
                                Place_Study_Work = reader_3.GetString(13),
                                Personal_Quality = reader_3.GetString(14),
                                Military_Branch = reader_3.GetString(15),
                                Relatives_pole = reader_3.GetInt32(16),
                                Results_Medical_Examination = reader_3.GetInt32(17),
                                Summon_pole = reader_3.GetInt32(18),
                                Military_Office_pole = reader_3.GetInt32(19),
                                date_appear_summons_pole = reader_3.GetInt32(20)
                            };
                            list_recruit.Add(recruits);
                        }
                        // Closed after the last row is read, before the file is written.
                        db.CloseConnection();

                        // Recruits wraps the list; the import deserializes Recruits.xml with this
                        // same type.
                        Recruits list_recruits = new Recruits();
                        list_recruits.RecruitsList = list_recruit;
                        XmlSerializer formatter_3 = new XmlSerializer(typeof(Recruits));
                        System.IO.TextWriter writer_3 = new System.IO.StreamWriter("Recruits.xml");
                        formatter_3.Serialize(writer_3, list_recruits);
                        writer_3.Close();

                        MessageBox.Show("Данные успешно загружены в xml");
                        break;

                    // Same steps for the Relatives table; the wrapper type is spelled Relativess.
                    case 4:
                        if (System.IO.File.Exists("Relatives.xml"))
                        {
                            System.IO.File.Delete("Relatives.xml");
                        }

                        List<Relative> list_relative = new List<Relative>();
                        MySqlCommand command_Relatives = new MySqlCommand("SELECT * FROM Relatives", db.GetConnection());
                        MySqlDataReader reader_4 = command_Relatives.ExecuteReader();
                        while (reader_4.Read())
                        {
                            // Columns 0 to 7: id, Recruit_id (an integer), then six text fields
                            // ending with Phone_number.
                            Relative relatives = new Relative()
                            {
                                id = reader_4.GetInt32(0),
                                Recruit_id = reader_4.GetInt32(1),
                                Name = reader_4.GetString(2),
                                Surname = reader_4.GetString(3),
                                Patronymic = reader_4.GetString(4),
                                Degree = reader_4.GetString(5),
                                Place_living = reader_4.GetString(6),
                                Phone_number = reader_4.GetString(7)
                            };
                            list_relative.Add(relatives);
                        }
                        // Closed before serializing, as in the other cases.
                        db.CloseConnection();

                        Relativess list_relatives = new Relativess();
                        list_relatives.RelativessList = list_relative;
                        XmlSerializer formatter_4 = new XmlSerializer(typeof(Relativess));
                        System.IO.TextWriter writer_4 = new System.IO.StreamWriter("Relatives.xml");
                        formatter_4.Serialize(writer_4, list_relatives);
                        writer_4.Close();

                        MessageBox.Show("Данные успешно загружены в xml");
                        break;

                    // Same steps for the Summons table, written to Summons.xml.
                    case 5:
                        if (System.IO.File.Exists("Summons.xml"))
                        {
                            System.IO.File.Delete("Summons.xml");
                        }

                        List<Summon> list_summon = new List<Summon>();
                        MySqlCommand command_Summons = new MySqlCommand("SELECT * FROM Summons", db.GetConnection());
                        MySqlDataReader reader_5 = command_Summons.ExecuteReader();
                        while (reader_5.Read())
                        {
                            // Columns 0 to 4: id, date_send and date_appear as text, purpose,
                            // recruit; recruit is read as a string here, not as an integer key.
                            Summon summons = new Summon()
                            {
                                id = reader_5.GetInt32(0),
                                date_send = reader_5.GetString(1),
                                date_appear = reader_5.GetString(2),
                                purpose = reader_5.GetString(3),
                                recruit = reader_5.GetString(4)
                            };
                            list_summon.Add(summons);
                        }
                        // Closed after reading, before the file is written.
                        db.CloseConnection();

                        // Summons wraps the list for the serializer; the import uses the same
                        // type.
                        Summons list_summons = new Summons();
                        list_summons.SummonsList = list_summon;
                        XmlSerializer formatter_5 = new XmlSerializer(typeof(Summons));
                        System.IO.TextWriter writer_5 = new System.IO.StreamWriter("Summons.xml");
                        formatter_5.Serialize(writer_5, list_summons);
                        writer_5.Close();

                        MessageBox.Show("Данные успешно загружены в xml");
                        break;
                }
            }
            catch (IndexOutOfRangeException)
            {
                // Only IndexOutOfRangeException is reported here; any other exception from the
                // query, the reader or the file escapes this handler.
                MessageBox.Show("Задан пустой запрос");
            }
        }

        /// <summary>
        /// Imports the file for the selected index into its table. Every row goes through one
        /// command and one transaction, so either the whole file is committed or the general catch
        /// below is reached before the commit.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The same connection object that the export handlers close; BeginTransaction
                // below needs it to be open.
                MySqlConnection connection = db.GetConnection();
                // One command is reused for every row of every case; only its text and parameters
                // change per row.
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = connection;
                
                // Started before the switch, so even an index with no case, or a missing file,
                // runs an empty transaction that is then committed.
                myCommand.Transaction = connection.BeginTransaction();
                // Cases 0 to 5 match the file names of the export handler for the same index.
                switch (comboBox2.SelectedIndex)
                {
                    case 0:
                        // A missing file skips the case without error, and the commit and "Данные
                        // добавлены" message below still run.
                        if (System.IO.File.Exists("Users.xml"))
                        {
                            // Must be the same wrapper type the export used for this file.
                            XmlSerializer formatter = new XmlSerializer(typeof(Users));
                            System.IO.StreamReader reader = new System.IO.StreamReader("Users.xml");
                            // When the file's root element does not match Users, the as cast
                            // yields null and the foreach below throws NullReferenceException,
                            // which the last catch reports after rolling the import back.
                            Users list_users = formatter.Deserialize(reader) as Users;
                            reader.Close();
                            // A file with an empty list writes no rows but still reaches the
                            // commit.
                            foreach(User user in list_users.UsersList)
                            {
                                // Clearing is needed because AddWithValue appends; without it the
                                // second row would add a second @id and the command would have
                                // duplicate parameters.
                                myCommand.Parameters.Clear();
                                // Users is the only table imported with REPLACE: MySQL deletes an
                                // existing row with the same key and inserts the file's row. For
                                // example, if id 5 exists with one email and the file has id 5
                                // with another, the row ends up with the file's email. The other
                                // tables use INSERT IGNORE and keep their existing row.
                                myCommand.CommandText = "REPLACE INTO Users(id, Email, Password, Name, Surname, Patronymic, Country, Gender, Date_born, Is_Admin)" +
                                                        " VALUES(@id, @Email, @Password, @Name, @Surname, @Patronymic, @Country, @Gender, @Date_born, @Is_Admin)";
                                myCommand.Parameters.AddWithValue("@id", user.id);
                                myCommand.Parameters.AddWithValue("@Email", user.Email);
                                myCommand.Parameters.AddWithValue("@Password", user.Password);
                                myCommand.Parameters.AddWithValue("@Name", user.Name);
                                myCommand.Parameters.AddWithValue("@Surname", user.Surname);
                                myCommand.Parameters.AddWithValue("@Patronymic", user.Patronymic);
                                myCommand.Parameters.AddWithValue("@Country", user.Country);
                                myCommand.Parameters.AddWithValue("@Gender", user.Gender);
                                // The stored date text is parsed with the current culture and
                                // reformatted as yyyy-MM-dd for MySQL. A string the culture cannot
                                // read throws FormatException, so the import stops before the
                                // commit and the last catch rolls it back.
                                myCommand.Parameters.AddWithValue("@Date_born", DateTime.Parse(user.Date_born).ToString("yyyy-MM-dd"));
                                myCommand.Parameters.AddWithValue("@Is_Admin", user.Is_Admin);
                                
                                // Runs inside the transaction, so this row is not visible to other
                                // connections until the commit.
                                myCommand.ExecuteNonQuery();
                            }
                        }
                        break;

                    case 1:
                        // Same steps as case 0 for Med_exams.xml into the Med_exam table.
                        if (System.IO.File.Exists("Med_exams.xml"))
                        {
                            XmlSerializer formatter_1 = new XmlSerializer(typeof(Med_exams));
                            System.IO.StreamReader reader_1 = new System.IO.StreamReader("Med_exams.xml");
                            Med_exams medexams = formatter_1.Deserialize(reader_1) as Med_exams;
                            reader_1.Close();
                            foreach (Med_exam medexam in medexams.Med_examsList)
                            {
                                myCommand.Parameters.Clear();
                                // INSERT IGNORE skips a record whose key already exists in
                                // Med_exam, so existing rows keep their values; for example, a
                                // file record with id 3 leaves an existing row 3 unchanged.
                                myCommand.CommandText = "INSERT IGNORE INTO Med_exam(id, Conclusion, Diagnosis, Date_medexam, LastNameInitials)" +
                                                        " VALUES(@id, @Conclusion, @Diagnosis, @Date_medexam, @LastNameInitials)";
                                myCommand.Parameters.AddWithValue("@id", medexam.id);
                                myCommand.Parameters.AddWithValue("@Conclusion", medexam.Conclusion);
                                myCommand.Parameters.AddWithValue("@Diagnosis", medexam.Diagnosis);
                                // Parsed and reformatted the same way as Date_born in case 0, with
                                // the same rollback on a failed parse.
                                myCommand.Parameters.AddWithValue("@Date_medexam", DateTime.Parse(medexam.Date_medexam).ToString("yyyy-MM-dd"));
                                myCommand.Parameters.AddWithValue("@LastNameInitials", medexam.LastNameInitials);

                                myCommand.ExecuteNonQuery();
                            }
                        }
                        break;

                    case 2:
                        // Military_office.xml into the military_office table.
                        if (System.IO.File.Exists("Military_office.xml"))
                        {
                            XmlSerializer formatter_2 = new XmlSerializer(typeof(military_offices));
                            System.IO.StreamReader reader_2 = new System.IO.StreamReader("Military_office.xml");
                            military_offices Military_Offices = formatter_2.Deserialize(reader_2) as military_offices;
                            reader_2.Close();
                            foreach (military_office Military_Office in Military_Offices.Military_officesList)
                            {
                                myCommand.Parameters.Clear();
                                // Existing rows with the same key are kept, and the file's version
                                // of them is skipped.
                                myCommand.CommandText = "INSERT IGNORE INTO military_office(id, NumberOffice, Name, Phone_Number, Locate)" +
                                                        " VALUES(@id, @NumberOffice, @Name, @Phone_Number, @Locate)";
                                myCommand.Parameters.AddWithValue("@id", Military_Office.id);
                                myCommand.Parameters.AddWithValue("@NumberOffice", Military_Office.NumberOffice);
                                myCommand.Parameters.AddWithValue("@Name", Military_Office.Name);
                                myCommand.Parameters.AddWithValue("@Phone_Number", Military_Office.Phone_Number);
                                myCommand.Parameters.AddWithValue("@Locate", Military_Office.Locate);

                                // All five values are passed unchanged, since this table has no
                                // date field to reformat.
                                myCommand.ExecuteNonQuery();
                            }
                        }
                        break;

                    case 3:
                        // Recruits.xml into the Recruits table, the widest record.
                        if (System.IO.File.Exists("Recruits.xml"))
                        {
                            XmlSerializer formatter_3 = new XmlSerializer(typeof(Recruits));
                            System.IO.StreamReader reader_3 = new System.IO.StreamReader("Recruits.xml");
                            Recruits Recruits_list = formatter_3.Deserialize(reader_3) as Recruits;
                            reader_3.Close();

                            foreach (Recruit recruit in Recruits_list.RecruitsList)
                            {
                                myCommand.Parameters.Clear();
                                // The property names differ from the column names for the last
                                // five fields: Relatives_pole goes to Relatives, Summon_pole to
                                // Summon, Military_Office_pole to Military_Office and
                                // date_appear_summons_pole to date_appear_summons.
                                myCommand.CommandText = "INSERT IGNORE INTO Recruits(id, Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, " +
                                                                                    "Place_living, Phone_number, SNILS, INN, Place_Study_Work, Personal_Quality, Military_Branch, Relatives, Results_Medical_Examination, Summon, Military_Office, date_appear_summons)" +
                                                        " VALUES(@id, @Name, @Surname, @Patronymic, @Photo, @Date_of_born, @Pasport_series, @Passport_number, @Place_registration, @Place_living, @Phone_number, " +
                                                                "@SNILS, @INN, @Place_Study_Work, @Personal_Quality, @Military_Branch, @Relatives, @Results_Medical_Examination, @Summon, @Military_Office, @date_appear_summons)";
                                myCommand.Parameters.AddWithValue("@id", recruit.id);
                                myCommand.Parameters.AddWithValue("@Name", recruit.Name);
                                myCommand.Parameters.AddWithValue("@Surname", recruit.Surname);
                                myCommand.Parameters.AddWithValue("@Patronymic", recruit.Patronymic);
                                // The photo bytes read from the XML are passed as a byte array
                                // parameter.
                                myCommand.Parameters.AddWithValue("@Photo", recruit.Photo);
                                // Parsed with the current culture and sent as yyyy-MM-dd; a text
                                // it cannot read stops the whole import before the commit.
                                myCommand.Parameters.AddWithValue("@Date_of_born", DateTime.Parse(recruit.Date_of_born).ToString("yyyy-MM-dd"));
                                myCommand.Parameters.AddWithValue("@Pasport_series", recruit.Pasport_series);
                                myCommand.Parameters.AddWithValue("@Passport_number", recruit.Passport_number);
                                myCommand.Parameters.AddWithValue("@Place_registration", recruit.Place_registration);
                                myCommand.Parameters.AddWithValue("@Place_living", recruit.Place_living);
                                myCommand.Parameters.AddWithValue("@Phone_number", recruit.Phone_number);
                                myCommand.Parameters.AddWithValue("@SNILS", recruit.SNILS);
                                myCommand.Parameters.AddWithValue("@INN", recruit.INN);
                                myCommand.Parameters.AddWithValue("@Place_Study_Work", recruit.Place_Study_Work);
                                myCommand.Parameters.AddWithValue("@Personal_Quality", recruit.Personal_Quality);
                                myCommand.Parameters.AddWithValue("@Military_Branch", recruit.Military_Branch);
                                // These five integers are sent as they are, with no lookup or
                                // check against other tables.
                                myCommand.Parameters.AddWithValue("@Relatives", recruit.Relatives_pole);
                                myCommand.Parameters.AddWithValue("@Results_Medical_Examination", recruit.Results_Medical_Examination);
                                myCommand.Parameters.AddWithValue("@Summon", recruit.Summon_pole);
                                myCommand.Parameters.AddWithValue("@Military_Office", recruit.Military_Office_pole);
                                myCommand.Parameters.AddWithValue("@date_appear_summons", recruit.date_appear_summons_pole);

                                // Duplicate keys are skipped by INSERT IGNORE, so re-importing the
                                // same file adds nothing new.
                                myCommand.ExecuteNonQuery();
                            }
                        }
                        break;

                    case 4:
                        // Relatives.xml into the Relatives table, deserialized with the Relativess
                        // wrapper.
                        if (System.IO.File.Exists("Relatives.xml"))
                        {
                            XmlSerializer formatter_4 = new XmlSerializer(typeof(Relativess));
                            System.IO.StreamReader reader_4 = new System.IO.StreamReader("Relatives.xml");
                            Relativess Relativess = formatter_4.Deserialize(reader_4) as Relativess;
                            reader_4.Close();
                            foreach (Relative relatives in Relativess.RelativessList)
                            {
                                myCommand.Parameters.Clear();
                                // Recruit_id is inserted as stored in the file; a relative can be
                                // imported before or without its recruit only if the table allows
                                // it.
                                myCommand.CommandText = "INSERT IGNORE INTO Relatives(id, Recruit_id, Name, Surname, Patronymic, Degree, Place_living, Phone_number)" +
                                                        " VALUES(@id, @Recruit_id, @Name, @Surname, @Patronymic, @Degree, @Place_living, @Phone_number)";
                                myCommand.Parameters.AddWithValue("@id", relatives.id);
                                myCommand.Parameters.AddWithValue("@Recruit_id", relatives.Recruit_id);
                                myCommand.Parameters.AddWithValue("@Name", relatives.Name);
                                myCommand.Parameters.AddWithValue("@Surname", relatives.Surname);
                                myCommand.Parameters.AddWithValue("@Patronymic", relatives.Patronymic);
                                myCommand.Parameters.AddWithValue("@Degree", relatives.Degree);
                                myCommand.Parameters.AddWithValue("@Place_living", relatives.Place_living);
                                // Each relative carries its own phone number column, separate from
                                // the recruit's.
                                myCommand.Parameters.AddWithValue("@Phone_number", relatives.Phone_number);

                                myCommand.ExecuteNonQuery();
                            }
                        }
                        break;

                    case 5:
                        // Summons.xml into the Summons table.
                        if (System.IO.File.Exists("Summons.xml"))
                        {
                            XmlSerializer formatter_5 = new XmlSerializer(typeof(Summons));
                            System.IO.StreamReader reader_5 = new System.IO.StreamReader("Summons.xml");
                            Summons Summons = formatter_5.Deserialize(reader_5) as Summons;
                            reader_5.Close();
                            foreach (Summon summons in Summons.SummonsList)
                            {
                                myCommand.Parameters.Clear();
                                // The entity's recruit string goes into the Recruit column.
                                myCommand.CommandText = "INSERT IGNORE INTO Summons(id, date_send, date_appear, purpose, Recruit)" +
                                                        " VALUES(@id, @date_send, @date_appear, @purpose, @Recruit)";
                                myCommand.Parameters.AddWithValue("@id", summons.id);
                                // Both dates are converted the same way; for example, "2021-03-15"
                                // parses and goes back out as "2021-03-15", while text the culture
                                // cannot read throws before this row executes.
                                myCommand.Parameters.AddWithValue("@date_send", DateTime.Parse(summons.date_send).ToString("yyyy-MM-dd"));
                                myCommand.Parameters.AddWithValue("@date_appear", DateTime.Parse(summons.date_appear).ToString("yyyy-MM-dd"));
                                myCommand.Parameters.AddWithValue("@purpose", summons.purpose);
                                myCommand.Parameters.AddWithValue("@Recruit", summons.recruit);

                                myCommand.ExecuteNonQuery();
                            }
                        }
                        break;
                }
                // Reached only if every row of the chosen file executed, which makes the whole
                // file one unit: any exception above skips this line.
                myCommand.Transaction.Commit();
                // Shown after every commit, including one where the case wrote no rows.
                MessageBox.Show("Данные добавлены");
            }
            catch (IndexOutOfRangeException)
            {
                // Reported without CloseConnection, unlike the general catch below.
                MessageBox.Show("Задан пустой запрос");
            }
            catch (Exception ex)
            {
                // Closing the connection rolls back the open transaction, so nothing of this file
                // is written and the next import can begin its own.
                db.CloseConnection();
                // Shows the exception's own message in an error box after the connection is
                // closed.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
