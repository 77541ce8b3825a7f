/*
 * Tests for the SaveLoadDB form. Picking a table index in comboBox1 exports that table to XML, and
 * picking it in comboBox2 imports it back. The constructor seeds one recruit whose id is 2, a
 * second user, and a summons for recruit 2. The round-trip test snapshots three tables as one
 * pipe-joined string per row, exports them, empties them, imports them, and expects identical rows
 * including the ids. The failure test writes its own Summons.xml with one valid entry and one
 * entry with a bad date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using recrruit2.Admin;
using recrruit2.Classes;
using Xunit;

namespace recrruit2.Tests
{
    public class XmlTests
    {
        /// <summary>
        /// HEX turns the photo blob into text, so each whole row compares as one string.
        /// </summary>
        const string Recruits = "SELECT CONCAT_WS('|', id, Name, Surname, Patronymic, HEX(Photo), Date_of_born, Pasport_series, Phone_number, Place_Study_Work, Results_Medical_Examination, Military_Office) FROM Recruits ORDER BY id";
        const string Users = "SELECT CONCAT_WS('|', id, Email, Password, Name, Country, Gender, Date_born, Is_Admin) FROM Users ORDER BY id";
        const string Summons = "SELECT CONCAT_WS('|', id, date_send, date_appear, purpose, Recruit) FROM Summons ORDER BY id";

        public XmlTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Db.Reset();
            // DELETE does not reset the id counter, so the next recruit gets id 2. The test at 486
            // checks that the import keeps this id instead of renumbering.
            Db.Recruit("Иванов", "Иван", "Иванович", medExam: 1);
            Db.Exec("DELETE FROM Recruits");
            Db.Recruit("Петров", "Пётр", "Петрович", medExam: 1, office: 1);
            Db.Exec("INSERT INTO Users(Email, Password, Name, Country, Gender, Date_born) VALUES(SHA2('u@x', 256), SHA2('p', 256), 'Олег', 2, 1, '1999-12-31')");
            Db.Exec("INSERT INTO Summons(date_send, date_appear, purpose, Recruit) VALUES('2024-05-01', '2024-05-10', 'Отправка', 2)");
        }

        [Fact]
        public void ExportedTablesImportBackIntoEmptiedTables()
        {
            string[][] before = { Db.Column(Users).ToArray(), Db.Column(Recruits).ToArray(), Db.Column(Summons).ToArray() };
            SaveLoadDB form = new SaveLoadDB();
            // The indices 0, 3 and 5 are paired with the Users, Recruits and Summons snapshots.
            // Each selection change runs an export and shows one message.
            foreach (int table in new[] { 0, 3, 5 })
                Assert.Equal(new[] { "Данные успешно загружены в xml" }, Ui.Boxes(() => Ui.Get<ComboBox>(form, "comboBox1").SelectedIndex = table));

            // All three statements run in one Exec call.
            Db.Exec("TRUNCATE TABLE Users; TRUNCATE TABLE Recruits; TRUNCATE TABLE Summons");
            foreach (int table in new[] { 0, 3, 5 })
                Assert.Equal(new[] { "Данные добавлены" }, Ui.Boxes(() => Ui.Get<ComboBox>(form, "comboBox2").SelectedIndex = table));

            Assert.Equal(before, new[] { Db.Column(Users).ToArray(), Db.Column(Recruits).ToArray(), Db.Column(Summons).ToArray() });
            Assert.Equal("2", before[1][0].Split('|')[0]);
        }

        [Fact]
        public void AnImportThatFailsWritesNothingAndTheNextOneRuns()
        {
            // Both entries belong to recruit 2. Entry 8's date_send is not a date, so it cannot be
            // inserted.
            Summon good = new Summon { id = 7, date_send = "2024-06-01", date_appear = "2024-06-10", purpose = "Медкомиссия", recruit = "2" };
            Summon bad = new Summon { id = 8, date_send = "не дата", date_appear = "2024-06-10", purpose = "Отправка", recruit = "2" };
            // The file is written in the test output folder, where the form's Summons import reads
            // it.
            using (StreamWriter file = new StreamWriter("Summons.xml"))
                new XmlSerializer(typeof(Classes.Summons)).Serialize(file, new Classes.Summons { SummonsList = new List<Summon> { good, bad } });
            SaveLoadDB form = new SaveLoadDB();

            // The test expects one error message, and that neither entry is stored.
            Assert.Single(Ui.Boxes(() => Ui.Get<ComboBox>(form, "comboBox2").SelectedIndex = 5));
            // Only the seeded summons, id 1, remains. The valid entry 7 was not written either.
            Assert.Equal(new[] { "1" }, Db.Column("SELECT id FROM Summons"));
            // After the failure, the same form still exports and imports Users normally.
            Assert.Equal(new[] { "Данные успешно загружены в xml" }, Ui.Boxes(() => Ui.Get<ComboBox>(form, "comboBox1").SelectedIndex = 0));
            Assert.Equal(new[] { "Данные добавлены" }, Ui.Boxes(() => Ui.Get<ComboBox>(form, "comboBox2").SelectedIndex = 0));
        }
    }
}
