/*
 * Registers a user in two database steps on one DbConnection: a COUNT of Users rows with the
 * hashed e-mail, then the INSERT, closing the connection after each. An exception from either
 * step, including a failed connection, is shown in an error box and the form stays open. On
 * success RegRule is saved before the form closes, and every close, successful or not, shows a
 * fresh Login.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace recrruit2
{
    /// <summary>
    /// Registration: adds one Users row with the e-mail and password hashed as sign-in compares
    /// them, as an ordinary user (Is_Admin 0). Country and gender are stored as the index of the
    /// chosen item. Once someone has registered, RegRule 1 hides the registration button that
    /// covers the sign-in button; closing the form opens a new sign-in form, which reads it.
    /// </summary>
    public class Regist : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox tEmail;
        private TextBox tPas;
        private TextBox tName;
        private TextBox tSurname;
        private TextBox tPatronymic;
        private ComboBox comboCountry;
        private ComboBox comboGender;
        private DateTimePicker dateBorn;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The form's single connection; each GetConnection reopens it after the previous
        /// CloseConnection.
        /// </summary>
        private DbConnection db = new DbConnection();

        public Regist()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // The order of these items fixes the stored codes: country 0 Россия to 3 Другая, and
            // gender 0 Мужской, 1 Женский. Reordering the items changes what rows already saved
            // mean.
            comboCountry.Items.Add("Россия");
            comboCountry.Items.Add("Беларусь");
            comboCountry.Items.Add("Казахстан");
            comboCountry.Items.Add("Другая");
            // Both lists start at index 0 and are DropDownList, so the index saved is never -1.
            comboCountry.SelectedIndex = 0;
            comboGender.Items.Add("Мужской");
            comboGender.Items.Add("Женский");
            comboGender.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                MySqlCommand command = new MySqlCommand("SELECT COUNT(*) FROM Users WHERE Email = @Email", db.GetConnection());
                // The lookup compares hashes, so it matches only the exact same text: "A@x" and
                // "a@x" give different hashes and are counted as different e-mails.
                command.Parameters.AddWithValue("@Email", Encryption.hashString(tEmail.Text));
                bool exists = Convert.ToInt32(command.ExecuteScalar()) > 0;
                // Closed before the duplicate check returns, so that branch leaves no open
                // connection behind.
                db.CloseConnection();
                if (exists)
                {
                    MessageBox.Show("Пользователь с таким email уже зарегистрирован");
                    return;
                }

                // Is_Admin is written as the literal 0 in the SQL, so every account made here is
                // an ordinary user.
                command = new MySqlCommand("INSERT INTO Users(Email, Password, Name, Surname, Patronymic, Country, Gender, Date_born, Is_Admin)" +
                                           " VALUES(@Email, @Password, @Name, @Surname, @Patronymic, @Country, @Gender, @Date_born, 0)", db.GetConnection());
                command.Parameters.AddWithValue("@Email", Encryption.hashString(tEmail.Text));
                command.Parameters.AddWithValue("@Password", Encryption.hashString(tPas.Text));
                command.Parameters.AddWithValue("@Name", tName.Text);
                command.Parameters.AddWithValue("@Surname", tSurname.Text);
                command.Parameters.AddWithValue("@Patronymic", tPatronymic.Text);
                command.Parameters.AddWithValue("@Country", comboCountry.SelectedIndex);
                command.Parameters.AddWithValue("@Gender", comboGender.SelectedIndex);
                // Only the date part is kept; for example, 8 July 2005 at any time of day is sent
                // as "2005-07-08".
                command.Parameters.AddWithValue("@Date_born", dateBorn.Value.ToString("yyyy-MM-dd"));
                command.ExecuteNonQuery();
                db.CloseConnection();
                // Reached only after ExecuteNonQuery succeeded, since an exception jumps straight
                // to catch. Save persists the user-scoped value beyond this run.
                Properties.Settings.Default.RegRule = 1;
                Properties.Settings.Default.Save();

                MessageBox.Show("Регистрация прошла успешно");
                // Close raises Regist_FormClosed, which shows the sign-in form again.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Regist_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the title-bar close without registering, so a sign-in
            // form always comes back.
            Login login = new Login();
            login.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tEmail = new System.Windows.Forms.TextBox();
            this.tPas = new System.Windows.Forms.TextBox();
            this.tName = new System.Windows.Forms.TextBox();
            this.tSurname = new System.Windows.Forms.TextBox();
            this.tPatronymic = new System.Windows.Forms.TextBox();
            this.comboCountry = new System.Windows.Forms.ComboBox();
            this.comboGender = new System.Windows.Forms.ComboBox();
            this.dateBorn = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Email";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Пароль";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Имя";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Text = "Фамилия";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 135);
            this.label5.Name = "label5";
            this.label5.Text = "Отчество";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Text = "Страна";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 195);
            this.label7.Name = "label7";
            this.label7.Text = "Пол";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 225);
            this.label8.Name = "label8";
            this.label8.Text = "Дата рождения";
            // 
            // tEmail
            // 
            this.tEmail.Location = new System.Drawing.Point(110, 12);
            this.tEmail.Name = "tEmail";
            this.tEmail.Size = new System.Drawing.Size(178, 20);
            this.tEmail.TabIndex = 0;
            // 
            // tPas
            // 
            this.tPas.Location = new System.Drawing.Point(110, 42);
            this.tPas.Name = "tPas";
            this.tPas.PasswordChar = '*';
            this.tPas.Size = new System.Drawing.Size(178, 20);
            this.tPas.TabIndex = 1;
            // 
            // tName
            // 
            this.tName.Location = new System.Drawing.Point(110, 72);
            this.tName.Name = "tName";
            this.tName.Size = new System.Drawing.Size(178, 20);
            this.tName.TabIndex = 2;
            // 
            // tSurname
            // 
            this.tSurname.Location = new System.Drawing.Point(110, 102);
            this.tSurname.Name = "tSurname";
            this.tSurname.Size = new System.Drawing.Size(178, 20);
            this.tSurname.TabIndex = 3;
            // 
            // tPatronymic
            // 
            this.tPatronymic.Location = new System.Drawing.Point(110, 132);
            this.tPatronymic.Name = "tPatronymic";
            this.tPatronymic.Size = new System.Drawing.Size(178, 20);
            this.tPatronymic.TabIndex = 4;
            // 
            // comboCountry
            // 
            this.comboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCountry.Location = new System.Drawing.Point(110, 162);
            this.comboCountry.Name = "comboCountry";
            this.comboCountry.Size = new System.Drawing.Size(178, 21);
            this.comboCountry.TabIndex = 5;
            // 
            // comboGender
            // 
            this.comboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGender.Location = new System.Drawing.Point(110, 192);
            this.comboGender.Name = "comboGender";
            this.comboGender.Size = new System.Drawing.Size(178, 21);
            this.comboGender.TabIndex = 6;
            // 
            // dateBorn
            // 
            this.dateBorn.Location = new System.Drawing.Point(110, 222);
            this.dateBorn.Name = "dateBorn";
            this.dateBorn.Size = new System.Drawing.Size(178, 20);
            this.dateBorn.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(15, 257);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(273, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Зарегистрироваться";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 294);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tEmail);
            this.Controls.Add(this.tPas);
            this.Controls.Add(this.tName);
            this.Controls.Add(this.tSurname);
            this.Controls.Add(this.tPatronymic);
            this.Controls.Add(this.comboCountry);
            this.Controls.Add(this.comboGender);
            this.Controls.Add(this.dateBorn);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регистрация";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Regist_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
