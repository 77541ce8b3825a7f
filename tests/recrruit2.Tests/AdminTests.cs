/*
 * xUnit tests of the admin DataEdit form. xUnit builds a new instance for each test, so the
 * constructor below sets up the same rows every time: three recruits born 2003, 2004 and 2005, one
 * relative each, two summons, one medical exam and one military office. Each test picks a table on
 * comboBox1 and checks either the grid or the stored rows. Together they cover row counts per
 * table, filtering by ticked values, phone search, saving edits, and deleting through the menu and
 * through the grid's Delete key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using recrruit2.Admin;
using Xunit;

namespace recrruit2.Tests
{
    public class AdminTests
    {
        public AdminTests()
        {
            Db.Reset();
            Db.Recruit("Иванов", "Иван", "Иванович", phone: "79991112233", study: "МГУ", born: "2003-01-02");
            Db.Recruit("Петров", "Пётр", "Петрович", phone: "79994445566", study: "МАИ", born: "2004-03-04");
            Db.Recruit("Сидоров", "Сидор", "Сидорович", phone: "79997778899", study: "Завод", born: "2005-05-06");
            // The Recruit_id values here, and the Recruit column of Summons below, point at the
            // recruits as ids 1 to 3, in the order they were added above.
            Db.Exec("INSERT INTO Relatives(Recruit_id, Name, Surname, Patronymic, Degree, Place_living, Phone_number) VALUES" +
                    "(1, 'Мария', 'Иванова', 'Петровна', 'Мать', 'Москва', '79990000001')," +
                    "(2, 'Олег', 'Петров', 'Ильич', 'Отец', 'Тверь', '79990000002')," +
                    "(3, 'Анна', 'Сидорова', 'Львовна', 'Мать', 'Казань', '79990000003')");
            // Summons link only to recruits 1 and 3, so filtering summons on recruit 3 leaves a
            // single row, id 2.
            Db.Exec("INSERT INTO Summons(date_send, date_appear, purpose, Recruit) VALUES('2024-04-01', '2024-04-10', 'Медкомиссия', 1), ('2024-05-01', '2024-05-10', 'Отправка', 3)");
            Db.Exec("INSERT INTO Med_exam(Conclusion, Diagnosis, Date_medexam, LastNameInitials) VALUES('А', 'Здоров', '2024-03-01', 'Врачев В.В.')");
            Db.Exec("INSERT INTO military_office(NumberOffice, Name, Phone_Number, Locate) VALUES(12, 'Центральный', '74950000000', 'Москва')");
        }

        /// <summary>
        /// Table indexes used by the tests: 0 recruits, 1 relatives, 2 medical exams, 3 summons, 4
        /// military offices. Choosing a table must give Ui.Boxes an empty result.
        /// </summary>
        static DataEdit Table(int table)
        {
            DataEdit edit = new DataEdit();
            edit.Show();
            Assert.Empty(Ui.Boxes(() => Ui.Get<ComboBox>(edit, "comboBox1").SelectedIndex = table));
            return edit;
        }

        static DataGridView Grid(DataEdit edit)
        {
            return Ui.Get<DataGridView>(edit, "dataGridView1");
        }

        /// <summary>
        /// Reads column 0 of every visible row as text, so the filter and search tests compare the
        /// ids that remain shown.
        /// </summary>
        static List<string> Ids(DataEdit edit)
        {
            return Grid(edit).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
        }

        /// <summary>
        /// Picks the field on comboBox3, ticks each given value by its text in checkedListBox1,
        /// then clicks the filter button. A value missing from the list gives IndexOf -1, and
        /// SetItemChecked then throws.
        /// </summary>
        static List<string> Filter(DataEdit edit, int field, params string[] ticked)
        {
            Ui.Get<ComboBox>(edit, "comboBox3").SelectedIndex = field;
            CheckedListBox values = Ui.Get<CheckedListBox>(edit, "checkedListBox1");
            foreach (string value in ticked)
                values.SetItemChecked(values.Items.IndexOf(value), true);
            return Ui.Click(edit, "button3_Click");
        }

        [Fact]
        public void ShowsEachOfTheFiveTables()
        {
            // The expected counts follow the fixture: 3 recruits, 3 relatives, 1 exam, 2 summons,
            // 1 office.
            int[] rows = { 3, 3, 1, 2, 1 };
            for (int table = 0; table < 5; table++)
                Assert.Equal(rows[table], Grid(Table(table)).Rows.Count);

            DataEdit recruits = Table(0);
            Assert.Equal("Номер личного дела(id)", Grid(recruits).Columns[0].HeaderText);
            Assert.Equal(21, Grid(recruits).Columns.Count);
            // Column 7 of relatives and column 4 of summons hold the recruit link, and both are
            // expected as strings such as "1", not as numbers.
            Assert.Equal("1", Grid(Table(1))[7, 0].Value);
            Assert.Equal("3", Grid(Table(3))[4, 1].Value);
        }

        [Fact]
        public void MilitaryOfficesHaveNoFilterButton()
        {
            // Summons keep the filter button enabled; among these two, only the military office
            // table disables it.
            Assert.True(Ui.Get<Button>(Table(3), "button3").Enabled);
            Assert.False(Ui.Get<Button>(Table(4), "button3").Enabled);
        }

        [Fact]
        public void FiltersRelativesByDegreeAndSummonsByRecruit()
        {
            DataEdit relatives = Table(1);
            // Field 1 on relatives is the degree column: ticking "Мать" keeps relatives 1 and 3.
            Assert.Empty(Filter(relatives, 1, "Мать"));
            Assert.Equal(new[] { "1", "3" }, Ids(relatives));

            DataEdit summons = Table(3);
            // Field 2 on summons is the recruit link: ticking "3" keeps summons id 2, whose column
            // 4 then reads "3".
            Assert.Empty(Filter(summons, 2, "3"));
            Assert.Equal(new[] { "2" }, Ids(summons));
            Assert.Equal("3", Grid(summons)[4, 0].Value);
        }

        [Fact]
        public void SearchesRecruitsByPhone()
        {
            DataEdit recruits = Table(0);
            // Index 1 on comboBox2 searches by phone, and this number belongs only to Петров, id
            // 2.
            Ui.Get<ComboBox>(recruits, "comboBox2").SelectedIndex = 1;
            Ui.Text(recruits, "textBox1", "79994445566");

            Assert.Empty(Ui.Click(recruits, "button3_Click"));
            Assert.Equal(new[] { "2" }, Ids(recruits));
        }

        [Fact]
        public void FiltersRecruitsByTickedYearsAndWithTheSearchText()
        {
            DataEdit recruits = Table(0);
            // Years 2003 and 2005 keep recruits 1 and 3, born 2003-01-02 and 2005-05-06.
            Assert.Empty(Filter(recruits, 0, "2003", "2005"));
            Assert.Equal(new[] { "1", "3" }, Ids(recruits));

            // The search text stays in force under later filters: with recruit 2's phone entered,
            // study МГУ (recruit 1) leaves no rows, while year 2004 leaves recruit 2.
            Ui.Get<ComboBox>(recruits, "comboBox2").SelectedIndex = 1;
            Ui.Text(recruits, "textBox1", "79994445566");
            Assert.Empty(Filter(recruits, 1, "МГУ"));
            Assert.Empty(Ids(recruits));
            Assert.Empty(Filter(recruits, 0, "2004"));
            Assert.Equal(new[] { "2" }, Ids(recruits));
        }

        [Fact]
        public void SavesEditsToTheRowsShown()
        {
            // After filtering on МАИ only recruit 2 is shown, so grid row 0 is Петров. The two
            // column checks show that only his Name changed, and no other row or column did.
            DataEdit recruits = Table(0);
            Filter(recruits, 1, "МАИ");
            Grid(recruits)[1, 0].Value = "Павел";
            Assert.Equal(new[] { "Обновить записи?" }, Ui.Click(recruits, "button6_Click"));
            Assert.Equal(new[] { "Иван", "Павел", "Сидор" }, Db.Column("SELECT Name FROM Recruits ORDER BY id"));
            Assert.Equal(new[] { "Иванов", "Петров", "Сидоров" }, Db.Column("SELECT Surname FROM Recruits ORDER BY id"));

            DataEdit relatives = Table(1);
            // Row 1 of the unfiltered relatives is id 2; the check confirms that the Recruit_id
            // links and the other fields survive the save.
            Grid(relatives)[1, 1].Value = "Игорь";
            Assert.Equal(new[] { "Обновить записи?" }, Ui.Click(relatives, "button6_Click"));
            Assert.Equal(new[] { "1 Мария Мать 79990000001", "2 Игорь Отец 79990000002", "3 Анна Мать 79990000003" },
                Db.Column("SELECT CONCAT_WS(' ', Recruit_id, Name, Degree, Phone_number) FROM Relatives ORDER BY id"));

            DataEdit summons = Table(3);
            // Only the purpose changes, and the dates read back unchanged as yyyy-MM-dd.
            Grid(summons)[3, 0].Value = "Повторная медкомиссия";
            Assert.Equal(new[] { "Обновить записи?" }, Ui.Click(summons, "button6_Click"));
            Assert.Equal(new[] { "2024-04-01 2024-04-10 Повторная медкомиссия 1", "2024-05-01 2024-05-10 Отправка 3" },
                Db.Column("SELECT CONCAT_WS(' ', date_send, date_appear, purpose, Recruit) FROM Summons ORDER BY id"));
        }

        [Fact]
        public void DeletesTheChosenRowAfterAGapInTheIds()
        {
            // With id 2 gone, grid row index and id no longer match: row 1 holds id 3, and after
            // the delete only id 1 may remain.
            Db.Exec("DELETE FROM Recruits WHERE id = 2");
            DataEdit recruits = Table(0);
            Grid(recruits).CurrentCell = Grid(recruits)[1, 1];
            Assert.Equal(new[] { "Удалить запись?" }, Ui.Click(recruits, "DelMenuItem_Click"));
            Assert.Equal(new[] { "1" }, Db.Column("SELECT id FROM Recruits"));
        }

        [Fact]
        public void TheGridsDeleteKeyDeletesTheRowItRemoves()
        {
            Db.Exec("DELETE FROM Recruits WHERE id = 2");
            DataGridView grid = Grid(Table(0));
            // As the grid does on the Delete key, before it removes the row.
            System.Reflection.MethodInfo deleting = typeof(DataGridView).GetMethod("OnUserDeletingRow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Row 1 is id 3 after the gap. The delete must happen from this event alone, since
            // invoking the method only raises the event and the grid removes no row itself.
            Assert.Equal(new[] { "Удалить запись?" }, Ui.Boxes(() => deleting.Invoke(grid, new object[] { new DataGridViewRowCancelEventArgs(grid.Rows[1]) })));
            Assert.Equal(new[] { "1" }, Db.Column("SELECT id FROM Recruits"));
        }
    }
}
