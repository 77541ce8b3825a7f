/*
 * Lets an administrator browse, filter and edit five MySQL tables in one grid. Choosing a table
 * clears the grid, loads the whole table in GetGrid, sizes the columns in GridSize, and RenameGrid
 * then relabels the columns and swaps link columns for drop-down columns filled from the linked
 * tables. The selected index of comboBox1 is the state every handler switches on, and the column
 * positions RenameGrid leaves behind are what save, delete and print read by index. Filters fill
 * checkedListBox1 with distinct column values, the search button builds a parameterised SELECT
 * from them and the search text, and save writes rows back by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using System.Data.Common;
using recrruit2;
using MySql.Data.MySqlClient;
using recrruit2.Admin;

namespace recrruit2.Admin
{
    public partial class DataEdit : Form
    {
        /// <summary>
        /// The one connection helper that every query in this form uses. Commands, readers and
        /// adapters take their connection from GetConnection, and most paths call CloseConnection
        /// once their work has finished.
        /// </summary>
        DbConnection db = new DbConnection();
        private string buffer;
        /// <summary>
        /// Fills the table and search-criterion lists and disables the search box, criterion list,
        /// filter list, and the print, add, find and save buttons. None of them can be used before
        /// a table is chosen in comboBox1 and RenameGrid enables the ones that fit that table. The
        /// back and database buttons stay enabled.
        /// </summary>
        public DataEdit()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // The order of these five items is the contract for every switch on
            // comboBox1.SelectedIndex below: 0 is the Recruits table, 1 Relatives, 2 Med_exam, 3
            // Summons and 4 military_office, matching the SELECT that each case of
            // comboBox1_SelectedIndexChanged runs.
            comboBox1.Items.Add("Призывники");
            comboBox1.Items.Add("Родствиники");
            comboBox1.Items.Add("Медицинский осмотр");
            comboBox1.Items.Add("Повестки");
            comboBox1.Items.Add("Военкоматы");
            // The order here fixes comboBox2.SelectedIndex for the text search: 0 is a full name
            // written as three words, 1 a phone number, 2 a passport number and 3 the record id.
            // The placeholder text, the key filter, the length limit and the query branch in
            // button3_Click all key off this same index.
            comboBox2.Items.Add("ФИО призывника");
            comboBox2.Items.Add("Номер телефона");
            comboBox2.Items.Add("Номер паспорта");
            comboBox2.Items.Add("Номер личного дела");
            // The text box and criterion list stay off until the recruit table is picked, because
            // only that table has a text search; choosing any other table turns them off again.
            textBox1.Enabled = false;
            comboBox2.Enabled = false;
            button1.Enabled = false;
            button7.Enabled = false;
            button3.Enabled = false;
            button6.Enabled = false;
            comboBox3.Enabled = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;

            // The grid's right-click menu gets two items: the first deletes the record in the
            // current row through DelMenuItem_Click, the second opens the add-record form.
            ToolStripMenuItem DelItem = new ToolStripMenuItem("Удалить");
            ToolStripMenuItem AddItem = new ToolStripMenuItem("Добавить");
            contextMenuStrip1.Items.AddRange(new ToolStripMenuItem[]
            {
                DelItem,
                AddItem
            });
            // The strip is attached to the text box rather than to the grid. The grid opens it
            // itself in dataGridView1_MouseUp, and only after a table has been chosen.
            textBox1.ContextMenuStrip = contextMenuStrip1;

            DelItem.Click += DelMenuItem_Click;
            AddItem.Click += AddMenuItem_Click;
        }

        
        /// <summary>
        /// Opens the add-record form while this form stays open, unlike the add button, which
        /// closes this form first.
        /// </summary>
        private void AddMenuItem_Click(object sender, EventArgs e)
        {
            AddRecruit Adds = new AddRecruit();
            Adds.Show();
        }

        /// <summary>
        /// Context-menu delete: after confirmation, deletes the record whose id is in the current
        /// row's first cell from the table chosen in comboBox1.
        /// </summary>
        private void DelMenuItem_Click(object sender, EventArgs e)
        {
            // The second button, Cancel, is the default, so pressing Enter on the prompt keeps the
            // record.
            DialogResult result = MessageBox.Show("Удалить запись?", "Удаление", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                // Only the first four tables have a case here; with the military office table
                // selected, a confirmed delete does nothing.
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        try
                        {
                            MySqlCommand query = new MySqlCommand("DELETE FROM Recruits WHERE id = @id", db.GetConnection());
                            // The id is the one in the current row's first cell.
                            query.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                            query.ExecuteNonQuery();

                            // The connection is closed only after the delete has run. If the
                            // command throws, for example because no row is current, the catch
                            // below shows the driver's message instead.
                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 1:
                        try
                        {
                            // Same delete as the recruit case, against Relatives; RenameGrid keeps
                            // the id as column 0 for this table too, so cell 0 still holds it.
                            MySqlCommand query = new MySqlCommand("DELETE FROM Relatives WHERE id = @id", db.GetConnection());
                            query.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 2:
                        try
                        {
                            // Med_exam rows keep their id in column 0 as loaded, because
                            // RenameGrid only renames this table's headers.
                            MySqlCommand query = new MySqlCommand("DELETE FROM Med_exam WHERE id = @id", db.GetConnection());
                            query.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 3:
                        try
                        {
                            // For Summons the id also stays in column 0; RenameGrid only removes
                            // and re-adds the last column.
                            MySqlCommand query = new MySqlCommand("DELETE FROM Summons WHERE id = @id", db.GetConnection());
                            query.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
                
            }
        }

        /// <summary>
        /// Runs a SELECT and returns its first result table. RenameGrid uses it to gather the id
        /// lists for the drop-down columns. It does not call CloseConnection itself, so the caller
        /// closes the connection after its own work.
        /// </summary>
        private DataTable data(string request)
        {
            MySqlCommand query = new MySqlCommand(request, db.GetConnection());
            MySqlDataAdapter adapter = new MySqlDataAdapter();
            DataSet dataSet = new DataSet();

            adapter.SelectCommand = query;
            // Fill adds one table to the DataSet per result set the request returns; only the
            // first one is handed back.
            adapter.Fill(dataSet);

            return dataSet.Tables[0];
        }

        private void AddParameters(MySqlCommand query, params object[] values)
        {
            for (int p = 0; p < values.Length; p++)
            {
                // Each value goes through Convert.ToString, so numbers, dates and cell objects
                // reach MySQL as text. A null or DBNull cell becomes an empty string, not SQL
                // NULL.
                query.Parameters.AddWithValue("@p" + p, Convert.ToString(values[p]));
            }
        }

        /// <summary>
        /// Writes every grid row of the chosen table back with one UPDATE per row. Unlike
        /// button6_Click, it takes the id from the row's position rather than from its first cell.
        /// </summary>
        private void rewrite(){
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    try
                    {
                        // Rows.Count equals the number of loaded records because GetGrid turns off
                        // the new-row placeholder. Each pass builds a fresh command, so its
                        // parameters start empty.
                        for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                        {
                            MySqlCommand query = new MySqlCommand("UPDATE Recruits SET Name = @p0, Surname = @p1, Patronymic = @p2, Pasport_series = @p3, Passport_number = @p4, Place_registration = @p5, Place_living = @p6, Phone_number = @p7, SNILS = @p8, INN = @p9, Place_Study_Work = @p10, Personal_Quality = @p11, Military_Branch = @p12, Relatives = @p13, Results_Medical_Examination = @p14, Summon = @p15, Military_Office = @p16, date_appear_summons = @p17 WHERE id = @id", db.GetConnection());
                            // Column 4 (photo) and column 5 (birth date) are skipped; the other
                            // cells map in order, so @p3 takes cell 6, and @p13 to @p17 take cells
                            // 16 to 20, the five drop-down columns RenameGrid appends.
                            AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[3, i].Value, dataGridView1[6, i].Value, dataGridView1[7, i].Value, dataGridView1[8, i].Value, dataGridView1[9, i].Value, dataGridView1[10, i].Value, dataGridView1[11, i].Value, dataGridView1[12, i].Value, dataGridView1[13, i].Value, dataGridView1[14, i].Value, dataGridView1[15, i].Value, dataGridView1[16, i].Value, dataGridView1[17, i].Value, dataGridView1[18, i].Value, dataGridView1[19, i].Value, dataGridView1[20, i].Value);
                            // The id is the row position plus one: row 0 updates id 1 and row 4
                            // updates id 5, so the grid order has to match the id order for a row
                            // to reach its own record.
                            query.Parameters.AddWithValue("@id", i + 1);
                            query.ExecuteNonQuery();
                        }
                        // If any UPDATE throws, the rows before it stay written, the rest are
                        // skipped and the message box shows the driver's error.
                        db.CloseConnection();
                    }
                    catch (Exception ex){
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 1:
                    try
                    {
                        for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                        {
                            // Here cells 1 to 7 map in order onto Recruit_id through Phone_number,
                            // whereas button6_Click takes Recruit_id from cell 7, where RenameGrid
                            // places the recruit drop-down.
                            MySqlCommand query = new MySqlCommand("UPDATE Relatives SET Recruit_id = @p0, Name = @p1, Surname = @p2, Patronymic = @p3, Degree = @p4, Place_living = @p5, Phone_number = @p6 WHERE id = @id", db.GetConnection());
                            AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[3, i].Value, dataGridView1[4, i].Value, dataGridView1[5, i].Value, dataGridView1[6, i].Value, dataGridView1[7, i].Value);
                            query.Parameters.AddWithValue("@id", i + 1);
                            query.ExecuteNonQuery();
                        }
                        db.CloseConnection();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:
                    try
                    {
                        for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                        {
                            // Cell 3, the exam date, is not written; cells 1, 2 and 4 fill
                            // Conclusion, Diagnosis and LastNameInitials.
                            MySqlCommand query = new MySqlCommand("UPDATE Med_exam SET Conclusion = @p0, Diagnosis = @p1, LastNameInitials = @p2 WHERE id = @id", db.GetConnection());
                            AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[4, i].Value);
                            query.Parameters.AddWithValue("@id", i + 1);
                            query.ExecuteNonQuery();
                        }
                        db.CloseConnection();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3:
                    try
                    {
                        for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                        {
                            MySqlCommand query = new MySqlCommand("UPDATE Summons SET date_send = @p0, date_appear = @p1, purpose = @p2, Recruit = @p3 WHERE id = @id", db.GetConnection());
                            // Both dates go through Convert.ToDateTime and then the parameterless
                            // ToString, so their text follows the current culture's date format;
                            // button6_Click formats them as yyyy-MM-dd instead.
                            AddParameters(query, Convert.ToDateTime(dataGridView1[1, i].Value).ToString(), Convert.ToDateTime(dataGridView1[2, i].Value).ToString(), dataGridView1[3, i].Value, dataGridView1[4, i].Value);
                            query.Parameters.AddWithValue("@id", i + 1);
                            query.ExecuteNonQuery();
                        }
                        db.CloseConnection();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 4:
                    try
                    {
                        for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                        {
                            // The office table has no drop-down columns, so cells 1 to 4 map
                            // straight onto its four fields.
                            MySqlCommand query = new MySqlCommand("UPDATE military_office SET NumberOffice = @p0, Name = @p1, Phone_Number = @p2, Locate = @p3 WHERE id = @id", db.GetConnection());
                            AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[3, i].Value, dataGridView1[4, i].Value);
                            query.Parameters.AddWithValue("@id", i + 1);
                            query.ExecuteNonQuery();
                        }
                        db.CloseConnection();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
            
            
        }

        /// <summary>
        /// Loads the result of a SELECT into the grid through a BindingSource. The grid generates
        /// its columns from the result table, and RenameGrid then relies on their order matching
        /// the table's column order.
        /// </summary>
        public void GetGrid(string request)
        {
            try
            {
                MySqlCommand query = new MySqlCommand(request, db.GetConnection());
                // Passing the command to the constructor makes it the adapter's SelectCommand, the
                // same set-up data() does in two steps.
                MySqlDataAdapter adapter = new MySqlDataAdapter(query);
                DataSet ds = new DataSet();

                adapter.Fill(ds);
                BindingSource bs = new BindingSource();
                // The grid binds to the in-memory table, so later edits change that table and
                // reach the database only through the save button.
                bs.DataSource = ds.Tables[0];
                // With the placeholder row disabled, Rows.Count equals the number of loaded
                // records. The save loops rely on that.
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.DataSource = bs;
                // The connection is closed once the rows are in the DataSet; the bound grid works
                // from memory and no longer needs it.
                db.CloseConnection();

                foreach (DataGridViewColumn dr in dataGridView1.Columns)
                {
                    // Sorting is switched off so the row order stays as loaded.
                    dr.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                // If the request or the connection fails, the grid keeps its previous data source
                // and only the message is shown.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Sets every column to size itself to its widest cell, header included. It runs after
        /// binding, when the generated columns exist, and before RenameGrid adds its drop-down
        /// columns.
        /// </summary>
        private void GridSize()
        {
            try
            {
                int height = dataGridView1.ColumnHeadersHeight;
                // AllCells measures every row, so the widths come from all loaded rows, not only
                // those on screen.
                foreach (DataGridViewColumn col in this.dataGridView1.Columns)
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    height += row.Height;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Adapts the freshly bound grid to the chosen table: enables the buttons that apply to it,
        /// sets readable headers by column position and, for tables with links, swaps the bound
        /// link columns for unbound drop-down columns filled with the linked ids. It must run after
        /// the grid is bound, and button3_Click calls it again after each search result.
        /// </summary>
        private void RenameGrid()
        {
            switch (comboBox1.SelectedIndex)
            {
                // Recruits: columns 0 to 15 are kept and relabelled, and the last five link
                // columns are replaced by five drop-downs at 16 to 20 whose values are then copied
                // in from the table row by row.
                case 0:
                    // Mono's grid leaves byte[] columns out when it generates them: the photo
                    // column is put back in its place, so the positions below hold.
                    if (dataGridView1.Columns.Count == 20)
                        dataGridView1.Columns.Insert(4, new DataGridViewImageColumn() { DataPropertyName = "Photo" });
                    // Only the recruit table gets the print and add buttons; the other cases
                    // switch them off again when another table is chosen.
                    button1.Enabled = true;
                    button1.Enabled = true;
                    button3.Enabled = true;
                    button6.Enabled = true;
                    button7.Enabled = true;
                    comboBox3.Enabled = true;
                    // Headers are set by fixed index, so they assume Recruits' column order with
                    // the photo column at 4.
                    dataGridView1.Columns[0].HeaderText = "Номер личного дела(id)";
                    dataGridView1.Columns[1].HeaderText = "Имя";
                    dataGridView1.Columns[2].HeaderText = "Фамилия";
                    dataGridView1.Columns[3].HeaderText = "Отчество";
                    dataGridView1.Columns[4].HeaderText = "Фото";
                    dataGridView1.Columns[5].HeaderText = "Дата рождения";
                    dataGridView1.Columns[6].HeaderText = "Серия паспорта";
                    dataGridView1.Columns[7].HeaderText = "Номер паспорта";
                    dataGridView1.Columns[8].HeaderText = "Место регистрации";
                    dataGridView1.Columns[9].HeaderText = "Место проживания";
                    dataGridView1.Columns[10].HeaderText = "Номер телефона";
                    dataGridView1.Columns[11].HeaderText = "СНИЛС";
                    dataGridView1.Columns[12].HeaderText = "ИНН";
                    dataGridView1.Columns[13].HeaderText = "Место учебы или работы";
                    dataGridView1.Columns[14].HeaderText = "Личные качества";
                    dataGridView1.Columns[15].HeaderText = "Предпочитаемый род войск";
                    // These five calls remove the original columns 16 to 20: removing 16 shifts 17
                    // to 20 down by one, the call at 17 then removes original 18, the call at 18
                    // removes original 20, and the two calls at 16 remove original 17 and 19.
                    // Columns 0 to 15 remain.
                    dataGridView1.Columns.RemoveAt(16);
                    dataGridView1.Columns.RemoveAt(17);
                    dataGridView1.Columns.RemoveAt(18);
                    dataGridView1.Columns.RemoveAt(16);
                    dataGridView1.Columns.RemoveAt(16);
                    // Each Columns.Add appends at the end, so the five drop-downs land at 16 to 20
                    // in the order they are added here: relatives, medical results, summons,
                    // military office, summons date.
                    DataGridViewComboBoxColumn relatives = new DataGridViewComboBoxColumn();
                    relatives.HeaderText = "Родственники";
                    System.Collections.ArrayList list = new System.Collections.ArrayList();
                    // The items are the ids of the linked table's rows, turned into strings so
                    // they equal the string values set into the cells further down.
                    DataTable dt = data("SELECT * FROM Relatives");

                    foreach (DataRow row in dt.Rows)
                    {
                        list.Add(row["id"].ToString());
                    }

                    relatives.Items.AddRange(list.ToArray());
                    dataGridView1.Columns.Add(relatives);
                    // Second drop-down, column 17, listing Med_exam ids for the recruit's
                    // medical-results link.
                    DataGridViewComboBoxColumn med_exams = new DataGridViewComboBoxColumn();
                    med_exams.HeaderText = "Результаты мед. комисии";
                    list = new System.Collections.ArrayList();
                    dt = data("SELECT * FROM Med_exam");

                    foreach (DataRow row in dt.Rows)
                    {
                        list.Add(row["id"].ToString());
                    }

                    med_exams.Items.AddRange(list.ToArray());
                    dataGridView1.Columns.Add(med_exams);
                    // Third drop-down, column 18, listing Summons ids for the recruit's summons
                    // link.
                    DataGridViewComboBoxColumn summons = new DataGridViewComboBoxColumn();
                    summons.HeaderText = "Повестка(id)";
                    list = new System.Collections.ArrayList();
                    dt = data("SELECT * FROM Summons");

                    foreach (DataRow row in dt.Rows)
                    {
                        list.Add(row["id"].ToString());
                    }

                    summons.Items.AddRange(list.ToArray());
                    dataGridView1.Columns.Add(summons);
                    // Fourth drop-down, column 19, listing military_office ids.
                    DataGridViewComboBoxColumn military_offices = new DataGridViewComboBoxColumn();
                    military_offices.HeaderText = "Номер военкомата(id)";
                    list = new System.Collections.ArrayList();
                    dt = data("SELECT * FROM military_office");

                    foreach (DataRow row in dt.Rows)
                    {
                        list.Add(row["id"].ToString());
                    }

                    military_offices.Items.AddRange(list.ToArray());
                    dataGridView1.Columns.Add(military_offices);
                    DataGridViewComboBoxColumn date_summons = new DataGridViewComboBoxColumn();
                    date_summons.HeaderText = "Дата явки по повестки";
                    list = new System.Collections.ArrayList();
                    // The summons-date column lists Summons ids, like the summons column before
                    // it; the value placed in it is the id stored in the recruit's
                    // date_appear_summons field, not a date.
                    dt = data("SELECT * FROM Summons");

                    foreach (DataRow row in dt.Rows)
                    {
                        list.Add(row["id"].ToString());
                    }

                    date_summons.Items.AddRange(list.ToArray());
                    dataGridView1.Columns.Add(date_summons);
                    // The drop-down columns are unbound, so their values come from a second pass
                    // over the Recruits table: reader columns 16 to 20 are the same link fields
                    // the removed bound columns showed.
                    MySqlCommand query = new MySqlCommand("SELECT * FROM Recruits", db.GetConnection());
                    MySqlDataReader reader = query.ExecuteReader();

                    // Every reader row is compared with every grid row, so the work grows with the
                    // product of the two counts; after a search the grid holds a subset and only
                    // rows with matching ids get values.
                    while (reader.Read()){
                        int id = reader.GetInt32(0);
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            // A grid row matches when its id text parses to the reader's id;
                            // int.Parse throws if the cell is empty or not a number.
                            if (int.Parse(row.Cells[0].Value.ToString()) == id)
                            {
                                (row.Cells[16] as DataGridViewComboBoxCell).Value = reader[16].ToString();
                                (row.Cells[17] as DataGridViewComboBoxCell).Value = reader[17].ToString();
                                (row.Cells[18] as DataGridViewComboBoxCell).Value = reader[18].ToString();
                                (row.Cells[19] as DataGridViewComboBoxCell).Value = reader[19].ToString();
                                (row.Cells[20] as DataGridViewComboBoxCell).Value = reader[20].ToString();
                            }
                        }
                    }
                    // Closing here ends the reader pass, and also covers the connection used by
                    // the data() calls above.
                    db.CloseConnection();
                    break;
                // Relatives: the link to the recruit becomes a drop-down of recruit ids, moved
                // from column 1 to the end as column 7.
                case 1:
                    button1.Enabled = false;
                    button1.Enabled = false;
                    button3.Enabled = true;
                    button6.Enabled = true;
                    button7.Enabled = false;
                    comboBox3.Enabled = true;
                    // Headers are set before column 1 is removed, so each label stays with its
                    // column as the others shift left: the column labelled at 2 becomes column 1
                    // afterwards.
                    dataGridView1.Columns[0].HeaderText = "Порядковый номер(id)";
                    dataGridView1.Columns[2].HeaderText = "Имя";
                    dataGridView1.Columns[3].HeaderText = "Фамилия";
                    dataGridView1.Columns[4].HeaderText = "Отчество";
                    dataGridView1.Columns[5].HeaderText = "Степень родства";
                    dataGridView1.Columns[6].HeaderText = "Место проживания";
                    dataGridView1.Columns[7].HeaderText = "Номер телефона";
                    // Removing the bound Recruit_id column leaves the id at 0 and the name parts,
                    // degree, address and phone at 1 to 6. The drop-down added next becomes column
                    // 7, the cell button6_Click writes to Recruit_id.
                    dataGridView1.Columns.RemoveAt(1);
                    DataGridViewComboBoxColumn Recruits = new DataGridViewComboBoxColumn();
                    Recruits.HeaderText = "Номер личного дела призывника";
                    System.Collections.ArrayList list_Rel = new System.Collections.ArrayList();
                    DataTable dt_Rel = data("SELECT id FROM Recruits");

                    foreach (DataRow row in dt_Rel.Rows)
                    {
                        list_Rel.Add(row["id"].ToString());
                    }

                    Recruits.Items.AddRange(list_Rel.ToArray());
                    dataGridView1.Columns.Add(Recruits);
                    // As for recruits, the unbound drop-down is filled by a second read: reader
                    // column 1 is Recruit_id, copied into cell 7 of the row with the same id.
                    MySqlCommand query_Rel = new MySqlCommand("SELECT * FROM Relatives", db.GetConnection());
                    MySqlDataReader reader_Rel = query_Rel.ExecuteReader();

                    while (reader_Rel.Read())
                    {
                        int id = reader_Rel.GetInt32(0);
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            if (int.Parse(row.Cells[0].Value.ToString()) == id)
                            {
                                (row.Cells[7] as DataGridViewComboBoxCell).Value = reader_Rel[1].ToString();
                            }
                        }
                    }
                    db.CloseConnection();
                    break;
                // Med_exam has no link columns, so only the headers change; column 3, the exam
                // date, is shown but not written back by save.
                case 2:
                    button1.Enabled = false;
                    button1.Enabled = false;
                    button3.Enabled = true;
                    button6.Enabled = true;
                    button7.Enabled = false;
                    comboBox3.Enabled = true;
                    dataGridView1.Columns[0].HeaderText = "Порядковый номер(id)";
                    dataGridView1.Columns[1].HeaderText = "Заключение";
                    dataGridView1.Columns[2].HeaderText = "Диагноз";
                    dataGridView1.Columns[3].HeaderText = "Дата проведения мед. комисии";
                    dataGridView1.Columns[4].HeaderText = "ФИО врача";
                    break;
                // Summons: the Recruit column at 4 is replaced by a drop-down of recruit ids at
                // the same position, since it is the last column and Add appends after column 3.
                case 3:
                    button1.Enabled = false;
                    button1.Enabled = false;
                    button3.Enabled = true;
                    button6.Enabled = true;
                    button7.Enabled = false;
                    comboBox3.Enabled = true;
                    dataGridView1.Columns[0].HeaderText = "Порядковый номер(id)";
                    dataGridView1.Columns[1].HeaderText = "Дата отправки";
                    dataGridView1.Columns[2].HeaderText = "Дата явки";
                    dataGridView1.Columns[3].HeaderText = "Причина";
                    dataGridView1.Columns.RemoveAt(4);
                    System.Collections.ArrayList list_Summ = new System.Collections.ArrayList();
                    DataTable dt_Summ = data("SELECT id FROM Recruits");
                    DataGridViewComboBoxColumn Recruits_Summ = new DataGridViewComboBoxColumn();
                    Recruits_Summ.HeaderText = "Призывник(id)";

                    foreach (DataRow row in dt_Summ.Rows)
                    {
                        list_Summ.Add(row["id"].ToString());
                    }

                    Recruits_Summ.Items.AddRange(list_Summ.ToArray());
                    dataGridView1.Columns.Add(Recruits_Summ);
                    // Reader column 4 is Summons.Recruit, the field of the removed bound column;
                    // it is copied into drop-down cell 4 of the row with the same id.
                    MySqlCommand query_Summ = new MySqlCommand("SELECT * FROM Summons", db.GetConnection());
                    MySqlDataReader reader_Summ = query_Summ.ExecuteReader();

                    while (reader_Summ.Read())
                    {
                        int id_summ = reader_Summ.GetInt32(0);
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            if (int.Parse(row.Cells[0].Value.ToString()) == id_summ)
                            {
                                (row.Cells[4] as DataGridViewComboBoxCell).Value = reader_Summ[4].ToString();
                            }
                        }
                    }
                    db.CloseConnection();
                    break;
                // The office table supports only save: search and filters are turned off, and
                // button3_Click and comboBox3_SelectedIndexChanged have no case for it.
                case 4:
                    button1.Enabled = false;
                    button1.Enabled = false;
                    button3.Enabled = false;
                    button6.Enabled = true;
                    button7.Enabled = false;
                    comboBox3.Enabled = false;
                    dataGridView1.Columns[0].HeaderText = "Порядковый номер(id)";
                    dataGridView1.Columns[1].HeaderText = "Номер военкомата";
                    dataGridView1.Columns[2].HeaderText = "Название";
                    dataGridView1.Columns[3].HeaderText = "Номер телефона";
                    dataGridView1.Columns[4].HeaderText = "Адрес";
                    break;
                }
        }

        private void LoadData()
        {
        }

        private void DataEdit_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs when a table is chosen. Each case resets the filter controls, fills comboBox3 with
        /// the filters that table supports, and then loads and shapes the grid.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first removes the unbound drop-down columns RenameGrid added for the
            // previous table; otherwise they would remain beside the new table's generated columns
            // and shift the fixed indexes used later.
            dataGridView1.Columns.Clear();
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    // Only the recruit table has a text search, so this case turns on the
                    // criterion list and the text box and every other case turns them off.
                    comboBox2.Enabled = true;
                    textBox1.Enabled = true;
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    checkedListBox1.Items.Clear();
                    // This order is the comboBox3 index that comboBox3_SelectedIndexChanged and
                    // button3_Click switch on: 0 birth year, 1 place of study or work, 2 city, 3
                    // summons appearance date.
                    comboBox3.Items.Add("Год рождения");
                    comboBox3.Items.Add("Место обучения или работы");
                    comboBox3.Items.Add("Город проживания");
                    comboBox3.Items.Add("Дата явки по повестки");
                    string request_0 = "SELECT * FROM Recruits";
                    // The order matters: GetGrid binds and generates the columns, GridSize sizes
                    // them, and RenameGrid then reshapes them by index.
                    GetGrid(request_0);
                    GridSize();
                    RenameGrid();
                    break;
                case 1:
                    comboBox2.Enabled = false;
                    textBox1.Enabled = false;
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    checkedListBox1.Items.Clear();
                    // Relatives filters by index: 0 the recruit id (Recruit_id), 1 the degree of
                    // kinship (Degree).
                    comboBox3.Items.Add("По номеру личного дела");
                    comboBox3.Items.Add("Степень родства");
                    string request_1 = "SELECT * FROM Relatives";
                    GetGrid(request_1);
                    GridSize();
                    RenameGrid();
                    break;
                case 2:
                    comboBox2.Enabled = false;
                    textBox1.Enabled = false;
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    checkedListBox1.Items.Clear();
                    // Med_exam filters by index: 0 exam date, 1 doctor (LastNameInitials), 2
                    // diagnosis, 3 conclusion.
                    comboBox3.Items.Add("Дата медосмотра");
                    comboBox3.Items.Add("ФИО врача");
                    comboBox3.Items.Add("Диагноз");
                    comboBox3.Items.Add("Заключение");
                    string request_2 = "SELECT * FROM Med_exam";
                    GetGrid(request_2);
                    GridSize();
                    RenameGrid();
                    break;
                case 3:
                    comboBox2.Enabled = false;
                    textBox1.Enabled = false;
                    comboBox3.Text = "";
                    checkedListBox1.Items.Clear();
                    comboBox3.Items.Clear();
                    // Summons filters by index: 0 send date, 1 appearance date, 2 recruit (the
                    // Recruit column), 3 purpose.
                    comboBox3.Items.Add("Дата отправления");
                    comboBox3.Items.Add("Дата явки");
                    comboBox3.Items.Add("ФИО призывника");
                    comboBox3.Items.Add("Цель явки");
                    string request_3 = "SELECT * FROM Summons";
                    GetGrid(request_3);
                    GridSize();
                    RenameGrid();
                    break;
                // The office table gets no filters, so comboBox3 stays empty; RenameGrid also
                // turns it off.
                case 4:
                    comboBox2.Enabled = false;
                    textBox1.Enabled = false;
                    comboBox3.Items.Clear();
                    comboBox3.Text = "";
                    checkedListBox1.Items.Clear();
                    string request_4 = "SELECT * FROM military_office";
                    GetGrid(request_4);
                    GridSize();
                    RenameGrid();
                    break;
                // Reached when SelectedIndex is -1 after the selection is cleared; the grid has
                // just lost its columns and stays empty.
                default:
                    System.Windows.Forms.MessageBox.Show("Таблица не выбрана");
                    break;
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        switch (comboBox3.SelectedIndex)
                        {
                            case 0:
                                // Birth-year filter: each Date_of_born becomes its year, so a date
                                // in May 2001 adds "2001"; the search then looks for that text
                                // anywhere in the date with LIKE.
                                DateTime f = new DateTime();
                                checkedListBox1.Items.Clear();
                                
                                MySqlCommand query_rec_a = new MySqlCommand("SELECT Date_of_born FROM Recruits", db.GetConnection());
                                MySqlDataReader reader_rec_a = query_rec_a.ExecuteReader();

                                while (reader_rec_a.Read())
                                {

                                    f = Convert.ToDateTime(reader_rec_a[0]);

                                    // FindStringExact returns -1 when no item has that text, so
                                    // each year is added once however many recruits share it; the
                                    // comparison ignores letter case.
                                    int index = checkedListBox1.FindStringExact(f.Year.ToString());

                                    if (index == -1)
                                        checkedListBox1.Items.Add(f.Year.ToString());
                                }
                                db.CloseConnection();
                                break;
                            case 1:
                                // Place of study or work is listed as stored, one item per
                                // distinct value.
                                checkedListBox1.Items.Clear();
                                MySqlCommand query_rec_b = new MySqlCommand("SELECT Place_Study_Work FROM Recruits", db.GetConnection());
                                MySqlDataReader reader_rec_b = query_rec_b.ExecuteReader();
                                while (reader_rec_b.Read())
                                {

                                    // GetString throws on a NULL value. The outer catch then shows
                                    // the error and closes the reader, and the list holds only the
                                    // values read so far.
                                    int index = checkedListBox1.FindStringExact(reader_rec_b.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_rec_b.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                            case 2:
                                checkedListBox1.Items.Clear();
                                
                                // City filter: only the text before the first comma of
                                // Place_living is listed, so an address "A, B" adds "A" and an
                                // address with no comma is listed whole.
                                string adress;
                                MySqlCommand query_rec_c = new MySqlCommand("SELECT Place_living FROM Recruits", db.GetConnection());
                                MySqlDataReader reader_rec_c = query_rec_c.ExecuteReader();
                                while (reader_rec_c.Read())
                                {

                                    adress = reader_rec_c.GetString(0);
                                    // An address made only of commas splits into nothing, and
                                    // split[0] then throws; the catch at the end reports it and
                                    // keeps the items already added.
                                    string[] split = adress.Split(new Char[] { ','}, StringSplitOptions.RemoveEmptyEntries);
                                    int index_1 = checkedListBox1.FindStringExact(split[0]);

                                    if (index_1 == -1)
                                        checkedListBox1.Items.Add(split[0]);
                                }
                                db.CloseConnection();
                                break;
                            case 3:
                                DateTime date = new DateTime();
                                checkedListBox1.Items.Clear();
                                
                                // The appearance-date filter joins each recruit to the summons its
                                // date_appear_summons field points at, so only the dates of
                                // summons linked from a recruit are listed.
                                MySqlCommand query_sum = new MySqlCommand("SELECT Recruits.id, Summons.date_appear FROM Recruits, Summons WHERE Summons.id = Recruits.date_appear_summons", db.GetConnection());
                                MySqlDataReader reader_sum = query_sum.ExecuteReader();
                                
                                while (reader_sum.Read())
                                {

                                    date = Convert.ToDateTime(reader_sum[1]);

                                    // Dates are listed as yyyy-MM-dd, the text the search later
                                    // compares with Summons.date_appear.
                                    int index = checkedListBox1.FindStringExact(date.Date.ToString("yyyy-MM-dd"));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(date.Date.ToString("yyyy-MM-dd"));
                                }
                                db.CloseConnection();
                                break;
                        }
                        break;
                        
                    case 1:
                        switch (comboBox3.SelectedIndex)
                        {
                            // Recruit ids from Relatives, listed once each; the search compares
                            // them exactly with Relatives.Recruit_id.
                            case 0:
                                checkedListBox1.Items.Clear();
                                
                                MySqlCommand query_rel_a = new MySqlCommand("SELECT Recruit_id FROM Relatives", db.GetConnection());
                                MySqlDataReader reader_rel_a = query_rel_a.ExecuteReader();
                                while (reader_rel_a.Read())
                                {
                                    
                                    int index = checkedListBox1.FindStringExact(reader_rel_a.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_rel_a.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                            case 1:
                                checkedListBox1.Items.Clear();
                                // Kinship degrees as stored in Relatives, listed once each and
                                // compared exactly by the search.
                                MySqlCommand query_rel_b = new MySqlCommand("SELECT Degree FROM Relatives", db.GetConnection());
                                MySqlDataReader reader_rel_b = query_rel_b.ExecuteReader();
                                while (reader_rel_b.Read())
                                {

                                    int index = checkedListBox1.FindStringExact(reader_rel_b.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_rel_b.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                        }
                        break;
                    case 2:
                        switch (comboBox3.SelectedIndex)
                        {
                            case 0:
                                // Exam dates are listed as yyyy-MM-dd and compared with
                                // Date_medexam by the search.
                                DateTime date = new DateTime();
                                checkedListBox1.Items.Clear();
                                MySqlCommand query_med_a = new MySqlCommand("SELECT Date_medexam FROM Med_exam", db.GetConnection());
                                MySqlDataReader reader_med_a = query_med_a.ExecuteReader();
                                while (reader_med_a.Read())
                                {
                                    
                                    date = Convert.ToDateTime(reader_med_a[0]);

                                    // The check formats date.Date and the add formats date, but
                                    // with this pattern both give the same text, so duplicates are
                                    // still caught.
                                    int index = checkedListBox1.FindStringExact(date.Date.ToString("yyyy-MM-dd"));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(date.ToString("yyyy-MM-dd"));
                                }
                                db.CloseConnection();
                                break;
                            case 1:
                                checkedListBox1.Items.Clear();
                                // Doctor names from LastNameInitials, listed once each and matched
                                // exactly by the search.
                                MySqlCommand query_med_b = new MySqlCommand("SELECT LastNameInitials FROM Med_exam", db.GetConnection());
                                MySqlDataReader reader_med_b = query_med_b.ExecuteReader();
                                while (reader_med_b.Read())
                                {
                                    
                                    int index = checkedListBox1.FindStringExact(reader_med_b.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_med_b.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                            case 2:
                                checkedListBox1.Items.Clear();
                                // Diagnoses and, in the next case, conclusions are listed once
                                // each and matched exactly by the search.
                                MySqlCommand query_med_c = new MySqlCommand("SELECT Diagnosis FROM Med_exam", db.GetConnection());
                                MySqlDataReader reader_med_c = query_med_c.ExecuteReader();
                                while (reader_med_c.Read())
                                {

                                    int index = checkedListBox1.FindStringExact(reader_med_c.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_med_c.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                            case 3:
                                checkedListBox1.Items.Clear();
                                MySqlCommand query_med_d = new MySqlCommand("SELECT Conclusion FROM Med_exam", db.GetConnection());
                                MySqlDataReader reader_med_d = query_med_d.ExecuteReader();
                                while (reader_med_d.Read())
                                {

                                    int index = checkedListBox1.FindStringExact(reader_med_d.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_med_d.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                        }
                        break;
                    case 3:
                        switch (comboBox3.SelectedIndex)
                        {
                            case 0:
                                // Send dates of all summons as yyyy-MM-dd, compared exactly with
                                // Summons.date_send by the search.
                                DateTime date = new DateTime();
                                checkedListBox1.Items.Clear();
                                MySqlCommand query_date_a = new MySqlCommand("SELECT date_send FROM Summons", db.GetConnection());
                                MySqlDataReader reader_date_a = query_date_a.ExecuteReader();
                                while (reader_date_a.Read())
                                {

                                    date = Convert.ToDateTime(reader_date_a[0]);

                                    int index = checkedListBox1.FindStringExact(date.ToString("yyyy-MM-dd"));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(date.ToString("yyyy-MM-dd"));
                                }
                                db.CloseConnection();
                                break;
                            case 1:
                                // Appearance dates of all summons, unlike the recruit filter,
                                // which lists only dates of summons linked from a recruit.
                                DateTime date1 = new DateTime();
                                checkedListBox1.Items.Clear();
                                MySqlCommand query_date_b = new MySqlCommand("SELECT date_appear FROM Summons", db.GetConnection());
                                MySqlDataReader reader_date_b = query_date_b.ExecuteReader();
                                while (reader_date_b.Read())
                                {

                                    date1 = Convert.ToDateTime(reader_date_b[0]);

                                    int index = checkedListBox1.FindStringExact(date1.ToString("yyyy-MM-dd"));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(date1.ToString("yyyy-MM-dd"));
                                }
                                db.CloseConnection();
                                break;
                            case 2:
                                checkedListBox1.Items.Clear();
                                // Values of Summons.Recruit, the recruit each summons belongs to.
                                MySqlCommand query_date_c = new MySqlCommand("SELECT Recruit FROM Summons", db.GetConnection());
                                MySqlDataReader reader_date_c = query_date_c.ExecuteReader();
                                while (reader_date_c.Read())
                                {

                                    int index = checkedListBox1.FindStringExact(reader_date_c.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_date_c.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                            case 3:
                                checkedListBox1.Items.Clear();
                                // Summons purposes, listed once each and compared exactly by the
                                // search.
                                MySqlCommand query_date_d = new MySqlCommand("SELECT purpose FROM Summons", db.GetConnection());
                                MySqlDataReader reader_date_d = query_date_d.ExecuteReader();
                                while (reader_date_d.Read())
                                {

                                    int index = checkedListBox1.FindStringExact(reader_date_d.GetString(0));

                                    if (index == -1)
                                        checkedListBox1.Items.Add(reader_date_d.GetString(0));
                                }
                                db.CloseConnection();
                                break;
                        }
                        break;
                }
            }
            catch(Exception ex){
                // Any failure, such as a NULL value or a date Convert.ToDateTime cannot read,
                // stops the fill partway; the list keeps the items already added.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The CloseConnection inside the case was skipped when the exception was raised,
                // so the connection is closed here instead.
                db.CloseConnection();
            }
            
        }

        /// <summary>
        /// Search button. For the recruit table it combines the text search picked in comboBox2
        /// with the ticked filter values; for Relatives, Med_exam and Summons it searches by ticked
        /// filter values alone. Each path builds a parameterised SELECT, binds the result the same
        /// way GetGrid does, and calls RenameGrid to reshape the columns.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // The columns are cleared before a new result is bound, for the same reason as when a
            // table is chosen; a path that ends without binding leaves the grid with no columns.
            dataGridView1.Columns.Clear();
            try
            {
                // The outer try catches what the inner IndexOutOfRangeException handlers do not,
                // such as a missing parameter or a database error.
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        // The text counts as entered only when it is neither empty nor one of the
                        // grey hints comboBox2_SelectedIndexChanged writes, so a hint is never
                        // searched for.
                        if (textBox1.Text != "" && textBox1.Text != "Номер личного дела" && textBox1.Text != "Имя Фамилия Отчество" && textBox1.Text != "7xxxxxxxx" && textBox1.Text != "xxxxxx")
                        {
                            // A non-empty filter name means the ticked values are joined to the
                            // text search with AND; otherwise the text search runs alone in the
                            // else branch below.
                            if (comboBox3.Text != "")
                            {
                                // With no criterion chosen in comboBox2 none of these cases runs
                                // and the grid stays without columns.
                                switch (comboBox2.SelectedIndex)
                                {
                                    case 0:
                                        switch (comboBox3.SelectedIndex)
                                        {
                                            case 0:
                                                try
                                                {
                                                    // Collects the ticked values in list order; their
                                                    // positions become the @p indexes used in the query
                                                    // text.
                                                    List<string> app_arr = new List<String>();
                                                    // Name search starts from an exact match on all
                                                    // three name parts; each ticked birth year then adds
                                                    // another AND term, so a row must contain every
                                                    // ticked year. With nothing ticked the name match
                                                    // runs alone.
                                                    String order = "SELECT * FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        // The command is built after the loop, so each
                                                        // checked value is one of its parameters.
                                                        order += " AND Date_of_born LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_0_a = new MySqlCommand(order, db.GetConnection());
                                                    // The ticked values are added as @p0, @p1 and so on,
                                                    // matching the placeholders the loop wrote into the
                                                    // query text.
                                                    AddParameters(query_0_a, app_arr.ToArray());

                                                    string buffer = textBox1.Text;
                                                    // Text with no space adds no name parameters, so
                                                    // Fill fails on the unset @Name and the outer catch
                                                    // shows the driver's message.
                                                    if (buffer.Contains(' '))
                                                    {
                                                        try
                                                        {
                                                            // The first word is the surname, the second the name
                                                            // and the third the patronymic: "A B C" gives
                                                            // Surname A, Name B, Patronymic C. Repeated spaces
                                                            // are dropped by RemoveEmptyEntries and words after
                                                            // the third are ignored.
                                                            string[] split = buffer.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                            query_0_a.Parameters.AddWithValue("@Name", split[1]);
                                                            query_0_a.Parameters.AddWithValue("@Surname", split[0]);
                                                            query_0_a.Parameters.AddWithValue("@Patronymic", split[2]);
                                                        }
                                                        catch (IndexOutOfRangeException)
                                                        {
                                                            // With only two words, @Surname and @Name are
                                                            // already added when split[2] throws; after this
                                                            // message the query still runs and fails for lack of
                                                            // @Patronymic.
                                                            MessageBox.Show("Неверный формат ФИО");
                                                        }
                                                    }

                                                    MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0_a);
                                                    DataSet ds = new DataSet();

                                                    datatbl_1.Fill(ds);
                                                    BindingSource bs = new BindingSource();
                                                    bs.DataSource = ds.Tables[0];
                                                    // The result is bound through a new BindingSource,
                                                    // the same way GetGrid binds a full load, so the
                                                    // grid regenerates its columns from the result.
                                                    dataGridView1.DataSource = bs;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    // RenameGrid reshapes the new columns for the
                                                    // recruit table as after a full load, including the
                                                    // second reader pass that fills the drop-downs.
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 1:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        // Place of study or work is matched with LIKE, so a
                                                        // ticked value matches any field that contains it.
                                                        order += " AND Place_Study_Work LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_0_b = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_0_b, app_arr.ToArray());

                                                    string buffer_1 = textBox1.Text;
                                                    if (buffer_1.Contains(' '))
                                                    {
                                                        try
                                                        {
                                                            string[] split = buffer_1.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                            query_0_b.Parameters.AddWithValue("@Name", split[1]);
                                                            query_0_b.Parameters.AddWithValue("@Surname", split[0]);
                                                            query_0_b.Parameters.AddWithValue("@Patronymic", split[2]);
                                                        }
                                                        catch (IndexOutOfRangeException)
                                                        {
                                                            MessageBox.Show("Неверный формат ФИО");
                                                        }
                                                    }

                                                    MySqlDataAdapter datatbl_2 = new MySqlDataAdapter(query_0_b);
                                                    DataSet ds_1 = new DataSet();

                                                    datatbl_2.Fill(ds_1);
                                                    BindingSource bs_1 = new BindingSource();
                                                    bs_1.DataSource = ds_1.Tables[0];
                                                    dataGridView1.DataSource = bs_1;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 2:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        // The ticked city, taken from before the first
                                                        // comma, is matched anywhere in Place_living.
                                                        order += " AND Place_living LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_0_c = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_0_c, app_arr.ToArray());

                                                    string buffer_2 = textBox1.Text;
                                                    if (buffer_2.Contains(' '))
                                                    {
                                                        try
                                                        {
                                                            string[] split = buffer_2.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                            query_0_c.Parameters.AddWithValue("@Name", split[1]);
                                                            query_0_c.Parameters.AddWithValue("@Surname", split[0]);
                                                            query_0_c.Parameters.AddWithValue("@Patronymic", split[2]);
                                                        }
                                                        catch (IndexOutOfRangeException)
                                                        {
                                                            MessageBox.Show("Неверный формат ФИО");
                                                        }
                                                    }

                                                    MySqlDataAdapter datatbl_3 = new MySqlDataAdapter(query_0_c);
                                                    DataSet ds_2 = new DataSet();

                                                    datatbl_3.Fill(ds_2);
                                                    BindingSource bs_2 = new BindingSource();
                                                    bs_2.DataSource = ds_2.Tables[0];
                                                    dataGridView1.DataSource = bs_2;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 3:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    // Columns are qualified with the table name because
                                                    // the filter term adds a subquery on Summons.
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Name = @Name AND Recruits.Surname = @Surname AND Recruits.Patronymic = @Patronymic";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        // A recruit passes when its Summon field points at a
                                                        // summons whose date_appear equals the ticked
                                                        // yyyy-MM-dd text.
                                                        order += " AND Recruits.Summon IN (SELECT Summons.id FROM Summons WHERE Summons.date_appear = @p" + k + ")";
                                                    }
                                                    MySqlCommand query_0_d = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_0_d, app_arr.ToArray());

                                                    string buffer_3 = textBox1.Text;
                                                    if (buffer_3.Contains(' '))
                                                    {
                                                        try
                                                        {
                                                            string[] split = buffer_3.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                            query_0_d.Parameters.AddWithValue("@Name", split[1]);
                                                            query_0_d.Parameters.AddWithValue("@Surname", split[0]);
                                                            query_0_d.Parameters.AddWithValue("@Patronymic", split[2]);
                                                        }
                                                        catch (IndexOutOfRangeException)
                                                        {
                                                            MessageBox.Show("Неверный формат ФИО");
                                                        }
                                                    }

                                                    MySqlDataAdapter datatbl_4 = new MySqlDataAdapter(query_0_d);
                                                    DataSet ds_3 = new DataSet();

                                                    datatbl_4.Fill(ds_3);
                                                    BindingSource bs_3 = new BindingSource();
                                                    bs_3.DataSource = ds_3.Tables[0];
                                                    dataGridView1.DataSource = bs_3;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                        }
                                        break;
                                    // Phone criterion: the four cases below add the same filter
                                    // terms as the name cases, with the phone match in place of
                                    // the name match.
                                    case 1:
                                        switch (comboBox3.SelectedIndex)
                                        {
                                            case 0:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    // Phone search: an exact match on the typed digits,
                                                    // combined with AND with each ticked birth year.
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Phone_number = @Phone_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Date_of_born LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_1_a = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_1_a, app_arr.ToArray());
                                                    // The phone text is the one the key filter limits to
                                                    // digits and the length check to 11 characters.
                                                    query_1_a.Parameters.AddWithValue("@Phone_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_5 = new MySqlDataAdapter(query_1_a);
                                                    DataSet ds_4 = new DataSet();

                                                    datatbl_5.Fill(ds_4);
                                                    BindingSource bs_4 = new BindingSource();
                                                    bs_4.DataSource = ds_4.Tables[0];
                                                    dataGridView1.DataSource = bs_4;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 1:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Phone_number = @Phone_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Place_Study_Work LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_1_b = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_1_b, app_arr.ToArray());
                                                    query_1_b.Parameters.AddWithValue("@Phone_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_6 = new MySqlDataAdapter(query_1_b);
                                                    DataSet ds_5 = new DataSet();

                                                    datatbl_6.Fill(ds_5);
                                                    BindingSource bs_5 = new BindingSource();
                                                    bs_5.DataSource = ds_5.Tables[0];
                                                    dataGridView1.DataSource = bs_5;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 2:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Phone_number = @Phone_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Place_living LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_1_c = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_1_c, app_arr.ToArray());
                                                    query_1_c.Parameters.AddWithValue("@Phone_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_7 = new MySqlDataAdapter(query_1_c);
                                                    DataSet ds_6 = new DataSet();

                                                    datatbl_7.Fill(ds_6);
                                                    BindingSource bs_6 = new BindingSource();
                                                    bs_6.DataSource = ds_6.Tables[0];
                                                    dataGridView1.DataSource = bs_6;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 3:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Phone_number = @Phone_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Recruits.Summon IN (SELECT Summons.id FROM Summons WHERE Summons.date_appear = @p" + k + ")";
                                                    }
                                                    MySqlCommand query_1_d = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_1_d, app_arr.ToArray());
                                                    query_1_d.Parameters.AddWithValue("@Phone_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_8 = new MySqlDataAdapter(query_1_d);
                                                    DataSet ds_7 = new DataSet();

                                                    datatbl_8.Fill(ds_7);
                                                    BindingSource bs_7 = new BindingSource();
                                                    bs_7.DataSource = ds_7.Tables[0];
                                                    dataGridView1.DataSource = bs_7;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                        }
                                        break;
                                    // Passport criterion: the same four filter terms again, with a
                                    // passport match in front.
                                    case 2:
                                        switch (comboBox3.SelectedIndex)
                                        {
                                            case 0:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    // Passport search: an exact match on the typed
                                                    // number, which the text box limits to 6 digits.
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Passport_number = @Passport_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Date_of_born LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_2_a = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_2_a, app_arr.ToArray());
                                                    query_2_a.Parameters.AddWithValue("@Passport_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_9 = new MySqlDataAdapter(query_2_a);
                                                    DataSet ds_8 = new DataSet();

                                                    datatbl_9.Fill(ds_8);
                                                    BindingSource bs_8 = new BindingSource();
                                                    bs_8.DataSource = ds_8.Tables[0];
                                                    dataGridView1.DataSource = bs_8;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 1:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Passport_number = @Passport_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Place_Study_Work LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_2_b = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_2_b, app_arr.ToArray());
                                                    query_2_b.Parameters.AddWithValue("@Passport_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_10 = new MySqlDataAdapter(query_2_b);
                                                    DataSet ds_9 = new DataSet();

                                                    datatbl_10.Fill(ds_9);
                                                    BindingSource bs_9 = new BindingSource();
                                                    bs_9.DataSource = ds_9.Tables[0];
                                                    dataGridView1.DataSource = bs_9;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 2:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Passport_number = @Passport_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Place_living LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_2_c = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_2_c, app_arr.ToArray());
                                                    query_2_c.Parameters.AddWithValue("@Passport_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_11 = new MySqlDataAdapter(query_2_c);
                                                    DataSet ds_10 = new DataSet();

                                                    datatbl_11.Fill(ds_10);
                                                    BindingSource bs_10 = new BindingSource();
                                                    bs_10.DataSource = ds_10.Tables[0];
                                                    dataGridView1.DataSource = bs_10;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 3:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.Passport_number = @Passport_number";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Recruits.Summon IN (SELECT Summons.id FROM Summons WHERE Summons.date_appear = @p" + k + ")";
                                                    }
                                                    MySqlCommand query_2_d = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_2_d, app_arr.ToArray());
                                                    query_2_d.Parameters.AddWithValue("@Passport_number", textBox1.Text);
                                                    MySqlDataAdapter datatbl_12 = new MySqlDataAdapter(query_2_d);
                                                    DataSet ds_11 = new DataSet();

                                                    datatbl_12.Fill(ds_11);
                                                    BindingSource bs_11 = new BindingSource();
                                                    bs_11.DataSource = ds_11.Tables[0];
                                                    dataGridView1.DataSource = bs_11;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                        }
                                        break;
                                    // Id criterion: the same four filter terms, combined with a
                                    // match on the record id.
                                    case 3:
                                        switch (comboBox3.SelectedIndex)
                                        {
                                            case 0:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    // Id search: the typed id is matched exactly and
                                                    // then narrowed by the ticked values.
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.id = @id";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Date_of_born LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_3_a = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_3_a, app_arr.ToArray());
                                                    // The id is passed as text; MySQL converts it when
                                                    // comparing it with the id column.
                                                    query_3_a.Parameters.AddWithValue("@id", textBox1.Text);
                                                    MySqlDataAdapter datatbl_13 = new MySqlDataAdapter(query_3_a);
                                                    DataSet ds_12 = new DataSet();

                                                    datatbl_13.Fill(ds_12);
                                                    BindingSource bs_12 = new BindingSource();
                                                    bs_12.DataSource = ds_12.Tables[0];
                                                    dataGridView1.DataSource = bs_12;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 1:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.id = @id";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Place_Study_Work LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_3_b = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_3_b, app_arr.ToArray());
                                                    query_3_b.Parameters.AddWithValue("@id", textBox1.Text);
                                                    MySqlDataAdapter datatbl_14 = new MySqlDataAdapter(query_3_b);
                                                    DataSet ds_13 = new DataSet();

                                                    datatbl_14.Fill(ds_13);
                                                    BindingSource bs_13 = new BindingSource();
                                                    bs_13.DataSource = ds_13.Tables[0];
                                                    dataGridView1.DataSource = bs_13;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                            case 2:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.id = @id";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Place_living LIKE CONCAT('%',@p" + k + ",'%')";
                                                    }
                                                    MySqlCommand query_3_c = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_3_c, app_arr.ToArray());
                                                    query_3_c.Parameters.AddWithValue("@id", textBox1.Text);
                                                    MySqlDataAdapter datatbl_15 = new MySqlDataAdapter(query_3_c);
                                                    DataSet ds_14 = new DataSet();

                                                    datatbl_15.Fill(ds_14);
                                                    BindingSource bs_14 = new BindingSource();
                                                    bs_14.DataSource = ds_14.Tables[0];
                                                    dataGridView1.DataSource = bs_14;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                                
                                            case 3:
                                                try
                                                {
                                                    List<string> app_arr = new List<String>();
                                                    String order = "SELECT * FROM Recruits WHERE Recruits.id = @id";
                                                    for (int k = 0; k < checkedListBox1.CheckedItems.Count; k++)
                                                    {
                                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                        order += " AND Recruits.Summon IN (SELECT Summons.id FROM Summons WHERE Summons.date_appear = @p" + k + ")";
                                                    }
                                                    MySqlCommand query_3_d = new MySqlCommand(order, db.GetConnection());
                                                    AddParameters(query_3_d, app_arr.ToArray());
                                                    query_3_d.Parameters.AddWithValue("@id", textBox1.Text);
                                                    MySqlDataAdapter datatbl_16 = new MySqlDataAdapter(query_3_d);
                                                    DataSet ds_15 = new DataSet();

                                                    datatbl_16.Fill(ds_15);
                                                    BindingSource bs_15 = new BindingSource();
                                                    bs_15.DataSource = ds_15.Tables[0];
                                                    dataGridView1.DataSource = bs_15;
                                                    db.CloseConnection();
                                                    GridSize();
                                                    RenameGrid();
                                                    break;
                                                }
                                                catch (IndexOutOfRangeException)
                                                {
                                                    MessageBox.Show("Задан пустой запрос");
                                                    break;
                                                }
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // No filter chosen: a single search by the criterion in comboBox2,
                                // with no extra terms.
                                switch (comboBox2.SelectedIndex)
                                {
                                    case 0:
                                        MySqlCommand query_0_a = new MySqlCommand("SELECT * FROM Recruits WHERE Name = @Name AND Surname = @Surname AND Patronymic = @Patronymic", db.GetConnection());
                                        string buffer = textBox1.Text;
                                        // Unlike the filtered path, the query here runs only when
                                        // the text has a space; a single word leaves the grid
                                        // without columns and shows nothing.
                                        if (buffer.Contains(' '))
                                        {
                                            try
                                            {
                                                string[] split = buffer.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                                query_0_a.Parameters.AddWithValue("@Name", split[1]);
                                                query_0_a.Parameters.AddWithValue("@Surname", split[0]);
                                                query_0_a.Parameters.AddWithValue("@Patronymic", split[2]);
                                            }
                                            catch (IndexOutOfRangeException)
                                            {
                                                MessageBox.Show("Неверный формат ФИО");
                                            }

                                            MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0_a);
                                            DataSet ds = new DataSet();

                                            datatbl_1.Fill(ds);
                                            BindingSource bs = new BindingSource();
                                            bs.DataSource = ds.Tables[0];
                                            dataGridView1.DataSource = bs;
                                            db.CloseConnection();
                                            GridSize();
                                            RenameGrid();
                                        }
                                        break;
                                    case 1:
                                        // The phone, passport and id searches below run directly
                                        // on the entered text, with no extra terms.
                                        MySqlCommand query_1_a = new MySqlCommand("SELECT * FROM Recruits WHERE Phone_number = @Phone_number", db.GetConnection());
                                        query_1_a.Parameters.AddWithValue("@Phone_number", textBox1.Text);
                                        MySqlDataAdapter datatbl_2 = new MySqlDataAdapter(query_1_a);
                                        DataSet ds_1 = new DataSet();

                                        datatbl_2.Fill(ds_1);
                                        BindingSource bs_1 = new BindingSource();
                                        bs_1.DataSource = ds_1.Tables[0];
                                        dataGridView1.DataSource = bs_1;
                                        db.CloseConnection();
                                        GridSize();
                                        RenameGrid();
                                        break;
                                    case 2:
                                        MySqlCommand query_2_a = new MySqlCommand("SELECT * FROM Recruits WHERE Passport_number = @Passport_number", db.GetConnection());
                                        query_2_a.Parameters.AddWithValue("@Passport_number", textBox1.Text);
                                        MySqlDataAdapter datatbl_3 = new MySqlDataAdapter(query_2_a);
                                        DataSet ds_2 = new DataSet();

                                        datatbl_3.Fill(ds_2);
                                        BindingSource bs_2 = new BindingSource();
                                        bs_2.DataSource = ds_2.Tables[0];
                                        dataGridView1.DataSource = bs_2;
                                        db.CloseConnection();
                                        GridSize();
                                        RenameGrid();
                                        break;
                                    case 3:
                                        MySqlCommand query_3_a = new MySqlCommand("SELECT * FROM Recruits WHERE id = @id", db.GetConnection());
                                        query_3_a.Parameters.AddWithValue("@id", textBox1.Text);
                                        MySqlDataAdapter datatbl_4 = new MySqlDataAdapter(query_3_a);
                                        DataSet ds_3 = new DataSet();

                                        datatbl_4.Fill(ds_3);
                                        BindingSource bs_3 = new BindingSource();
                                        bs_3.DataSource = ds_3.Tables[0];
                                        dataGridView1.DataSource = bs_3;
                                        db.CloseConnection();
                                        GridSize();
                                        RenameGrid();
                                        break;
                                }
                            }
                        }
                        else if (textBox1.Text == "" || textBox1.Text == "Номер личного дела" || textBox1.Text == "Имя Фамилия Отчество" || textBox1.Text == "7xxxxxxxx" || textBox1.Text == "xxxxxx")
                        {
                            // Filter-only search: the text box is empty or shows a hint, so only
                            // the ticked values of the chosen filter are used, joined with OR.
                            if (comboBox3.Text != "")
                            {
                                switch (comboBox3.SelectedIndex)
                                {
                                    case 0:
                                        try
                                        {
                                            List<string> app_arr = new List<String>();
                                            // The first ticked value becomes @p0 and seeds the
                                            // WHERE clause, so this line needs at least one ticked
                                            // item; each further one adds an OR term, so with 2001
                                            // and 2003 ticked the query matches either year.
                                            app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                            String order = "SELECT * FROM Recruits WHERE Date_of_born LIKE CONCAT('%',@p0,'%')";
                                            for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                            {
                                                app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                order += " OR Date_of_born LIKE CONCAT('%',@p" + k + ",'%')";
                                            }
                                            MySqlCommand query_0_a = new MySqlCommand(order, db.GetConnection());
                                            AddParameters(query_0_a, app_arr.ToArray());
                                            MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0_a);
                                            DataSet ds = new DataSet();

                                            datatbl_1.Fill(ds);
                                            BindingSource bs = new BindingSource();
                                            bs.DataSource = ds.Tables[0];
                                            dataGridView1.DataSource = bs;
                                            db.CloseConnection();
                                            GridSize();
                                            RenameGrid();
                                            break;
                                        }
                                        catch (IndexOutOfRangeException)
                                        {
                                            MessageBox.Show("Задан пустой запрос");
                                            break;
                                        }
                                    case 1:
                                        try
                                        {
                                            List<string> app_arr = new List<String>();
                                            app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                            // In this path place of study or work is compared
                                            // exactly, whereas the combined path above matches it
                                            // with LIKE.
                                            String order = "SELECT * FROM Recruits WHERE Place_Study_Work = @p0";
                                            for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                            {
                                                app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                order += " OR Place_Study_Work = @p" + k;
                                            }
                                            MySqlCommand query_1_a = new MySqlCommand(order, db.GetConnection());
                                            AddParameters(query_1_a, app_arr.ToArray());
                                            MySqlDataAdapter datatbl_2 = new MySqlDataAdapter(query_1_a);
                                            DataSet ds_1 = new DataSet();

                                            datatbl_2.Fill(ds_1);
                                            BindingSource bs_1 = new BindingSource();
                                            bs_1.DataSource = ds_1.Tables[0];
                                            dataGridView1.DataSource = bs_1;
                                            db.CloseConnection();
                                            GridSize();
                                            RenameGrid();
                                            break;
                                        }
                                        catch (IndexOutOfRangeException)
                                        {
                                            MessageBox.Show("Задан пустой запрос");
                                            break;
                                        }
                                    case 2:
                                        try
                                        {
                                            List<string> app_arr = new List<String>();
                                            app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                            // The ticked cities are each matched anywhere in
                                            // Place_living; a recruit matches if any of them
                                            // appears.
                                            String order = "SELECT * FROM Recruits WHERE Place_living LIKE CONCAT('%',@p0,'%')";
                                            for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                            {
                                                app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                order += " OR Place_living LIKE CONCAT('%',@p" + k + ",'%')";
                                            }
                                            MySqlCommand query_2_a = new MySqlCommand(order, db.GetConnection());
                                            AddParameters(query_2_a, app_arr.ToArray());
                                            MySqlDataAdapter datatbl_3 = new MySqlDataAdapter(query_2_a);
                                            DataSet ds_2 = new DataSet();

                                            datatbl_3.Fill(ds_2);
                                            BindingSource bs_2 = new BindingSource();
                                            bs_2.DataSource = ds_2.Tables[0];
                                            dataGridView1.DataSource = bs_2;
                                            db.CloseConnection();
                                            GridSize();
                                            RenameGrid();
                                            break;
                                        }
                                        catch (IndexOutOfRangeException)
                                        {
                                            MessageBox.Show("Задан пустой запрос");
                                            break;
                                        }
                                    case 3:
                                        try
                                        {
                                            List<string> app_arr = new List<String>();
                                            app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                            // Each ticked appearance date adds its own IN
                                            // subquery, so a recruit matches if its Summon points
                                            // at a summons on any ticked date.
                                            String order = "SELECT * FROM Recruits WHERE Recruits.Summon IN (SELECT Summons.id FROM Summons WHERE Summons.date_appear = @p0)";
                                            for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                            {
                                                app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                                order += " OR Recruits.Summon IN (SELECT Summons.id FROM Summons WHERE Summons.date_appear = @p" + k + ")";
                                            }
                                            MySqlCommand query_3_a = new MySqlCommand(order, db.GetConnection());
                                            AddParameters(query_3_a, app_arr.ToArray());
                                            MySqlDataAdapter datatbl_4 = new MySqlDataAdapter(query_3_a);
                                            DataSet ds_3 = new DataSet();

                                            datatbl_4.Fill(ds_3);
                                            BindingSource bs_3 = new BindingSource();
                                            bs_3.DataSource = ds_3.Tables[0];
                                            dataGridView1.DataSource = bs_3;
                                            db.CloseConnection();
                                            GridSize();
                                            RenameGrid();
                                            break;
                                        }
                                        catch (IndexOutOfRangeException)
                                        {
                                            MessageBox.Show("Задан пустой запрос");
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Reached with neither search text nor a filter name.
                                MessageBox.Show("Параметры поиска или фильтрации не заданы");
                            }
                        }
                        break;
                    // Relatives, Med_exam and Summons have filter searches only, so the text box
                    // is ignored and the chosen filter's ticked values are joined with OR.
                    case 1:
                        switch (comboBox3.SelectedIndex)
                        {
                            case 0:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // Relatives are found by the ticked recruit ids, compared
                                    // exactly with Recruit_id.
                                    String order = "SELECT * FROM Relatives WHERE Relatives.Recruit_id = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Relatives.Recruit_id = @p" + k;
                                    }
                                    MySqlCommand query_0 = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0);
                                    DataSet ds = new DataSet();

                                    datatbl_1.Fill(ds);
                                    BindingSource bs = new BindingSource();
                                    bs.DataSource = ds.Tables[0];
                                    dataGridView1.DataSource = bs;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 1:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // Relatives whose Degree equals any ticked degree.
                                    String order = "SELECT * FROM Relatives WHERE Relatives.Degree = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Relatives.Degree = @p" + k;
                                    }
                                    MySqlCommand query_0 = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0);
                                    DataSet ds = new DataSet();

                                    datatbl_1.Fill(ds);
                                    BindingSource bs = new BindingSource();
                                    bs.DataSource = ds.Tables[0];
                                    dataGridView1.DataSource = bs;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                        }
                        break;
                    // Med_exam searches compare each ticked value exactly with the chosen column.
                    case 2:
                        switch (comboBox3.SelectedIndex)
                        {
                            case 0:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // The ticked dates are yyyy-MM-dd text from the filter list
                                    // and are compared exactly with Date_medexam.
                                    String order = "SELECT * FROM Med_exam WHERE Med_exam.Date_medexam = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Med_exam.Date_medexam = @p" + k;
                                    }
                                    MySqlCommand query_0_a = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_a, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0_a);
                                    DataSet ds = new DataSet();

                                    datatbl_1.Fill(ds);
                                    BindingSource bs = new BindingSource();
                                    bs.DataSource = ds.Tables[0];
                                    dataGridView1.DataSource = bs;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 1:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // Records whose doctor equals any ticked name.
                                    String order = "SELECT * FROM Med_exam WHERE Med_exam.LastNameInitials = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Med_exam.LastNameInitials = @p" + k;
                                    }
                                    MySqlCommand query_0_b = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_b, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_2 = new MySqlDataAdapter(query_0_b);
                                    DataSet ds_1 = new DataSet();

                                    datatbl_2.Fill(ds_1);
                                    BindingSource bs_1 = new BindingSource();
                                    bs_1.DataSource = ds_1.Tables[0];
                                    dataGridView1.DataSource = bs_1;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 2:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    String order = "SELECT * FROM Med_exam WHERE Med_exam.Diagnosis = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Med_exam.Diagnosis = @p" + k;
                                    }
                                    MySqlCommand query_0_c = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_c, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_3 = new MySqlDataAdapter(query_0_c);
                                    DataSet ds_2 = new DataSet();

                                    datatbl_3.Fill(ds_2);
                                    BindingSource bs_2 = new BindingSource();
                                    bs_2.DataSource = ds_2.Tables[0];
                                    dataGridView1.DataSource = bs_2;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 3:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    String order = "SELECT * FROM Med_exam WHERE Med_exam.Conclusion = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Med_exam.Conclusion = @p" + k;
                                    }
                                    MySqlCommand query_0_d = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_d, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_4 = new MySqlDataAdapter(query_0_d);
                                    DataSet ds_3 = new DataSet();

                                    datatbl_4.Fill(ds_3);
                                    BindingSource bs_3 = new BindingSource();
                                    bs_3.DataSource = ds_3.Tables[0];
                                    dataGridView1.DataSource = bs_3;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                        }
                        break;
                    // Summons searches also compare exactly; the date filters use the yyyy-MM-dd
                    // text from the filter list.
                    case 3:
                        switch (comboBox3.SelectedIndex)
                        {
                            case 0:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // Summons sent on any of the ticked dates.
                                    String order = "SELECT * FROM Summons WHERE Summons.date_send = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Summons.date_send = @p" + k;
                                    }
                                    MySqlCommand query_0_a = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_a, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_1 = new MySqlDataAdapter(query_0_a);
                                    DataSet ds = new DataSet();

                                    datatbl_1.Fill(ds);
                                    BindingSource bs = new BindingSource();
                                    bs.DataSource = ds.Tables[0];
                                    dataGridView1.DataSource = bs;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 1:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // Summons with an appearance date equal to any ticked date.
                                    String order = "SELECT * FROM Summons WHERE Summons.date_appear = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Summons.date_appear = @p" + k;
                                    }
                                    MySqlCommand query_0_b = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_b, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_2 = new MySqlDataAdapter(query_0_b);
                                    DataSet ds_1 = new DataSet();

                                    datatbl_2.Fill(ds_1);
                                    BindingSource bs_1 = new BindingSource();
                                    bs_1.DataSource = ds_1.Tables[0];
                                    dataGridView1.DataSource = bs_1;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException){
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 2:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // The ticked values are recruit ids from Summons.Recruit.
                                    String order = "SELECT * FROM Summons WHERE Summons.Recruit = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Summons.Recruit = @p" + k;
                                    }
                                    MySqlCommand query_0_c = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_c, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_3 = new MySqlDataAdapter(query_0_c);
                                    DataSet ds_2 = new DataSet();

                                    datatbl_3.Fill(ds_2);
                                    BindingSource bs_2 = new BindingSource();
                                    bs_2.DataSource = ds_2.Tables[0];
                                    dataGridView1.DataSource = bs_2;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                            case 3:
                                try
                                {
                                    List<string> app_arr = new List<String>();
                                    app_arr.Add(checkedListBox1.CheckedItems[0].ToString());
                                    // Summons whose purpose equals any ticked value.
                                    String order = "SELECT * FROM Summons WHERE Summons.purpose = @p0";
                                    for (int k = 1; k < checkedListBox1.CheckedItems.Count; k++)
                                    {
                                        app_arr.Add(checkedListBox1.CheckedItems[k].ToString());
                                        order += " OR Summons.purpose = @p" + k;
                                    }
                                    MySqlCommand query_0_d = new MySqlCommand(order, db.GetConnection());
                                    AddParameters(query_0_d, app_arr.ToArray());
                                    MySqlDataAdapter datatbl_4 = new MySqlDataAdapter(query_0_d);
                                    DataSet ds_3 = new DataSet();

                                    datatbl_4.Fill(ds_3);
                                    BindingSource bs_3 = new BindingSource();
                                    bs_3.DataSource = ds_3.Tables[0];
                                    dataGridView1.DataSource = bs_3;
                                    db.CloseConnection();
                                    GridSize();
                                    RenameGrid();
                                    break;
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    MessageBox.Show("Задан пустой запрос");
                                    break;
                                }
                        }
                        break;
                    // The office table has no search case, and -1 also lands here; RenameGrid
                    // keeps the search button off for the office table.
                    default:
                        System.Windows.Forms.MessageBox.Show("Таблица не выбрана");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures not caught inside a case land here; the grid then stays as the Clear at
                // the start left it.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes a grey hint into the text box showing the format expected by the chosen
        /// criterion. The same strings are what button3_Click treats as no text and what the click
        /// and leave handlers swap out and back in.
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
                textBox1.Text = "xxxxxx";
                textBox1.ForeColor = Color.Gray;
            }
            if (comboBox2.SelectedIndex == 3)
            {
                textBox1.Text = "Номер личного дела";
                textBox1.ForeColor = Color.Gray;
            }
            
        }

        /// <summary>
        /// On click, clears the hint for the current criterion and switches to black text; text
        /// that differs from the hint, such as a real entry, stays. Focus by Tab does not run this.
        /// </summary>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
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
                if (textBox1.Text == "xxxxxx") 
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
        /// When focus leaves an empty box, the current criterion's hint is written back in grey, so
        /// the box does not stay blank while a criterion is chosen.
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
                    textBox1.Text = "xxxxxx";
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
        /// Filters typed characters by criterion: for names digits are refused, for phone, passport
        /// and id only digits and backspace pass. Setting Handled drops the character before it
        /// reaches the box; hints are written through Text and are not filtered.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (comboBox2.SelectedIndex == 0)
            {
                char number = e.KeyChar;
                // For names only digits are blocked; letters, spaces and punctuation pass.
                if (Char.IsDigit(number) && number != 8)
                {
                    e.Handled = true;
                }
            }
            if (comboBox2.SelectedIndex == 1)
            {
                char number = e.KeyChar;
                // Character code 8 is backspace, which is not a digit and so has to be let through
                // explicitly.
                if (!Char.IsDigit(number) && number != 8)
                {
                    e.Handled = true;
                }
            } 
            if (comboBox2.SelectedIndex == 2)
            {
                char number = e.KeyChar;
                if (!Char.IsDigit(number) && number != 8)
                {
                    e.Handled = true;
                }
            }
            if (comboBox2.SelectedIndex == 3)
            {
                char number = e.KeyChar;
                if (!Char.IsDigit(number) && number != 8)
                {
                    e.Handled = true;
                }
            }
            
        }

        /// <summary>
        /// Caps the entry length: 11 characters for a phone number, 6 for a passport number; names
        /// and ids have no limit here.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex == 1)
                if (textBox1.TextLength > 11)
                {
                    // Dropping the last character sets Text again, which raises this handler
                    // again; a pasted 15-digit number is therefore trimmed one character per
                    // nested call until it is 11 long. The character removed is always the last
                    // one, wherever the caret was.
                    textBox1.Text = textBox1.Text.Remove(textBox1.Text.Length - 1);
                    // The caret is put at the end because setting Text moves it to the start.
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
            if (comboBox2.SelectedIndex == 2)
                if (textBox1.TextLength > 6)
                {
                    textBox1.Text = textBox1.Text.Remove(textBox1.Text.Length - 1);
                    textBox1.SelectionStart = textBox1.Text.Length;
                }
        }

        /// <summary>
        /// Backspace moves the caret to the end before the key is handled, so it removes the last
        /// character.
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
        /// Save button. It asks for confirmation, then writes every grid row back to the id in its
        /// first cell. See rewrite for the column-to-field mapping, which is the same here but
        /// for Relatives, whose recruit combo is cell 7.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Cancel is the default answer, so Enter does not start the update.
            DialogResult result = MessageBox.Show("Обновить записи?", "Обновление", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        try
                        {
                            // Each row gets its own command, so parameters never carry over from
                            // one row to the next.
                            for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                            {
                                MySqlCommand query = new MySqlCommand("UPDATE Recruits SET Name = @p0, Surname = @p1, Patronymic = @p2, Pasport_series = @p3, Passport_number = @p4, Place_registration = @p5, Place_living = @p6, Phone_number = @p7, SNILS = @p8, INN = @p9, Place_Study_Work = @p10, Personal_Quality = @p11, Military_Branch = @p12, Relatives = @p13, Results_Medical_Examination = @p14, Summon = @p15, Military_Office = @p16, date_appear_summons = @p17 WHERE id = @id", db.GetConnection());
                                // Same cell-to-field mapping as rewrite: cells 4 and 5 (photo and
                                // birth date) are not written, and the drop-down values at 16 to
                                // 20 go to the five link fields.
                                AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[3, i].Value, dataGridView1[6, i].Value, dataGridView1[7, i].Value, dataGridView1[8, i].Value, dataGridView1[9, i].Value, dataGridView1[10, i].Value, dataGridView1[11, i].Value, dataGridView1[12, i].Value, dataGridView1[13, i].Value, dataGridView1[14, i].Value, dataGridView1[15, i].Value, dataGridView1[16, i].Value, dataGridView1[17, i].Value, dataGridView1[18, i].Value, dataGridView1[19, i].Value, dataGridView1[20, i].Value);
                                // The id comes from cell 0, so each row updates its own record
                                // whatever order the grid shows.
                                query.Parameters.AddWithValue("@id", dataGridView1[0, i].Value);
                                query.ExecuteNonQuery();
                            }
                            // A failure stops the loop at that row: the rows before it stay
                            // updated and the rest are not written.
                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 1:
                        try
                        {
                            for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                            {
                                MySqlCommand query = new MySqlCommand("UPDATE Relatives SET Recruit_id = @p0, Name = @p1, Surname = @p2, Patronymic = @p3, Degree = @p4, Place_living = @p5, Phone_number = @p6 WHERE id = @id", db.GetConnection());
                                // Cell 7 is the recruit drop-down RenameGrid appends; cells 1 to 6
                                // hold the name parts, degree, address and phone.
                                AddParameters(query, dataGridView1[7, i].Value, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[3, i].Value, dataGridView1[4, i].Value, dataGridView1[5, i].Value, dataGridView1[6, i].Value);
                                query.Parameters.AddWithValue("@id", dataGridView1[0, i].Value);
                                query.ExecuteNonQuery();
                            }
                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 2:
                        try
                        {
                            for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                            {
                                MySqlCommand query = new MySqlCommand("UPDATE Med_exam SET Conclusion = @p0, Diagnosis = @p1, LastNameInitials = @p2 WHERE id = @id", db.GetConnection());
                                // The exam date in cell 3 is not written.
                                AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[4, i].Value);
                                query.Parameters.AddWithValue("@id", dataGridView1[0, i].Value);
                                query.ExecuteNonQuery();
                            }
                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 3:
                        try
                        {
                            for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                            {
                                MySqlCommand query = new MySqlCommand("UPDATE Summons SET date_send = @p0, date_appear = @p1, purpose = @p2, Recruit = @p3 WHERE id = @id", db.GetConnection());
                                // The dates are sent as yyyy-MM-dd: the culture's date text is refused by DATE columns.
                                AddParameters(query, Convert.ToDateTime(dataGridView1[1, i].Value).ToString("yyyy-MM-dd"), Convert.ToDateTime(dataGridView1[2, i].Value).ToString("yyyy-MM-dd"), dataGridView1[3, i].Value, dataGridView1[4, i].Value);
                                query.Parameters.AddWithValue("@id", dataGridView1[0, i].Value);
                                query.ExecuteNonQuery();
                            }
                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 4:
                        try
                        {
                            for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                            {
                                MySqlCommand query = new MySqlCommand("UPDATE military_office SET NumberOffice = @p0, Name = @p1, Phone_Number = @p2, Locate = @p3 WHERE id = @id", db.GetConnection());
                                // Cells 1 to 4 map onto the four office fields in order.
                                AddParameters(query, dataGridView1[1, i].Value, dataGridView1[2, i].Value, dataGridView1[3, i].Value, dataGridView1[4, i].Value);
                                query.Parameters.AddWithValue("@id", dataGridView1[0, i].Value);
                                query.ExecuteNonQuery();
                            }
                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Add button, enabled only for the recruit table. Close does not stop the rest of the
        /// handler, so the add form is still created and shown.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Close();
            AddRecruit submenu = new AddRecruit();
            submenu.Show();
        }

        /// <summary>
        /// Runs before the grid removes the row, while its first cell still holds the id; once
        /// removed, a bound row holds no values.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // On OK the matching DELETE runs here, before the grid drops the row.
            DialogResult result = MessageBox.Show("Удалить запись?", "Удаление", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                // As in the context-menu delete, the office table has no case, so nothing is
                // deleted for it.
                switch (comboBox1.SelectedIndex)
                {
                    case 0:
                        try
                        {
                            MySqlCommand query = new MySqlCommand("DELETE FROM Recruits WHERE id = @id", db.GetConnection());
                            // The id comes from the row being deleted, which need not be the
                            // current row.
                            query.Parameters.AddWithValue("@id", e.Row.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 1:
                        try
                        {
                            MySqlCommand query = new MySqlCommand("DELETE FROM Relatives WHERE id = @id", db.GetConnection());
                            query.Parameters.AddWithValue("@id", e.Row.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 2:
                        try
                        {
                            MySqlCommand query = new MySqlCommand("DELETE FROM Med_exam WHERE id = @id", db.GetConnection());
                            query.Parameters.AddWithValue("@id", e.Row.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case 3:
                        try
                        {
                            MySqlCommand query = new MySqlCommand("DELETE FROM Summons WHERE id = @id", db.GetConnection());
                            query.Parameters.AddWithValue("@id", e.Row.Cells[0].Value);
                            query.ExecuteNonQuery();

                            db.CloseConnection();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Print button, enabled only for the recruit table. The Admin_Blank object is created and
        /// not kept or shown here. A null id cell converts to 0, and with no current row the
        /// property access throws and the catch reports it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.SelectedRows != null)
                {
                    // Passes the id in the current row's first cell, as save and delete use it.
                    Admin_Blank blank = new Admin_Blank(Convert.ToInt32(dataGridView1.CurrentRow.Cells[0].Value));
                }
                else
                {
                    MessageBox.Show("Выберите строку для печати");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the grid into a new DataTable: one untyped column per visible grid column, named
        /// Column1, Column2 and so on by DataTable, then one row per grid row with the cell values
        /// in column order. The value array is reused for every row.
        /// </summary>
        private DataTable GetDataTableFromDGV(DataGridView dgv)
        {
            var dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Visible)
                {
                    dt.Columns.Add();
                }
            }

            object[] cellValues = new object[dgv.Columns.Count];
            foreach (DataGridViewRow row in dgv.Rows)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    cellValues[i] = row.Cells[i].Value;
                }
                dt.Rows.Add(cellValues);
            }

            return dt;
        }

        /// <summary>
        /// Exports the Users table to Users.xml: each row is read by column position into a
        /// Classes.User, the list is wrapped in Classes.Users, and XmlSerializer writes the wrapper
        /// out as XML.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            List<Classes.User> Users = new List<Classes.User>();
            MySqlCommand query = new MySqlCommand("SELECT * FROM Users", db.GetConnection());
            MySqlDataReader reader = query.ExecuteReader();
            while (reader.Read())
            {
                // Fields are read by ordinal, so the order of the Users columns decides which
                // value lands where: 0 is id, 1 Email, and so on to 9 Is_Admin.
                Classes.User user = new Classes.User()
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
                Users.Add(user);

            }
            db.CloseConnection();
            Classes.Users search = new Classes.Users()
            {
                UsersList = Users
            };
            System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(Classes.Users));
            // A relative path, so the file goes to the process's current directory; StreamWriter
            // creates the file or overwrites an existing one.
            System.IO.StreamWriter file = new System.IO.StreamWriter("Users.xml");
            writer.Serialize(file, search);
            // Closing flushes the buffered XML to the file and releases it.
            file.Close();
        }

        /// <summary>
        /// Opens the database save/load form next to this one; this form stays open.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {   
            
            SaveLoadDB Submenu = new SaveLoadDB();
            Submenu.Show();
        }

        /// <summary>
        /// Back button: closes this form and opens the admin menu, passing an empty string.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
            Admin_menu submenu = new Admin_menu("");
            submenu.Show();
        }

        /// <summary>
        /// Shows the delete/add menu on right-click, but only once a table is chosen, since the
        /// delete handler switches on comboBox1. The first Show places the menu relative to the
        /// grid at the click point; the second shows it again at the cursor's screen position,
        /// where it ends up.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && comboBox1.Text != "")
            {
                contextMenuStrip1.Show(dataGridView1, e.Location);
                contextMenuStrip1.Show(MousePosition);
            }
        }
    }

}
