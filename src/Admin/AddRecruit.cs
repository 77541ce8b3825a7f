/*
 * Collects one recruit's details from text boxes, a date picker, a photo and five drop-down lists,
 * then writes them to the Recruits table with one parameterized INSERT. The constructor fills the
 * drop-downs with the id column of four tables, Summons feeding two of them, and the save handler
 * turns the chosen ids into integers. A photo has to be loaded through the file dialog first,
 * since the save handler refuses an empty picture box. A successful save closes the form, and the
 * close handler then shows a new table editor unless one is already open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace recrruit2.Admin
{
    /// <summary>
    /// Adds one Recruits row. The photo is required, because browsing and printing cast it to
    /// byte[]; the five link columns are chosen from the existing ids, as DataEdit's RenameGrid
    /// lists them. Closing the form returns to the table editor.
    /// </summary>
    public class AddRecruit : Form
    {
        private Label label1;
        private TextBox tName;
        private Label label2;
        private TextBox tSurname;
        private Label label3;
        private TextBox tPatronymic;
        private Label label4;
        private TextBox tPasport_series;
        private Label label5;
        private TextBox tPassport_number;
        private Label label6;
        private TextBox tPlace_registration;
        private Label label7;
        private TextBox tPlace_living;
        private Label label8;
        private TextBox tPhone_number;
        private Label label9;
        private TextBox tSNILS;
        private Label label10;
        private TextBox tINN;
        private Label label11;
        private TextBox tPlace_Study_Work;
        private Label label12;
        private TextBox tPersonal_Quality;
        private Label label13;
        private TextBox tMilitary_Branch;
        private Label label14;
        private DateTimePicker dateOfBorn;
        private Label label15;
        private ComboBox comboRelatives;
        private Label label16;
        private ComboBox comboMed_exam;
        private Label label17;
        private ComboBox comboSummon;
        private Label label18;
        private ComboBox comboMilitary_office;
        private Label label19;
        private ComboBox comboDate_appear;
        private PictureBox photoBox;
        private Button button1;
        private Button button2;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared by FillIds and the save handler; each of them calls CloseConnection once its
        /// command has run.
        /// </summary>
        private DbConnection db = new DbConnection();
        private ByteArrays sc = new ByteArrays();

        public AddRecruit()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // One try covers all five fills, so if one query throws, the lists after it stay empty
            // and the error is shown only once.
            try
            {
                FillIds(comboRelatives, "Relatives");
                FillIds(comboMed_exam, "Med_exam");
                FillIds(comboSummon, "Summons");
                FillIds(comboMilitary_office, "military_office");
                // Also filled from Summons ids, so this list offers the same choices as
                // comboSummon.
                FillIds(comboDate_appear, "Summons");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds each id of the given table, read as text, to the box's items in the order the
        /// reader returns them. The box is not cleared first, so a second call for the same box
        /// would list every id twice. The table name is joined into the SQL text, and the only
        /// names passed in are the fixed ones in the constructor.
        /// </summary>
        private void FillIds(ComboBox box, string table)
        {
            MySqlCommand command = new MySqlCommand("SELECT id FROM " + table, db.GetConnection());
            MySqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                box.Items.Add(reader.GetString(0));
            }
            db.CloseConnection();
        }

        /// <summary>
        /// Shows the file dialog, whose filter limits it to image extensions, and loads the picked
        /// file only when the user confirms; cancelling keeps any earlier photo.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                photoBox.Image = Image.FromFile(openFileDialog1.FileName);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (photoBox.Image == null)
            {
                MessageBox.Show("Выберите фото");
                return;
            }
            // A failure in conversion or in the insert is shown in a message box and leaves the
            // form open with its inputs kept, so the user can try again.
            try
            {
                MySqlCommand command = new MySqlCommand("INSERT INTO Recruits(Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, " +
                                                        "Place_living, Phone_number, SNILS, INN, Place_Study_Work, Personal_Quality, Military_Branch, Relatives, Results_Medical_Examination, Summon, Military_Office, date_appear_summons)" +
                                                        " VALUES(@Name, @Surname, @Patronymic, @Photo, @Date_of_born, @Pasport_series, @Passport_number, @Place_registration, @Place_living, @Phone_number, " +
                                                        "@SNILS, @INN, @Place_Study_Work, @Personal_Quality, @Military_Branch, @Relatives, @Results_Medical_Examination, @Summon, @Military_Office, @date_appear_summons)", db.GetConnection());
                command.Parameters.AddWithValue("@Name", tName.Text);
                command.Parameters.AddWithValue("@Surname", tSurname.Text);
                command.Parameters.AddWithValue("@Patronymic", tPatronymic.Text);
                command.Parameters.AddWithValue("@Photo", sc.imageToByteArray(photoBox.Image));
                // The date goes in as text in yyyy-MM-dd form, for example 2001-03-09, not as a
                // DateTime value.
                command.Parameters.AddWithValue("@Date_of_born", dateOfBorn.Value.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@Pasport_series", tPasport_series.Text);
                command.Parameters.AddWithValue("@Passport_number", tPassport_number.Text);
                command.Parameters.AddWithValue("@Place_registration", tPlace_registration.Text);
                command.Parameters.AddWithValue("@Place_living", tPlace_living.Text);
                command.Parameters.AddWithValue("@Phone_number", tPhone_number.Text);
                command.Parameters.AddWithValue("@SNILS", tSNILS.Text);
                command.Parameters.AddWithValue("@INN", tINN.Text);
                command.Parameters.AddWithValue("@Place_Study_Work", tPlace_Study_Work.Text);
                command.Parameters.AddWithValue("@Personal_Quality", tPersonal_Quality.Text);
                command.Parameters.AddWithValue("@Military_Branch", tMilitary_Branch.Text);
                // An id left unchosen is stored as 0, the column's default.
                command.Parameters.AddWithValue("@Relatives", Convert.ToInt32(comboRelatives.SelectedItem));
                command.Parameters.AddWithValue("@Results_Medical_Examination", Convert.ToInt32(comboMed_exam.SelectedItem));
                command.Parameters.AddWithValue("@Summon", Convert.ToInt32(comboSummon.SelectedItem));
                command.Parameters.AddWithValue("@Military_Office", Convert.ToInt32(comboMilitary_office.SelectedItem));
                command.Parameters.AddWithValue("@date_appear_summons", Convert.ToInt32(comboDate_appear.SelectedItem));
                command.ExecuteNonQuery();
                db.CloseConnection();

                MessageBox.Show("Запись добавлена");
                // Closing raises FormClosed, which reopens the table editor if none is open.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddRecruit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Opened from the "Добавить" button the editor was closed; from its context menu it
            // is still open.
            if (!Application.OpenForms.OfType<DataEdit>().Any())
            {
                DataEdit edit = new DataEdit();
                edit.Show();
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The five link lists use DropDownList, so only the loaded ids can be
        /// chosen. Both buttons and FormClosed are wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tSurname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tPatronymic = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tPasport_series = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tPassport_number = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tPlace_registration = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tPlace_living = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tPhone_number = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tSNILS = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tINN = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tPlace_Study_Work = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tPersonal_Quality = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tMilitary_Branch = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dateOfBorn = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.comboRelatives = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboMed_exam = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboSummon = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboMilitary_office = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboDate_appear = new System.Windows.Forms.ComboBox();
            this.photoBox = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.photoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Имя";
            // 
            // tName
            // 
            this.tName.Location = new System.Drawing.Point(170, 12);
            this.tName.Name = "tName";
            this.tName.Size = new System.Drawing.Size(200, 20);
            this.tName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Фамилия";
            // 
            // tSurname
            // 
            this.tSurname.Location = new System.Drawing.Point(170, 39);
            this.tSurname.Name = "tSurname";
            this.tSurname.Size = new System.Drawing.Size(200, 20);
            this.tSurname.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "Отчество";
            // 
            // tPatronymic
            // 
            this.tPatronymic.Location = new System.Drawing.Point(170, 66);
            this.tPatronymic.Name = "tPatronymic";
            this.tPatronymic.Size = new System.Drawing.Size(200, 20);
            this.tPatronymic.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "Серия паспорта";
            // 
            // tPasport_series
            // 
            this.tPasport_series.Location = new System.Drawing.Point(170, 93);
            this.tPasport_series.Name = "tPasport_series";
            this.tPasport_series.Size = new System.Drawing.Size(200, 20);
            this.tPasport_series.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "Номер паспорта";
            // 
            // tPassport_number
            // 
            this.tPassport_number.Location = new System.Drawing.Point(170, 120);
            this.tPassport_number.Name = "tPassport_number";
            this.tPassport_number.Size = new System.Drawing.Size(200, 20);
            this.tPassport_number.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Text = "Место регистрации";
            // 
            // tPlace_registration
            // 
            this.tPlace_registration.Location = new System.Drawing.Point(170, 147);
            this.tPlace_registration.Name = "tPlace_registration";
            this.tPlace_registration.Size = new System.Drawing.Size(200, 20);
            this.tPlace_registration.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Name = "label7";
            this.label7.Text = "Место проживания";
            // 
            // tPlace_living
            // 
            this.tPlace_living.Location = new System.Drawing.Point(170, 174);
            this.tPlace_living.Name = "tPlace_living";
            this.tPlace_living.Size = new System.Drawing.Size(200, 20);
            this.tPlace_living.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 204);
            this.label8.Name = "label8";
            this.label8.Text = "Номер телефона";
            // 
            // tPhone_number
            // 
            this.tPhone_number.Location = new System.Drawing.Point(170, 201);
            this.tPhone_number.Name = "tPhone_number";
            this.tPhone_number.Size = new System.Drawing.Size(200, 20);
            this.tPhone_number.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 231);
            this.label9.Name = "label9";
            this.label9.Text = "СНИЛС";
            // 
            // tSNILS
            // 
            this.tSNILS.Location = new System.Drawing.Point(170, 228);
            this.tSNILS.Name = "tSNILS";
            this.tSNILS.Size = new System.Drawing.Size(200, 20);
            this.tSNILS.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 258);
            this.label10.Name = "label10";
            this.label10.Text = "ИНН";
            // 
            // tINN
            // 
            this.tINN.Location = new System.Drawing.Point(170, 255);
            this.tINN.Name = "tINN";
            this.tINN.Size = new System.Drawing.Size(200, 20);
            this.tINN.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 285);
            this.label11.Name = "label11";
            this.label11.Text = "Место учебы или работы";
            // 
            // tPlace_Study_Work
            // 
            this.tPlace_Study_Work.Location = new System.Drawing.Point(170, 282);
            this.tPlace_Study_Work.Name = "tPlace_Study_Work";
            this.tPlace_Study_Work.Size = new System.Drawing.Size(200, 20);
            this.tPlace_Study_Work.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 312);
            this.label12.Name = "label12";
            this.label12.Text = "Личные качества";
            // 
            // tPersonal_Quality
            // 
            this.tPersonal_Quality.Location = new System.Drawing.Point(170, 309);
            this.tPersonal_Quality.Name = "tPersonal_Quality";
            this.tPersonal_Quality.Size = new System.Drawing.Size(200, 20);
            this.tPersonal_Quality.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 339);
            this.label13.Name = "label13";
            this.label13.Text = "Предпочитаемый род войск";
            // 
            // tMilitary_Branch
            // 
            this.tMilitary_Branch.Location = new System.Drawing.Point(170, 336);
            this.tMilitary_Branch.Name = "tMilitary_Branch";
            this.tMilitary_Branch.Size = new System.Drawing.Size(200, 20);
            this.tMilitary_Branch.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 366);
            this.label14.Name = "label14";
            this.label14.Text = "Дата рождения";
            // 
            // dateOfBorn
            // 
            this.dateOfBorn.Location = new System.Drawing.Point(170, 363);
            this.dateOfBorn.Name = "dateOfBorn";
            this.dateOfBorn.Size = new System.Drawing.Size(200, 20);
            this.dateOfBorn.TabIndex = 13;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(400, 253);
            this.label15.Name = "label15";
            this.label15.Text = "Родственники";
            // 
            // comboRelatives
            // 
            this.comboRelatives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRelatives.Location = new System.Drawing.Point(560, 250);
            this.comboRelatives.Name = "comboRelatives";
            this.comboRelatives.Size = new System.Drawing.Size(120, 21);
            this.comboRelatives.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(400, 280);
            this.label16.Name = "label16";
            this.label16.Text = "Результаты мед. комисии";
            // 
            // comboMed_exam
            // 
            this.comboMed_exam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMed_exam.Location = new System.Drawing.Point(560, 277);
            this.comboMed_exam.Name = "comboMed_exam";
            this.comboMed_exam.Size = new System.Drawing.Size(120, 21);
            this.comboMed_exam.TabIndex = 15;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(400, 307);
            this.label17.Name = "label17";
            this.label17.Text = "Повестка(id)";
            // 
            // comboSummon
            // 
            this.comboSummon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSummon.Location = new System.Drawing.Point(560, 304);
            this.comboSummon.Name = "comboSummon";
            this.comboSummon.Size = new System.Drawing.Size(120, 21);
            this.comboSummon.TabIndex = 16;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(400, 334);
            this.label18.Name = "label18";
            this.label18.Text = "Номер военкомата(id)";
            // 
            // comboMilitary_office
            // 
            this.comboMilitary_office.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMilitary_office.Location = new System.Drawing.Point(560, 331);
            this.comboMilitary_office.Name = "comboMilitary_office";
            this.comboMilitary_office.Size = new System.Drawing.Size(120, 21);
            this.comboMilitary_office.TabIndex = 17;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(400, 361);
            this.label19.Name = "label19";
            this.label19.Text = "Дата явки по повестки";
            // 
            // comboDate_appear
            // 
            this.comboDate_appear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDate_appear.Location = new System.Drawing.Point(560, 358);
            this.comboDate_appear.Name = "comboDate_appear";
            this.comboDate_appear.Size = new System.Drawing.Size(120, 21);
            this.comboDate_appear.TabIndex = 18;
            // 
            // photoBox
            // 
            this.photoBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.photoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.photoBox.Location = new System.Drawing.Point(400, 12);
            this.photoBox.Name = "photoBox";
            this.photoBox.Size = new System.Drawing.Size(150, 200);
            this.photoBox.TabIndex = 19;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(400, 218);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 23);
            this.button1.TabIndex = 20;
            this.button1.Text = "Выбрать фото";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(400, 392);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(280, 23);
            this.button2.TabIndex = 21;
            this.button2.Text = "Сохранить";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Изображения|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            // 
            // AddRecruit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 428);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tSurname);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tPatronymic);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tPasport_series);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tPassport_number);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tPlace_registration);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tPlace_living);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tPhone_number);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tSNILS);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tINN);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tPlace_Study_Work);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tPersonal_Quality);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tMilitary_Branch);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dateOfBorn);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.comboRelatives);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.comboMed_exam);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.comboSummon);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.comboMilitary_office);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.comboDate_appear);
            this.Controls.Add(this.photoBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRecruit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Добавление призывника";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddRecruit_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.photoBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
