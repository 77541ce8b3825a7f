/*
 * Shows records from the Recruits table one at a time in the labels, photo box and date picker,
 * filters them, and opens a questionnaire for the record on screen. Browsing has two modes that
 * share the id field. In table mode each arrow click queries one row by its id. In search mode
 * button1_Click fills newSearch_list, and ShowSearchResult shows an entry by position and sets
 * press. The arrow and questionnaire handlers pick a mode from press together with the contents of
 * comboBox1 and textBox1, and the search checks compare textBox1 against the grey hint strings its
 * handlers set.
 */
using MySql.Data.MySqlClient;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Document = PdfSharp.Pdf.PdfDocument;
using Page = PdfSharp.Pdf.PdfPage;
using Color = System.Drawing.Color;
using PdfDocument = Spire.Pdf.PdfDocument;

namespace recrruit2.Operator
{
    public partial class listRecruits : Form
    {
        /// <summary>
        /// Set by ShowSearchResult once a search result is on screen. While it is true and a category or
        /// search text is present, the arrow buttons step through newSearch_list instead of the
        /// Recruits table.
        /// </summary>
        bool press = false;
        /// <summary>
        /// Every handler builds its commands on db.GetConnection() and calls db.CloseConnection()
        /// after its reader. The constructor and both arrow handlers also call CloseConnection from
        /// their catch blocks.
        /// </summary>
        DbConnection db = new DbConnection();
        /// <summary>
        /// Each record display passes the stored Photo bytes to sc.byteArrayToImage and assigns the
        /// returned value to photoBox.Image.
        /// </summary>
        ByteArrays sc = new ByteArrays();
        /// <summary>
        /// Holds the rows of the last search. button1_Click clears it before each search, and
        /// ShowSearchResult reads from it.
        /// </summary>
        List<Search_list> newSearch_list = new List<Search_list>();
        /// <summary>
        /// Shared by both browsing modes. Without a search it is the Recruits id being shown. After
        /// a search it is the 1-based position in newSearch_list. Starting at 1 means the first
        /// record loaded is the row with id 1.
        /// </summary>
        int id = 1;
        /// <summary>
        /// Only b_next_Click assigns this field, from its recount, so it stays 0 until the first
        /// forward click. b_next writes it into the counter before the recount runs and disables
        /// itself when id equals it.
        /// </summary>
        int id_max = 0;

        /// <summary>
        /// Builds the form, shows the row whose id is 1, fills the total and counter labels, and
        /// loads the fixed entries of both combo boxes. An exception at any step is shown in a
        /// message box, and the steps after it do not run, so for example the combo boxes can open
        /// empty.
        /// </summary>
        public listRecruits()
        {
            InitializeComponent();

            // Set after InitializeComponent, which does not set a border style. With the control,
            // minimize and maximize boxes turned off in the designer, the window shows as a
            // fixed-size dialog.
            FormBorderStyle = FormBorderStyle.FixedDialog;

            try
            {
                // Starts at DateTime's default value. It reaches the picker only inside the read
                // loop, after a row has supplied a real date.
                DateTime date = new DateTime();
                // Columns are read back by position, so the select order Name, Surname,
                // Patronymic, Photo, Date_of_born, Pasport_series, Passport_number,
                // Place_registration, Place_living, Phone_number, Place_Study_Work must match
                // indexes 0 to 10 below. The same list is repeated in every record query of this
                // form, and changing one copy alone would shift the values into the wrong labels.
                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE id = @id LIMIT 1", db.GetConnection());
                // id still holds its initial value of 1 here, so the form opens on the row whose
                // id is 1, whatever the lowest id in the table is.
                command.Parameters.AddWithValue("@id", id);
                MySqlDataReader sv = command.ExecuteReader();
                // LIMIT 1 means the loop body runs at most once. If id 1 does not exist, the
                // labels and the date picker keep their designer values.
                while (sv.Read())
                {
                    // Shown as Surname, Name, Patronymic: index 1 comes first, then 0, then 2, and
                    // single spaces join them.
                    Name_label.Text = sv.GetString(1) + " " + sv.GetString(0) + " " + sv.GetString(2);
                    // Column 3 is cast straight to byte[]. The picture is then stretched to the
                    // 100 by 127 box by its StretchImage size mode.
                    photoBox.Image = sc.byteArrayToImage((byte[])sv[3]);
                    date = Convert.ToDateTime(sv[4]);
                    // Place_registration (column 7) fills the value label under the place-of-birth
                    // heading. Place_living (column 8) goes under the residence heading.
                    Place_registration.Text = sv.GetString(7) + "" ?? "";
                    Place_living.Text = sv.GetString(8) + "" ?? "";
                    Pasport_series.Text = sv.GetString(5) + "" ?? "";
                    Pasport_number.Text = sv.GetString(6) + "" ?? "";
                    // label2 is the value label for Place_Study_Work (column 10). label8 above it
                    // holds the heading text.
                    label2.Text = sv.GetString(10) + "" ?? "";
                    // The stored phone is shown with a leading "+". The search results in
                    // ShowSearchResult show it without one.
                    Phone_number.Text = "+" + sv.GetString(9);
                    // Set only for a row read: DateTime's default is below the picker's minimum.
                    dateOfBorn.Value = date;
                }
                // Disabled whether or not a row was found, so the birth date is shown but cannot
                // be edited by the operator.
                dateOfBorn.Enabled = false;
                db.CloseConnection();

                // id is still 1 here, so '<' always starts disabled because there is no lower id
                // to step to.
                if (id == 1)
                {
                    b_back.Enabled = false;
                }

                // Reads every id, and each row overwrites both labels below, so the text that
                // remains comes from the last row the server returns. Example: ids 1, 2 and 5
                // returned in that order leave the total at 5 and the counter at '1/5'. With an
                // empty table the loop never runs, and the designer texts, including '0/0', stay.
                command = new MySqlCommand("SELECT id FROM Recruits", db.GetConnection());
                sv = command.ExecuteReader();
                while (sv.Read())
                {
                    // The number after the dash is the id value of the current row, not a count of
                    // rows.
                    label1.Text = string.Format("Общее количество записей - {0}", sv.GetInt32(0));
                    label11.Text = string.Format("{0}/{1}", id, sv.GetInt32(0));
                }

                db.CloseConnection();

                // The position of each entry is its SelectedIndex. comboBox1_SelectedIndexChanged
                // and button1_Click branch on 0 to 3 in this order: study or work place, birth
                // year, passport series, city of residence. Reordering these lines would swap the
                // queries that run.
                comboBox1.Items.Add("Место работу/обучения");
                comboBox1.Items.Add("Год рождения");
                comboBox1.Items.Add("Серия паспорта");
                comboBox1.Items.Add("Город проживания");

                // The position of each entry drives the per-type branches in button1_Click and the
                // hint, key and length handlers of textBox1: 0 full name, 1 phone, 2 passport
                // series, 3 personal file number. Nothing is preselected, so SelectedIndex is -1
                // and textBox1 has no hint until the user picks a type.
                comboBox2.Items.Add("Поиск по ФИО");
                comboBox2.Items.Add("Поиск по номеру телефона");
                comboBox2.Items.Add("Поиск по серии паспорта");
                comboBox2.Items.Add("Поиск по личному делу");
            }
            catch (Exception ex)
            {
                // Reports any failure of the initial load. The form still opens with whatever was
                // filled in before the exception.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                db.CloseConnection();
            }
        }

        /// <summary>
        /// Shows item number id (1-based) of newSearch_list and updates the counter and both arrow
        /// buttons. The default of 1 shows the first result. An id outside 1..Count throws, and the
        /// catch reports it.
        /// </summary>
        void ShowSearchResult(int id = 1)
        {
            try
            {
                DateTime date = new DateTime();

                // The counter shows position over the number of results. For example, the second
                // of three results gives '2/3'.
                label11.Text = string.Format("{0}/{1}", id, newSearch_list.Count);

                // Reaching the last result disables '>', so b_next cannot move id past Count. With
                // Count 3, id 3 disables it and id 2 enables it again.
                if (id == newSearch_list.Count)
                {
                    b_next.Enabled = false;
                }
                else
                {
                    b_next.Enabled = true;
                }

                // id - 1 turns the 1-based position into a list index. An index outside the list
                // throws here, after the counter and '>' have changed but before any record label
                // changes, and the catch below reports it.
                Name_label.Text = newSearch_list[id - 1].Surname + " " + newSearch_list[id - 1].Name + " " + newSearch_list[id - 1].Patronymic;
                // Photo holds the raw bytes copied when the search ran. They are converted only
                // now, for the entry being shown.
                photoBox.Image = sc.byteArrayToImage(newSearch_list[id - 1].Photo);
                date = newSearch_list[id - 1].date;
                Place_registration.Text = newSearch_list[id - 1].Place_registration + "" ?? "";
                Place_living.Text = newSearch_list[id - 1].Place_living + "" ?? "";
                Pasport_series.Text = newSearch_list[id - 1].Pasport_series + "" ?? "";
                Pasport_number.Text = newSearch_list[id - 1].Passport_number + "" ?? "";
                label2.Text = newSearch_list[id - 1].Place_Study_Work + "" ?? "";
                Phone_number.Text = newSearch_list[id - 1].Phone_number + "";
                // The date comes from the Search_list entry, which always has a value because the
                // search loop assigns it for every row it adds.
                dateOfBorn.Value = date;
                dateOfBorn.Enabled = false;

                // '<' is enabled for every position after the first, so at position 1 the user
                // cannot step back to 0.
                if (id > 1)
                {
                    b_back.Enabled = true;
                }
                else
                {
                    b_back.Enabled = false;
                }

                // Set last, so press becomes true only when every step above succeeded. An
                // exception skips it and leaves press false, and the next arrow click then works
                // in table mode.
                press = true;
            }
            catch (Exception ex)
            {
                // The connection is not touched here, because this method reads only from
                // newSearch_list.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves one record forward. In table mode it increments id, recounts the table to refresh
        /// id_max, and loads the row with the new id. In search mode it advances the position and
        /// passes it to ShowSearchResult.
        /// </summary>
        private void b_next_Click(object sender, EventArgs e)
        {
            try
            {
                // Because && binds tighter than ||, this reads as (no category and no real search
                // text) or press is false. The four hint strings count as no text. Example: press
                // true, comboBox1 empty and textBox1 showing '7xxxxxxxx' takes this table branch.
                if ((comboBox1.Text == "") && (textBox1.Text == "" || textBox1.Text == "Номер личного дела" || textBox1.Text == "Имя Фамилия Отчество" || textBox1.Text == "7xxxxxxxx" || textBox1.Text == "xxxx") || !(press))
                {
                    // Incremented before anything is read. If no row has the new id, the read loop
                    // below does not run and the previous record's labels stay while the counter
                    // shows the new number.
                    id++;
                    // Uses the id_max from the previous click. The recount loop below replaces
                    // this text once it has read the ids.
                    label11.Text = string.Format("{0}/{1}", id, id_max);

                    // Same recount as in the constructor: id_max ends as the id of the last row
                    // returned, and the '>' test below compares against that value.
                    MySqlCommand command = new MySqlCommand("SELECT id FROM Recruits", db.GetConnection());
                    MySqlDataReader sv = command.ExecuteReader();

                    while (sv.Read())
                    {
                        // Overwritten for every row, so only the last id returned is kept.
                        id_max = sv.GetInt32(0);
                        label11.Text = string.Format("{0}/{1}", id, sv.GetInt32(0));
                    }

                    db.CloseConnection();

                    // Example: ids 1 to 4 with id now 4 disables '>', and id 3 keeps it enabled.
                    // The test is equality, so an id above id_max leaves '>' enabled.
                    if (id == id_max)
                    {
                        b_next.Enabled = false;
                    }
                    else
                    {
                        b_next.Enabled = true;
                    }

                    // Default DateTime that is replaced only if the row exists, because the picker
                    // is assigned inside the loop.
                    DateTime date = new DateTime();

                    // The same eleven-column row query as in the constructor, bound to the
                    // incremented id.
                    command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE id = @id LIMIT 1", db.GetConnection());
                    command.Parameters.AddWithValue("@id", id);
                    sv = command.ExecuteReader();
                    while (sv.Read())
                    {
                        // Same Surname, Name, Patronymic order as the initial display.
                        Name_label.Text = sv.GetString(1) + " " + sv.GetString(0) + " " + sv.GetString(2);
                        photoBox.Image = sc.byteArrayToImage((byte[])sv[3]);
                        date = Convert.ToDateTime(sv[4]);
                        Place_registration.Text = sv.GetString(7) + "" ?? "";
                        Place_living.Text = sv.GetString(8) + "" ?? "";
                        Pasport_series.Text = sv.GetString(5) + "" ?? "";
                        Pasport_number.Text = sv.GetString(6) + "" ?? "";
                        label2.Text = sv.GetString(10) + "" ?? "";
                        Phone_number.Text = "+" + sv.GetString(9);
                        dateOfBorn.Value = date;
                    }
                    // Kept read-only after every step, found or not.
                    dateOfBorn.Enabled = false;
                    db.CloseConnection();

                    // After a forward step id is at least 2, so '<' is enabled. This handler never
                    // disables '<'.
                    if (id > 1)
                    {
                        b_back.Enabled = true;
                    }
                }

                // Runs only when the table branch above did not: press is true and a category or
                // real search text is present.
                else if ((comboBox1.Text != "" || textBox1.Text != "") && press)
                {
                    // Cleared before the call, and ShowSearchResult sets it again. This keeps the state
                    // correct if ShowSearchResult throws.
                    press = false;
                    // Advances the 1-based position. ShowSearchResult disables '>' at the last
                    // result, so through this button id stays within Count.
                    id++;
                    ShowSearchResult(id);
                }
            }
            catch (Exception ex)
            {
                // Database or conversion errors in either branch end up here, and the connection
                // is closed in case a reader was left open.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                db.CloseConnection();
            }
        }

        /// <summary>
        /// Moves one record back. It either loads the row whose id is one lower from Recruits, or
        /// steps back through newSearch_list.
        /// </summary>
        private void b_back_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads as (comboBox1 empty and textBox1 empty) or press false. Unlike b_next, a
                // hint string in textBox1 counts as text here. With press true, no category and
                // only a hint shown, this block is skipped and the search block below runs. The
                // two conditions cannot both hold, so at most one block runs.
                if ((comboBox1.Text == "") && (textBox1.Text == "") || !(press))
                {
                    // Decremented first. When it reaches 1, '<' is disabled, so this button alone
                    // cannot take id to 0.
                    id--;
                    // Shows the id_max stored by the last forward click. The count is not read
                    // again on a back step.
                    label11.Text = string.Format("{0}/{1}", id, id_max);
                    if (id == 1)
                    {
                        b_back.Enabled = false;
                    }
                    else
                    {
                        b_back.Enabled = true;
                    }

                    // id is at least 1 after a back step from 2 or more, so '>' is enabled again
                    // after each such step.
                    if (id >= 1)
                    {
                        b_next.Enabled = true;
                    }

                    DateTime date = new DateTime();

                    // The same row query as in the forward handler, now bound to the decremented
                    // id.
                    MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE id = @id LIMIT 1", db.GetConnection());
                    command.Parameters.AddWithValue("@id", id);
                    // LIMIT 1 means the loop runs at most once. A missing id leaves the previous
                    // record on screen.
                    MySqlDataReader sv = command.ExecuteReader();
                    while (sv.Read())
                    {
                        Name_label.Text = sv.GetString(1) + " " + sv.GetString(0) + " " + sv.GetString(2);
                        photoBox.Image = sc.byteArrayToImage((byte[])sv[3]);
                        date = Convert.ToDateTime(sv[4]);
                        Place_registration.Text = sv.GetString(7) + "" ?? "";
                        Place_living.Text = sv.GetString(8) + "" ?? "";
                        Pasport_series.Text = sv.GetString(5) + "" ?? "";
                        Pasport_number.Text = sv.GetString(6) + "" ?? "";
                        label2.Text = sv.GetString(10) + "" ?? "";
                        Phone_number.Text = "+" + sv.GetString(9);
                        dateOfBorn.Value = date;
                    }
                    dateOfBorn.Enabled = false;
                    db.CloseConnection();
                }

                // Steps back through newSearch_list. ShowSearchResult then sets "<" from the new
                // position.
                if ((comboBox1.Text != "" || textBox1.Text != "") && press)
                {
                    press = false;
                    // The position goes down by one, and ShowSearchResult resets both arrows for
                    // it. Example: going back from 2 of 3 to 1 disables '<' and enables '>'.
                    id--;
                    ShowSearchResult(id);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                db.CloseConnection();
            }
        }

        /// <summary>
        /// Returns to the menu. This form is closed, and then a new Menu instance is created and
        /// shown. No browsing or search state is passed to it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
            Menu menu = new Menu("");
            menu.Show();
        }

        /// <summary>
        /// Runs the search. The first branch uses only the text, the second only the checked
        /// category items, and the third both combined. Each run replaces newSearch_list. A
        /// non-empty result shows the count and displays the first match.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared before searching; ShowSearchResult sets it once a result is on screen, so a
                // search that finds nothing leaves the arrows on the table. The position starts
                // again at result 1.
                press = false;
                id = 1;
                newSearch_list.Clear();

                // Text-only search: no category is chosen and textBox1 is not empty.
                // comboBox2.SelectedIndex picks the column. With -1 none of the four blocks below
                // runs, no query is made and no message appears.
                if (comboBox1.Text == "" && textBox1.Text != "")
                {
                    // Full-name search. It runs only when the text contains a space.
                    if (comboBox2.SelectedIndex == 0)
                    {
                        // All three name parts must match exactly. There is no partial or
                        // case-folded matching in the query itself.
                        MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic", db.GetConnection());

                        string input_fio = textBox1.Text;
                        // Text without a space skips the search entirely, and no message is shown.
                        if (input_fio.Contains(' '))
                        {
                            try
                            {
                                // Splitting on spaces and dropping empty entries allows repeated
                                // spaces between words. Words after the third are ignored.
                                string[] output_fio = input_fio.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                // Parts are read as surname, name, patronymic: 'A B C' binds
                                // Surname A, Name B and Patronymic C. With only two words, reading
                                // index 2 throws, and the handler below shows the format message
                                // and leaves the method.
                                command.Parameters.AddWithValue("@Name", output_fio[1]);
                                command.Parameters.AddWithValue("@Surname", output_fio[0]);
                                command.Parameters.AddWithValue("@Patronymic", output_fio[2]);
                            }
                            catch (IndexOutOfRangeException)
                            {
                                // Nothing is searched after this message.
                                MessageBox.Show("Неверный формат ФИО");
                                return;
                            }

                            // Each matching row becomes a Search_list entry. The eleven columns
                            // are copied by the same positions the table view uses.
                            MySqlDataReader pc = command.ExecuteReader();

                            while (pc.Read())
                            {
                                Search_list newPerson = new Search_list();
                                newPerson.Name = pc.GetString(0);
                                newPerson.Surname = pc.GetString(1);
                                newPerson.Patronymic = pc.GetString(2);
                                // The photo is kept as raw bytes and converted only when the entry
                                // is displayed.
                                newPerson.Photo = (byte[])pc[3];
                                // Stored as a DateTime, which ShowSearchResult assigns to the
                                // picker unchanged.
                                newPerson.date = Convert.ToDateTime(pc[4]);
                                newPerson.Pasport_series = pc.GetString(5);
                                newPerson.Passport_number = pc.GetString(6);
                                newPerson.Place_registration = pc.GetString(7);
                                newPerson.Place_living = pc.GetString(8);
                                newPerson.Phone_number = pc.GetString(9);
                                newPerson.Place_Study_Work = pc.GetString(10);

                                newSearch_list.Add(newPerson);
                            }
                            db.CloseConnection();
                            // With at least one match, the count message comes first and then
                            // ShowSearchResult() shows position 1. id was reset to 1 above, so the
                            // arrows continue from the first result.
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                // With no match the previous record stays on screen, and press
                                // stays false, so the arrows keep browsing the table.
                                MessageBox.Show("Записей не найденно");
                            }
                        }
                    }

                    // These are separate ifs rather than else-if, but SelectedIndex holds one
                    // value, so at most one of the four blocks runs.
                    if (comboBox2.SelectedIndex == 1)
                    {
                        // The phone is compared exactly as typed. textBox1_KeyPress allows only
                        // digits in this mode, and textBox1_TextChanged caps the text at 11
                        // characters.
                        MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Phone_number = @Phone_number", db.GetConnection());
                        command.Parameters.AddWithValue("@Phone_number", textBox1.Text);
                        MySqlDataReader pc = command.ExecuteReader();

                        while (pc.Read())
                        {
                            Search_list newPerson = new Search_list();
                            newPerson.Name = pc.GetString(0);
                            newPerson.Surname = pc.GetString(1);
                            newPerson.Patronymic = pc.GetString(2);
                            newPerson.Photo = (byte[])pc[3];
                            newPerson.date = Convert.ToDateTime(pc[4]);
                            newPerson.Pasport_series = pc.GetString(5);
                            newPerson.Passport_number = pc.GetString(6);
                            newPerson.Place_registration = pc.GetString(7);
                            newPerson.Place_living = pc.GetString(8);
                            newPerson.Phone_number = pc.GetString(9);
                            newPerson.Place_Study_Work = pc.GetString(10);

                            newSearch_list.Add(newPerson);
                        }
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }
                    }

                    if (comboBox2.SelectedIndex == 2)
                    {
                        // Exact match on the series. textBox1_TextChanged caps the input at four
                        // characters in this mode.
                        MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series", db.GetConnection());
                        command.Parameters.AddWithValue("@Pasport_series", textBox1.Text);
                        MySqlDataReader pc = command.ExecuteReader();

                        while (pc.Read())
                        {
                            Search_list newPerson = new Search_list();
                            newPerson.Name = pc.GetString(0);
                            newPerson.Surname = pc.GetString(1);
                            newPerson.Patronymic = pc.GetString(2);
                            newPerson.Photo = (byte[])pc[3];
                            newPerson.date = Convert.ToDateTime(pc[4]);
                            newPerson.Pasport_series = pc.GetString(5);
                            newPerson.Passport_number = pc.GetString(6);
                            newPerson.Place_registration = pc.GetString(7);
                            newPerson.Place_living = pc.GetString(8);
                            newPerson.Phone_number = pc.GetString(9);
                            newPerson.Place_Study_Work = pc.GetString(10);

                            newSearch_list.Add(newPerson);
                        }
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }
                    }

                    if (comboBox2.SelectedIndex == 3)
                    {
                        // The personal file number is compared with the id column. The text is
                        // bound as a string, and KeyPress limits it to digits.
                        MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work, id FROM Recruits WHERE id = @id", db.GetConnection());
                        command.Parameters.AddWithValue("@id", textBox1.Text);
                        MySqlDataReader pc = command.ExecuteReader();

                        while (pc.Read())
                        {
                            Search_list newPerson = new Search_list();
                            newPerson.Name = pc.GetString(0);
                            newPerson.Surname = pc.GetString(1);
                            newPerson.Patronymic = pc.GetString(2);
                            newPerson.Photo = (byte[])pc[3];
                            newPerson.date = Convert.ToDateTime(pc[4]);
                            newPerson.Pasport_series = pc.GetString(5);
                            newPerson.Passport_number = pc.GetString(6);
                            newPerson.Place_registration = pc.GetString(7);
                            newPerson.Place_living = pc.GetString(8);
                            newPerson.Phone_number = pc.GetString(9);
                            newPerson.Place_Study_Work = pc.GetString(10);

                            newSearch_list.Add(newPerson);
                        }
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }

                    }
                }

                // Category-only search: a category is chosen and textBox1 is empty or shows one of
                // the four hints. This list of hints must stay in step with the strings set by
                // comboBox2_SelectedIndexChanged and textBox1_Leave. Otherwise a hint would be
                // treated as search text and the combined block further down would run instead.
                if (comboBox1.Text != "" && (textBox1.Text == "" || textBox1.Text == "Номер личного дела" || textBox1.Text == "Имя Фамилия Отчество" || textBox1.Text == "7xxxxxxxx" || textBox1.Text == "xxxx"))
                {
                    // One query runs per checked study or work place, and each result is appended.
                    // With no item checked the loop never runs and the not-found message is shown.
                    if (comboBox1.SelectedIndex == 0)
                    {
                        newSearch_list.Clear();
                        // Collects the checked texts, so index i of this list lines up with
                        // CheckedItems[i] for the parameter bound below.
                        List<string> Place_Study_Work = new List<string>();
                        // CheckedItems is read afresh on each pass, so the order of results
                        // follows the order of the checked items in the list.
                        for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                        {
                            Place_Study_Work.Add(checkedListBox1.CheckedItems[i].ToString());
                            // Exact match. The values come from comboBox1_SelectedIndexChanged,
                            // which lists each stored Place_Study_Work once, so a checked item
                            // equals the stored text of its rows.
                            MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Place_Study_Work = @Place_Study_Work", db.GetConnection());
                            command.Parameters.AddWithValue("@Place_Study_Work", Place_Study_Work[i]);
                            MySqlDataReader pc = command.ExecuteReader();

                            while (pc.Read())
                            {
                                Search_list newPerson = new Search_list();
                                newPerson.Name = pc.GetString(0);
                                newPerson.Surname = pc.GetString(1);
                                newPerson.Patronymic = pc.GetString(2);
                                newPerson.Photo = (byte[])pc[3];
                                newPerson.date = Convert.ToDateTime(pc[4]);
                                newPerson.Pasport_series = pc.GetString(5);
                                newPerson.Passport_number = pc.GetString(6);
                                newPerson.Place_registration = pc.GetString(7);
                                newPerson.Place_living = pc.GetString(8);
                                newPerson.Phone_number = pc.GetString(9);
                                newPerson.Place_Study_Work = pc.GetString(10);

                                newSearch_list.Add(newPerson);
                            }
                            // Closed inside the loop so that no reader is still open when the next
                            // checked item's command runs. A MySQL connection allows one open
                            // reader at a time.
                            pc.Close();

                        }
                        // Closed once, after all checked items have been queried.
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }
                    }

                    // Birth-year category. The checked items are the year strings built by
                    // comboBox1_SelectedIndexChanged.
                    if (comboBox1.SelectedIndex == 1)
                    {
                        newSearch_list.Clear();
                        List<string> Date_of_born = new List<string>();
                        for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                        {
                            Date_of_born.Add(checkedListBox1.CheckedItems[i].ToString());
                            // The birth year is matched as a substring of Date_of_born. Checking
                            // '2003' builds the pattern '%2003%'. A row that matches two checked
                            // items is added once for each of them.
                            MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Date_of_born LIKE CONCAT('%',@Date_of_born,'%')", db.GetConnection());
                            command.Parameters.AddWithValue("@Date_of_born", Date_of_born[i]);
                            MySqlDataReader pc = command.ExecuteReader();

                            while (pc.Read())
                            {
                                Search_list newPerson = new Search_list();
                                newPerson.Name = pc.GetString(0);
                                newPerson.Surname = pc.GetString(1);
                                newPerson.Patronymic = pc.GetString(2);
                                newPerson.Photo = (byte[])pc[3];
                                newPerson.date = Convert.ToDateTime(pc[4]);
                                newPerson.Pasport_series = pc.GetString(5);
                                newPerson.Passport_number = pc.GetString(6);
                                newPerson.Place_registration = pc.GetString(7);
                                newPerson.Place_living = pc.GetString(8);
                                newPerson.Phone_number = pc.GetString(9);
                                newPerson.Place_Study_Work = pc.GetString(10);

                                newSearch_list.Add(newPerson);
                            }
                            // Each checked year gets a new MySqlCommand, so no parameters carry
                            // over from one iteration to the next.
                            pc.Close();

                        }
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }
                    }

                    // Passport-series category. One exact-match query runs for each checked
                    // series.
                    if (comboBox1.SelectedIndex == 2)
                    {
                        newSearch_list.Clear();
                        List<string> Pasport_series = new List<string>();
                        for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                        {
                            Pasport_series.Add(checkedListBox1.CheckedItems[i].ToString());
                            // Checking two series collects the rows of both, in the order the
                            // series are checked.
                            MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series", db.GetConnection());
                            command.Parameters.AddWithValue("@Pasport_series", Pasport_series[i]);
                            MySqlDataReader pc = command.ExecuteReader();

                            while (pc.Read())
                            {
                                Search_list newPerson = new Search_list();
                                newPerson.Name = pc.GetString(0);
                                newPerson.Surname = pc.GetString(1);
                                newPerson.Patronymic = pc.GetString(2);
                                newPerson.Photo = (byte[])pc[3];
                                newPerson.date = Convert.ToDateTime(pc[4]);
                                newPerson.Pasport_series = pc.GetString(5);
                                newPerson.Passport_number = pc.GetString(6);
                                newPerson.Place_registration = pc.GetString(7);
                                newPerson.Place_living = pc.GetString(8);
                                newPerson.Phone_number = pc.GetString(9);
                                newPerson.Place_Study_Work = pc.GetString(10);

                                newSearch_list.Add(newPerson);
                            }
                            pc.Close();

                        }
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }
                    }

                    // City category. The checked items are the city parts that
                    // comboBox1_SelectedIndexChanged cut from Place_living.
                    if (comboBox1.SelectedIndex == 3)
                    {
                        newSearch_list.Clear();
                        List<string> Place_living = new List<string>();
                        for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                        {
                            Place_living.Add(checkedListBox1.CheckedItems[i].ToString());
                            // The city is matched as a substring, with '%' on both sides. Checking
                            // 'CityA' matches a stored 'CityA, street 1' as well as any other
                            // value that contains 'CityA'.
                            MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Place_living LIKE CONCAT('%',@Place_living,'%')", db.GetConnection());
                            command.Parameters.AddWithValue("@Place_living", Place_living[i]);
                            MySqlDataReader pc = command.ExecuteReader();

                            while (pc.Read())
                            {
                                Search_list newPerson = new Search_list();
                                newPerson.Name = pc.GetString(0);
                                newPerson.Surname = pc.GetString(1);
                                newPerson.Patronymic = pc.GetString(2);
                                newPerson.Photo = (byte[])pc[3];
                                newPerson.date = Convert.ToDateTime(pc[4]);
                                newPerson.Pasport_series = pc.GetString(5);
                                newPerson.Passport_number = pc.GetString(6);
                                newPerson.Place_registration = pc.GetString(7);
                                newPerson.Place_living = pc.GetString(8);
                                newPerson.Phone_number = pc.GetString(9);
                                newPerson.Place_Study_Work = pc.GetString(10);

                                newSearch_list.Add(newPerson);
                            }
                            pc.Close();

                        }
                        db.CloseConnection();
                        if (newSearch_list.Count > 0)
                        {
                            MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                            ShowSearchResult();
                        }
                        else
                        {
                            MessageBox.Show("Записей не найденно");
                        }
                    }
                }

                // Combined search: a category plus real text. The outer if picks the text type
                // through comboBox2, and the inner if picks the category through comboBox1, giving
                // sixteen blocks. Each block runs one query per checked item.
                if (comboBox1.Text != "" && !(textBox1.Text == "" || textBox1.Text == "Номер личного дела" || textBox1.Text == "Имя Фамилия Отчество" || textBox1.Text == "7xxxxxxxx" || textBox1.Text == "xxxx"))
                {
                    // Full name combined with a category. Each block below splits the name again
                    // on every iteration and binds the same three name parameters each time.
                    if (comboBox2.SelectedIndex == 0)
                    {
                        // Full name plus study or work place. A row must equal all three name
                        // parts and the checked place.
                        if(comboBox1.SelectedIndex == 0)
                        {
                            newSearch_list.Clear();
                            List<string> Place_Study_Work = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_Study_Work.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Place_Study_Work = @Place_Study_Work AND Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic", db.GetConnection());

                                // Without a space in the text, no query runs for any item. The
                                // list stays empty and the not-found message is shown.
                                string input_fio = textBox1.Text;
                                if (input_fio.Contains(' '))
                                {
                                    try
                                    {
                                        string[] output_fio = input_fio.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                        command.Parameters.AddWithValue("@Name", output_fio[1]);
                                        command.Parameters.AddWithValue("@Surname", output_fio[0]);
                                        command.Parameters.AddWithValue("@Patronymic", output_fio[2]);
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        MessageBox.Show("Неверный формат ФИО");
                                        // break leaves the checked-item loop but not the method,
                                        // so the code after the loop still runs. After a format
                                        // error on the first item, the not-found message follows
                                        // the format message.
                                        break;
                                    }

                                    // Bound after the name parameters. MySqlCommand matches
                                    // parameters by name, so the order in which they are added
                                    // does not matter.
                                    command.Parameters.AddWithValue("@Place_Study_Work", Place_Study_Work[i]);
                                    MySqlDataReader pc = command.ExecuteReader();

                                    while (pc.Read())
                                    {
                                        Search_list newPerson = new Search_list();
                                        newPerson.Name = pc.GetString(0);
                                        newPerson.Surname = pc.GetString(1);
                                        newPerson.Patronymic = pc.GetString(2);
                                        newPerson.Photo = (byte[])pc[3];
                                        newPerson.date = Convert.ToDateTime(pc[4]);
                                        newPerson.Pasport_series = pc.GetString(5);
                                        newPerson.Passport_number = pc.GetString(6);
                                        newPerson.Place_registration = pc.GetString(7);
                                        newPerson.Place_living = pc.GetString(8);
                                        newPerson.Phone_number = pc.GetString(9);
                                        newPerson.Place_Study_Work = pc.GetString(10);

                                        newSearch_list.Add(newPerson);
                                    }
                                    pc.Close();
                                }
                            }
                            // Runs after the loop ends, whether it ended normally or through the
                            // break above.
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Full name plus birth year. Each checked year is matched with LIKE
                        // against Date_of_born, while the three name parts must be equal.
                        if (comboBox1.SelectedIndex == 1)
                        {
                            newSearch_list.Clear();
                            List<string> Date_of_born = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Date_of_born.Add(checkedListBox1.CheckedItems[i].ToString());
                                // The three name parts are equality tests and the year is a LIKE
                                // test, and all four must hold for a row to be added.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic AND Date_of_born LIKE CONCAT('%',@Date_of_born,'%')", db.GetConnection());

                                string input_fio = textBox1.Text;
                                if (input_fio.Contains(' '))
                                {
                                    try
                                    {
                                        string[] output_fio = input_fio.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                        command.Parameters.AddWithValue("@Name", output_fio[1]);
                                        command.Parameters.AddWithValue("@Surname", output_fio[0]);
                                        command.Parameters.AddWithValue("@Patronymic", output_fio[2]);
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        MessageBox.Show("Неверный формат ФИО");
                                        break;
                                    }

                                    command.Parameters.AddWithValue("@Date_of_born", Date_of_born[i]);
                                    MySqlDataReader pc = command.ExecuteReader();

                                    while (pc.Read())
                                    {
                                        Search_list newPerson = new Search_list();
                                        newPerson.Name = pc.GetString(0);
                                        newPerson.Surname = pc.GetString(1);
                                        newPerson.Patronymic = pc.GetString(2);
                                        newPerson.Photo = (byte[])pc[3];
                                        newPerson.date = Convert.ToDateTime(pc[4]);
                                        newPerson.Pasport_series = pc.GetString(5);
                                        newPerson.Passport_number = pc.GetString(6);
                                        newPerson.Place_registration = pc.GetString(7);
                                        newPerson.Place_living = pc.GetString(8);
                                        newPerson.Phone_number = pc.GetString(9);
                                        newPerson.Place_Study_Work = pc.GetString(10);

                                        newSearch_list.Add(newPerson);
                                    }
                                    pc.Close();
                                }
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Full name plus passport series. One query runs per checked series, and
                        // each also requires the exact three name parts.
                        if (comboBox1.SelectedIndex == 2)
                        {
                            newSearch_list.Clear();
                            List<string> Pasport_series = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Pasport_series.Add(checkedListBox1.CheckedItems[i].ToString());
                                // Series equality and the three name equalities must all hold.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series AND Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic", db.GetConnection());

                                string input_fio = textBox1.Text;
                                if (input_fio.Contains(' '))
                                {
                                    try
                                    {
                                        string[] output_fio = input_fio.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                        command.Parameters.AddWithValue("@Name", output_fio[1]);
                                        command.Parameters.AddWithValue("@Surname", output_fio[0]);
                                        command.Parameters.AddWithValue("@Patronymic", output_fio[2]);
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        MessageBox.Show("Неверный формат ФИО");
                                        break;
                                    }

                                    command.Parameters.AddWithValue("@Pasport_series", Pasport_series[i]);
                                    MySqlDataReader pc = command.ExecuteReader();

                                    while (pc.Read())
                                    {
                                        Search_list newPerson = new Search_list();
                                        newPerson.Name = pc.GetString(0);
                                        newPerson.Surname = pc.GetString(1);
                                        newPerson.Patronymic = pc.GetString(2);
                                        newPerson.Photo = (byte[])pc[3];
                                        newPerson.date = Convert.ToDateTime(pc[4]);
                                        newPerson.Pasport_series = pc.GetString(5);
                                        newPerson.Passport_number = pc.GetString(6);
                                        newPerson.Place_registration = pc.GetString(7);
                                        newPerson.Place_living = pc.GetString(8);
                                        newPerson.Phone_number = pc.GetString(9);
                                        newPerson.Place_Study_Work = pc.GetString(10);

                                        newSearch_list.Add(newPerson);
                                    }
                                    pc.Close();
                                }
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }

                        // Full name plus city. The checked city is matched as a substring of
                        // Place_living.
                        if (comboBox1.SelectedIndex == 3)
                        {
                            newSearch_list.Clear();
                            List<string> Place_living = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_living.Add(checkedListBox1.CheckedItems[i].ToString());
                                // For 'A B C' with CityA and CityB checked, two queries run, each
                                // requiring Surname A, Name B and Patronymic C, and the results
                                // are appended in that order.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic AND Place_living LIKE CONCAT('%',@Place_living,'%')", db.GetConnection());

                                string input_fio = textBox1.Text;
                                if (input_fio.Contains(' '))
                                {
                                    try
                                    {
                                        string[] output_fio = input_fio.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                                        command.Parameters.AddWithValue("@Name", output_fio[1]);
                                        command.Parameters.AddWithValue("@Surname", output_fio[0]);
                                        command.Parameters.AddWithValue("@Patronymic", output_fio[2]);
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        MessageBox.Show("Неверный формат ФИО");
                                        break;
                                    }

                                    command.Parameters.AddWithValue("@Place_living", Place_living[i]);
                                    MySqlDataReader pc = command.ExecuteReader();

                                    while (pc.Read())
                                    {
                                        Search_list newPerson = new Search_list();
                                        newPerson.Name = pc.GetString(0);
                                        newPerson.Surname = pc.GetString(1);
                                        newPerson.Patronymic = pc.GetString(2);
                                        newPerson.Photo = (byte[])pc[3];
                                        newPerson.date = Convert.ToDateTime(pc[4]);
                                        newPerson.Pasport_series = pc.GetString(5);
                                        newPerson.Passport_number = pc.GetString(6);
                                        newPerson.Place_registration = pc.GetString(7);
                                        newPerson.Place_living = pc.GetString(8);
                                        newPerson.Phone_number = pc.GetString(9);
                                        newPerson.Place_Study_Work = pc.GetString(10);

                                        newSearch_list.Add(newPerson);
                                    }
                                    pc.Close();
                                }
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }
                    }

                    // Phone combined with a category. The typed number is bound unchanged in every
                    // query, and only the checked value differs between iterations.
                    if (comboBox2.SelectedIndex == 1)
                    {
                        if (comboBox1.SelectedIndex == 0)
                        {
                            newSearch_list.Clear();
                            List<string> Place_Study_Work = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_Study_Work.Add(checkedListBox1.CheckedItems[i].ToString());
                                // Both conditions are exact. A recruit appears only if the phone
                                // equals the text and Place_Study_Work equals the checked item.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Place_Study_Work = @Place_Study_Work AND Phone_number = @Phone_number", db.GetConnection());

                                command.Parameters.AddWithValue("@Phone_number", textBox1.Text);

                                command.Parameters.AddWithValue("@Place_Study_Work", Place_Study_Work[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Phone plus birth year.
                        if (comboBox1.SelectedIndex == 1)
                        {
                            newSearch_list.Clear();
                            List<string> Date_of_born = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Date_of_born.Add(checkedListBox1.CheckedItems[i].ToString());
                                // Example: text T with years 2001 and 2002 checked runs two
                                // queries, one with Phone_number = T and '%2001%', the other with
                                // '%2002%'.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Phone_number = @Phone_number AND Date_of_born LIKE CONCAT('%',@Date_of_born,'%')", db.GetConnection());

                                command.Parameters.AddWithValue("@Phone_number", textBox1.Text);

                                command.Parameters.AddWithValue("@Date_of_born", Date_of_born[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Phone plus passport series. Both values must match exactly.
                        if (comboBox1.SelectedIndex == 2)
                        {
                            newSearch_list.Clear();
                            List<string> Pasport_series = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Pasport_series.Add(checkedListBox1.CheckedItems[i].ToString());
                                // The text supplies the phone, and the checked item supplies the
                                // series.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series AND Phone_number = @Phone_number", db.GetConnection());

                                command.Parameters.AddWithValue("@Phone_number", textBox1.Text);

                                command.Parameters.AddWithValue("@Pasport_series", Pasport_series[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }

                        // Phone plus city. The phone is an exact match and the city a substring
                        // match.
                        if (comboBox1.SelectedIndex == 3)
                        {
                            newSearch_list.Clear();
                            List<string> Place_living = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_living.Add(checkedListBox1.CheckedItems[i].ToString());
                                // Each checked city runs its own query with the same phone value.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Phone_number = @Phone_number AND Place_living LIKE CONCAT('%',@Place_living,'%')", db.GetConnection());

                                command.Parameters.AddWithValue("@Phone_number", textBox1.Text);

                                command.Parameters.AddWithValue("@Place_living", Place_living[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }
                    }

                    // Passport series combined with a category. The typed series is at most four
                    // digits because of textBox1_TextChanged.
                    if (comboBox2.SelectedIndex == 2)
                    {
                        if (comboBox1.SelectedIndex == 0)
                        {
                            newSearch_list.Clear();
                            List<string> Place_Study_Work = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_Study_Work.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Place_Study_Work = @Place_Study_Work AND Pasport_series = @Pasport_series", db.GetConnection());

                                // Bound before the category parameter. The typed series must equal
                                // Pasport_series exactly.
                                command.Parameters.AddWithValue("@Pasport_series", textBox1.Text);

                                command.Parameters.AddWithValue("@Place_Study_Work", Place_Study_Work[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Typed series plus birth year: series equality and a LIKE match on the
                        // checked year.
                        if (comboBox1.SelectedIndex == 1)
                        {
                            newSearch_list.Clear();
                            List<string> Date_of_born = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Date_of_born.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series AND Date_of_born LIKE CONCAT('%',@Date_of_born,'%')", db.GetConnection());

                                command.Parameters.AddWithValue("@Pasport_series", textBox1.Text);

                                command.Parameters.AddWithValue("@Date_of_born", Date_of_born[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Typed series plus checked series.
                        if (comboBox1.SelectedIndex == 2)
                        {
                            newSearch_list.Clear();
                            List<string> Pasport_series = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Pasport_series.Add(checkedListBox1.CheckedItems[i].ToString());
                                // In this combination the query filters by the checked series
                                // only, and the typed text is not bound.
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series", db.GetConnection());

                                command.Parameters.AddWithValue("@Pasport_series", Pasport_series[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }

                        // Typed series plus city. The city is matched as a substring of
                        // Place_living.
                        if (comboBox1.SelectedIndex == 3)
                        {
                            newSearch_list.Clear();
                            List<string> Place_living = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_living.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series AND Place_living LIKE CONCAT('%',@Place_living,'%')", db.GetConnection());

                                command.Parameters.AddWithValue("@Pasport_series", textBox1.Text);

                                command.Parameters.AddWithValue("@Place_living", Place_living[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }
                    }

                    // Personal file number combined with a category. The text is compared with id,
                    // so only rows whose id equals the text and that also fit the checked value
                    // are added.
                    if (comboBox2.SelectedIndex == 3)
                    {
                        if (comboBox1.SelectedIndex == 0)
                        {
                            newSearch_list.Clear();
                            List<string> Place_Study_Work = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_Study_Work.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Place_Study_Work = @Place_Study_Work AND id = @id", db.GetConnection());

                                // The digits typed are bound as a string, and the server compares
                                // them with id.
                                command.Parameters.AddWithValue("@id", textBox1.Text);

                                command.Parameters.AddWithValue("@Place_Study_Work", Place_Study_Work[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Personal file number plus birth year.
                        if (comboBox1.SelectedIndex == 1)
                        {
                            newSearch_list.Clear();
                            List<string> Date_of_born = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Date_of_born.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE id = @id AND Date_of_born LIKE CONCAT('%',@Date_of_born,'%')", db.GetConnection());

                                command.Parameters.AddWithValue("@id", textBox1.Text);

                                command.Parameters.AddWithValue("@Date_of_born", Date_of_born[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }

                        }

                        // Personal file number plus passport series. Both must match.
                        if (comboBox1.SelectedIndex == 2)
                        {
                            newSearch_list.Clear();
                            List<string> Pasport_series = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Pasport_series.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE Pasport_series = @Pasport_series AND id = @id", db.GetConnection());
                                command.Parameters.AddWithValue("@id", textBox1.Text);
                                command.Parameters.AddWithValue("@Pasport_series", Pasport_series[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }

                        // Personal file number plus city substring.
                        if (comboBox1.SelectedIndex == 3)
                        {
                            newSearch_list.Clear();
                            List<string> Place_living = new List<string>();
                            for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                            {
                                Place_living.Add(checkedListBox1.CheckedItems[i].ToString());
                                MySqlCommand command = new MySqlCommand("SELECT Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work FROM Recruits WHERE id = @id AND Place_living LIKE CONCAT('%',@Place_living,'%')", db.GetConnection());

                                command.Parameters.AddWithValue("@id", textBox1.Text);

                                command.Parameters.AddWithValue("@Place_living", Place_living[i]);
                                MySqlDataReader pc = command.ExecuteReader();

                                while (pc.Read())
                                {
                                    Search_list newPerson = new Search_list();
                                    newPerson.Name = pc.GetString(0);
                                    newPerson.Surname = pc.GetString(1);
                                    newPerson.Patronymic = pc.GetString(2);
                                    newPerson.Photo = (byte[])pc[3];
                                    newPerson.date = Convert.ToDateTime(pc[4]);
                                    newPerson.Pasport_series = pc.GetString(5);
                                    newPerson.Passport_number = pc.GetString(6);
                                    newPerson.Place_registration = pc.GetString(7);
                                    newPerson.Place_living = pc.GetString(8);
                                    newPerson.Phone_number = pc.GetString(9);
                                    newPerson.Place_Study_Work = pc.GetString(10);

                                    newSearch_list.Add(newPerson);
                                }
                                pc.Close();
                            }
                            db.CloseConnection();
                            if (newSearch_list.Count > 0)
                            {
                                MessageBox.Show(string.Format("Найдены {0} запись(ей)", newSearch_list.Count));
                                ShowSearchResult();
                            }
                            else
                            {
                                MessageBox.Show("Записей не найденно");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any database or conversion error during a search is reported here.
                // newSearch_list may then hold the rows read so far, but press stays false because
                // ShowSearchResult was not reached.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refills checkedListBox1 with the distinct values of the chosen category, and
        /// button1_Click later uses the checked ones as query values. Each branch clears the list
        /// first, so switching category drops the previous checks.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Study or work place, listed exactly as stored.
                if (comboBox1.SelectedIndex == 0)
                {
                    checkedListBox1.Items.Clear();
                    MySqlCommand command = new MySqlCommand("SELECT Place_Study_Work FROM Recruits", db.GetConnection());
                    MySqlDataReader pc = command.ExecuteReader();

                    while (pc.Read())
                    {
                        // FindStringExact returns -1 when no item has this text, so each value is
                        // added once. The list keeps the order in which values first appear.
                        int ind = checkedListBox1.FindStringExact(pc.GetString(0));
                        if (ind == -1) checkedListBox1.Items.Add(pc.GetString(0));
                    }
                    db.CloseConnection();
                }

                // Birth-year category. It lists years, not full dates.
                if (comboBox1.SelectedIndex == 1)
                {
                    DateTime dt = new DateTime();
                    checkedListBox1.Items.Clear();
                    MySqlCommand command = new MySqlCommand("SELECT Date_of_born FROM Recruits", db.GetConnection());
                    MySqlDataReader pc = command.ExecuteReader();

                    while (pc.Read())
                    {
                        // Only the Year part of the converted value is used below.
                        dt = Convert.ToDateTime(pc[0]);

                        // Dates 2003-05-01 and 2003-11-20 both give the text '2003' and produce a
                        // single item.
                        int ind = checkedListBox1.FindStringExact(dt.Year.ToString());
                        if (ind == -1) checkedListBox1.Items.Add(dt.Year.ToString());
                    }
                    db.CloseConnection();
                }

                // Passport series are listed verbatim, and button1_Click matches them exactly.
                if (comboBox1.SelectedIndex == 2)
                {
                    checkedListBox1.Items.Clear();
                    MySqlCommand command = new MySqlCommand("SELECT Pasport_series FROM Recruits", db.GetConnection());
                    MySqlDataReader pc = command.ExecuteReader();

                    while (pc.Read())
                    {
                        int ind = checkedListBox1.FindStringExact(pc.GetString(0));
                        if (ind == -1) checkedListBox1.Items.Add(pc.GetString(0));
                    }
                    db.CloseConnection();
                }

                // City category. The value is derived from Place_living rather than listed whole.
                if (comboBox1.SelectedIndex == 3)
                {
                    checkedListBox1.Items.Clear();
                    string pc1;
                    MySqlCommand command = new MySqlCommand("SELECT Place_living FROM Recruits", db.GetConnection());
                    MySqlDataReader pc = command.ExecuteReader();

                    while (pc.Read())
                    {
                        pc1 = pc.GetString(0);

                        // The city is the text before the first comma: 'CityA, street 1' gives
                        // 'CityA', and a value with no comma is listed whole. An empty value gives
                        // an empty array, so the index below throws and the catch ends the fill.
                        string[] output_pc1 = pc1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        // Duplicates are removed on the city text, so many addresses in one city
                        // give a single item.
                        int ind = checkedListBox1.FindStringExact(output_pc1[0]);
                        if (ind == -1) checkedListBox1.Items.Add(output_pc1[0]);
                    }
                    db.CloseConnection();
                }
            }
            catch (Exception ex)
            {
                // An error while filling leaves the list holding the items added so far.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the grey hint of the current search type when the box is clicked, and switches to
        /// black text. Only a mouse click does this, so entering the box with Tab leaves the hint
        /// in place.
        /// </summary>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                // Only the exact hint is cleared, so text the user typed stays when the box is
                // clicked again.
                if (textBox1.Text == "Имя Фамилия Отчество")
                {
                    textBox1.Text = "";
                    textBox1.ForeColor = Color.Black;
                }
            }

            if (comboBox2.SelectedIndex == 1)
            {
                if (textBox1.Text == "7xxxxxxxx")
                {
                    textBox1.Text = "";
                    textBox1.ForeColor = Color.Black;
                }
            }

            if (comboBox2.SelectedIndex == 2)
            {
                if (textBox1.Text == "xxxx")
                {
                    textBox1.Text = "";
                    textBox1.ForeColor = Color.Black;
                }
            }

            if (comboBox2.SelectedIndex == 3)
            {
                if (textBox1.Text == "Номер личного дела")
                {
                    textBox1.Text = "";
                    textBox1.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Puts back the grey hint for the current type when the box is left empty. The search
        /// conditions then treat the box as having no text.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                if (textBox1.Text == "")
                {
                    textBox1.Text = "Имя Фамилия Отчество";
                    textBox1.ForeColor = Color.Gray;
                }
            }

            if (comboBox2.SelectedIndex == 1)
            {
                if (textBox1.Text == "")
                {
                    textBox1.Text = "7xxxxxxxx";
                    textBox1.ForeColor = Color.Gray;
                }
            }

            if (comboBox2.SelectedIndex == 2)
            {
                if (textBox1.Text == "")
                {
                    textBox1.Text = "xxxx";
                    textBox1.ForeColor = Color.Gray;
                }
            }

            if (comboBox2.SelectedIndex == 3)
            {
                if (textBox1.Text == "")
                {
                    textBox1.Text = "Номер личного дела";
                    textBox1.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Switching the search type replaces whatever was typed with the new type's hint, so an
        /// old value is not carried into a search of another type. The hints fit the caps in
        /// textBox1_TextChanged: '7xxxxxxxx' has 9 characters against a cap of 11, and 'xxxx' has 4
        /// against a cap of 4.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                textBox1.ForeColor = Color.Gray;
                textBox1.Text = "Имя Фамилия Отчество";
            }
            if (comboBox2.SelectedIndex == 1)
            {
                textBox1.ForeColor = Color.Gray;
                textBox1.Text = "7xxxxxxxx";
            }
            if (comboBox2.SelectedIndex == 2)
            {
                textBox1.Text = "xxxx";
                textBox1.ForeColor = Color.Gray;
            }
            if (comboBox2.SelectedIndex == 3)
            {
                textBox1.Text = "Номер личного дела";
                textBox1.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Filters typed characters by search type: the name type rejects digits, and the other
        /// three accept only digits. Character code 8 is backspace, and it is let through in every
        /// type so that editing still works.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                char number = e.KeyChar;
                // Setting e.Handled drops the character before it reaches the box. Letters and
                // spaces pass, which keeps the spaces the name split needs.
                if (Char.IsDigit(number) && !(number == 8))
                {
                    e.Handled = true;
                }
            }

            if (comboBox2.SelectedIndex == 1)
            {
                char number = e.KeyChar;
                // For phone, series and personal file, every value bound in those searches is
                // therefore a digit string.
                if (!Char.IsDigit(number) && !(number == 8))
                {
                    e.Handled = true;
                }
            }

            if (comboBox2.SelectedIndex == 2)
            {
                char number = e.KeyChar;
                if (!Char.IsDigit(number) && !(number == 8))
                {
                    e.Handled = true;
                }
            }

            if (comboBox2.SelectedIndex == 3)
            {
                char number = e.KeyChar;
                if (!Char.IsDigit(number) && !(number == 8))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Caps the length by dropping the last character when the text grows past the limit: 11
        /// for a phone and 4 for a passport series. If the caret was in the middle, the last
        /// character of the text is removed, not the one just typed.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 1)
                if (textBox1.TextLength > 11)
                {
                    // Setting Text raises TextChanged again, and each nested call trims one more
                    // character until the length is at the limit. For example, 14 characters in
                    // phone mode end at 11.
                    textBox1.Text = textBox1.Text.Remove(textBox1.Text.Length - 1);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
            // The 'xxxx' hint has exactly four characters, so it is never trimmed.
            if (comboBox2.SelectedIndex == 2)
                if (textBox1.TextLength > 4)
                {
                    textBox1.Text = textBox1.Text.Remove(textBox1.Text.Length - 1);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
        }

        /// <summary>
        /// On Backspace the caret is moved to the end before the key is processed, so the deletion
        /// happens at the end of the text rather than before the caret.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                e.Handled = false;
                textBox1.SelectionStart = textBox1.Text.Length;
            }
        }

        /// <summary>
        /// Opens the questionnaire of the recruit shown. In table mode the id is the number before
        /// "/" in the counter label. After a search it is read by the shown result's passport. A
        /// Blank is constructed here and nothing else is done with it in this method.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Example: counter '7/12' splits on '/' into '7' and '12', and output_id_label[0] is
            // '7', which in table mode is the Recruits id being shown.
            string id_label = label11.Text;
            string[] output_id_label = id_label.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // A search result shows its position in the label, so its Recruits id is read by passport.
            if ((comboBox1.Text != "" || textBox1.Text != "") && press)
            {
                // Series and number together locate the row, and LIMIT 1 keeps the first match if
                // several share them.
                MySqlCommand command = new MySqlCommand("SELECT id FROM Recruits WHERE Pasport_series = @series AND Passport_number = @number LIMIT 1", db.GetConnection());
                // id is the 1-based search position here, so id - 1 indexes the result on screen.
                command.Parameters.AddWithValue("@series", newSearch_list[id - 1].Pasport_series);
                command.Parameters.AddWithValue("@number", newSearch_list[id - 1].Passport_number);
                // ExecuteScalar returns the first column of the first row. Its value replaces the
                // position taken from the counter, so Blank receives a Recruits id in both modes.
                output_id_label[0] = Convert.ToString(command.ExecuteScalar());
                db.CloseConnection();
            }
            // Passed as text. In table mode it is the counter's first number, and in search mode
            // it is the id returned by the query above.
            Blank blank = new Blank(Convert.ToString(output_id_label[0]));
        }

    }
}
