/*
 * Shows a sign-in dialog guarded by a five-character captcha that is redrawn after each wrong
 * entry. On the confirm click the typed captcha is compared with the stored code, then every Email
 * in the Users table is read and compared with the login passed through Encryption.hashString; on
 * a match the full row is fetched, the login and password columns are checked, and a role column
 * decides whether Menu or Admin_menu opens. A shared counter of failed attempts blocks further
 * tries after three. Click and leave handlers on the two text boxes swap grey placeholder text in
 * and out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using recrruit2.Admin;
using recrruit2.Properties;

namespace recrruit2
{
    public class Login : Form
    {
        private Button button6;
        private TextBox tPas;
        private TextBox tLogin;
        private Label label2;
        private Label label1;
        private TextBox Capcha_textbox;
        private Button Capcha_Confirm;
        private PictureBox Capcha;
        private IContainer components = null;

        /// <summary>
        /// SetRndCode must run before SetCaptcha, because SetCaptcha draws the five characters of
        /// _code; the finished bitmap is then shown in the Capcha picture box.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            SetRndCode();
            SetCaptcha();
            Capcha.Image = CaptchaImg;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.tLogin.ForeColor = Color.Gray;
            this.tPas.ForeColor = Color.Gray;
            // Placeholder text is filled only when both saved settings are empty, while the grey
            // colour set above is applied either way.
            if (Properties.Settings.Default.Pass == "" && Properties.Settings.Default.Email == "")
            {
                this.tPas.Text = "Password";
                this.tLogin.Text = "Email adress";
            }
            // button6 has the same location and size as Capcha_Confirm and is added to Controls
            // first, so it sits in front of it; hiding it exposes the sign-in button.
            if (Settings.Default.RegRule == 1)
                button6.Hide();
        }

        #region Переменные для работы

        private DbConnection db = new DbConnection();
        /// <summary>
        /// Failed attempts for this form instance; raised by a wrong captcha or a wrong password
        /// but not by an unknown account or an exception, and checked against 3 on each click.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// The same bitmap is redrawn in place for every new captcha, so the picture box keeps
        /// showing this one object; it is 226 by 59 while the picture box is 74 high.
        /// </summary>
        private Bitmap _captcha = new Bitmap(226, 59);                     // создание полотна для генерации капчи

        public Bitmap CaptchaImg                                         // Геттер _captcha
        {
            get
            {
                return _captcha;
            }
        }

        /// <summary>
        /// Current captcha answer, compared with the typed text exactly, so case and spacing must
        /// match.
        /// </summary>
        public string _code = string.Empty;                             // _code строковое поле для хранения кода (для сравнения пользовательского ввода и для сравнения)

        public string Code                                              // Геттер _code
        {
            get
            {
                return _code;
            }
        }

        Random rnd = new Random();                                      // инициализация переменной рандом для набора символов

        #endregion

        #region Events

        /// <summary>
        /// Hides the login form rather than closing it, then opens the registration form.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            this.Hide();
            Regist regist = new Regist();
            regist.Show();
        }

        /// <summary>
        /// flag starts true and is cleared whenever an outcome is reached; the not-found check
        /// reads it so that message does not follow a result already shown, since the for loop
        /// keeps running after a match.
        /// </summary>
        private void Capcha_Confirm_Click(object sender, EventArgs e)
        {
            bool flag = true;
            // count reaches 3 after three failures, for example wrong captcha, wrong captcha,
            // wrong password, and the fourth click then lands in the final else.
            if (count < 3)
            {
                try
                {
                    if (Capcha_textbox.Text == _code)
                    {
                        MessageBox.Show("Капча введена верно");
                        List<string> test_list = new List<string>();
                        // Disabled while checking; it is enabled again when the check ends without
                        // signing in (a wrong password, an unknown account or an error).
                        Capcha_Confirm.Enabled = false;
                        // Every stored Email value is read into test_list first; a row can only
                        // match if its Email is stored in the same form that Encryption.hashString
                        // returns for the typed login.
                        MySqlCommand command2 = new MySqlCommand("SELECT Email FROM Users", db.GetConnection());
                        MySqlDataReader sdr1 = command2.ExecuteReader();
                        //Считываем в лист все данные
                        while (sdr1.Read())
                        {
                            test_list.Add(sdr1[0].ToString());
                        }
                        db.CloseConnection();

                        // Each stored email is tested in turn; if Users has no rows the loop body
                        // never runs and no message is shown.
                        for (int i = 0; i < test_list.Count; i++)
                        {
                            //Если email уже есть в бд то проверяем pass и login 
                            if (test_list[i] == Encryption.hashString(tLogin.Text))
                            {
                                // The matching row is fetched in full with a parameterised query;
                                // LIMIT 1 means the while loop below runs at most once.
                                MySqlCommand command = new MySqlCommand("SELECT * FROM Users WHERE Email = @login LIMIT 1", db.GetConnection());
                                command.Parameters.AddWithValue("@login", Encryption.hashString(tLogin.Text));
                                MySqlDataReader sdr = command.ExecuteReader();
                                while (sdr.Read())
                                {
                                    //если пароль совпал открываем следущую форму в зависимости кем является ввел данные
                                    if (Encryption.hashString(tLogin.Text) == sdr.GetString(1) && Encryption.hashString(tPas.Text) == sdr.GetString(2))
                                    {
                                        // если юзер
                                        if (sdr.GetInt32(9) == 0 && flag)
                                        {
                                            flag = false;
                                            string login = tLogin.Text;
                                            this.Hide();
                                            Menu Menu_form = new Menu(login);
                                            Menu_form.Show();
                                            db.CloseConnection();
                                            break;
                                        }
                                        // если админ
                                        else
                                        {
                                            flag = false;
                                            string login = tLogin.Text;
                                            this.Hide();
                                            Admin_menu Menu_form = new Admin_menu(login);
                                            Menu_form.Show();
                                            db.CloseConnection();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // A wrong password counts as a failed attempt and
                                        // re-enables the button, but the captcha is kept, so the
                                        // same code can be entered again.
                                        flag = false;
                                        MessageBox.Show("Пароль введены не верно");
                                        count++;
                                        db.CloseConnection();
                                        Capcha_Confirm.Enabled = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The not-found message appears only after the last stored email
                                // has been checked without a match and no earlier outcome cleared
                                // flag; it does not add to count.
                                if (i == (test_list.Count - 1) && flag)
                                {
                                    flag = false;
                                    MessageBox.Show("Аккаунта с такими данными не найденно");
                                    Capcha_Confirm.Enabled = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A wrong captcha is counted, a new code and image are made through
                        // Capchabox and the entry box is cleared; no database call is made.
                        flag = false;
                        MessageBox.Show("Капча введена неверно");
                        Capchabox(sender, e);
                        Capcha_textbox.Text = "";
                        count++;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as one from the database calls, shows its message,
                    // closes the connection and re-enables the button without adding to count.
                    flag = false;
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    db.CloseConnection();
                    Capcha_Confirm.Enabled = true;
                }
            }
            else
            {
                // Once count reaches 3 the button is disabled for the rest of this form's life; a
                // new Login instance starts again from zero.
                flag = false;
                MessageBox.Show("Слишком много попыток входа, перезапустите программу для продолжения использования");
                Capcha_Confirm.Enabled = false;
            }
        }

        /// <summary>
        /// Regenerates the captcha in the needed order: new code first, then the drawing that reads
        /// it, then the picture box is pointed at the redrawn bitmap; it takes handler arguments
        /// but is called directly.
        /// </summary>
        private void Capchabox(object sender, EventArgs e)
        {
            SetRndCode();
            SetCaptcha();
            Capcha.Image = CaptchaImg;
        }

        private void Capcha_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Clears the placeholder on click; any other text, including a real entry, is left alone.
        /// </summary>
        private void tLogin_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.tLogin.Text == "Email adress")
            {
                this.tLogin.Text = "";
                this.tLogin.ForeColor = Color.Black;
            }
        }

        private void tPas_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.tPas.Text == "Password")
            {
                this.tPas.Text = "";
                // Masking is switched on only here, so the placeholder itself is shown in plain
                // text.
                this.tPas.PasswordChar = '*';
                this.tPas.ForeColor = Color.Black;
            }
        }

        private void tLogin_Leave(object sender, EventArgs e)
        {
            if (this.tLogin.Text == "")
            {
                this.tLogin.Text = "Email adress";
                this.tLogin.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty; PasswordChar '\0' turns masking off
        /// so the placeholder word is readable.
        /// </summary>
        private void tPas_Leave(object sender, EventArgs e)
        {
            if (this.tPas.Text == "")
            {
                tPas.PasswordChar = '\0';
                this.tPas.Text = "Password";
                this.tPas.ForeColor = Color.Gray;

            }
        }

        private void Pas_remmember_CheckedChanged(object sender, EventArgs e)
        {
           
        }
        #endregion
        #region Методы


        /// <summary>
        /// Builds a five-character code where each position is a digit or a letter with equal
        /// chance. Letters come from Random.Next(0x430, 0x44F), whose upper bound is exclusive, so
        /// 0x44F itself never appears. Each digit string and each char is one character long, so
        /// _code always has exactly five.
        /// </summary>
        private void SetRndCode()
        {
            _code = string.Empty;
            for (int i = 0; i < 5; i++)                                 
            {
                if (rnd.Next(0, 2) == 1)                                // если rnd.Next(0, 2) = 1 то в выражение добавляется цифра 
                {
                    _code += rnd.Next(0, 10).ToString();                
                                                                        
                }
                else                                                    // иначе буква
                    _code += ((char)rnd.Next(0x430, 0x44F)).ToString();
            }
        }


        /// <summary>
        /// Redraws _captcha from scratch: a light blue fill, a layer of random-coloured squares,
        /// then the five code characters in bold italic struck-out Arial 30.
        /// </summary>
        private void SetCaptcha()
        {
            FontStyle fontStyle = FontStyle.Bold | FontStyle.Italic | FontStyle.Strikeout;                  // установка стиля для шрифта
            Font fnt = new Font("Arial", 30, fontStyle);                                                    // установка шрифта
            Graphics gr = Graphics.FromImage(_captcha);                                                     // создание макета на основе существующего рисунка
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;                            // установка режима рисования для указанного объекта графики 
            gr.FillRectangle(Brushes.LightBlue, 0, 0, _captcha.Width, _captcha.Height);                     // заполнение прямоугольника

            // The loops run past the 226 by 59 bitmap, up to x 350 and y 69, and anything outside
            // is clipped; the 15 by 15 squares overlap, so 351 times 70, or 24,570 squares are
            // painted.
            for (int x = 0; x < 351; x++)                                                                   // формирование шума по "х"
            {
                for (int y = 0; y < 70; y++)                                                                // формирование шума по "у"
                {
                    // Color.FromArgb(int) reads the value as packed ARGB; Random.Next() is never
                    // negative, so the alpha byte stays between 0 and 127 and each square is at
                    // most about half opaque, letting the layers blend.
                    Color clr = Color.FromArgb(rnd.Next());                                                 // генерация цвета случайным образом
                    SolidBrush brush = new System.Drawing.SolidBrush(clr);                                  // установка цвета
                    gr.FillRectangle(brush, x, y, 15, 15);                                                  // закраска квадрата с координатами x и y
                    brush.Dispose();
                }
            }

            // Characters start at x 20 and step 30 pixels: 20, 50, 80, 110, 140.
            int xPos = 20, yPos = 3;                                                                        // xPos и yPos - координаты символов кода
            char[] chars = _code.ToArray();                                                                 // конвертация string - у _code в char[]
            // Indexes chars up to 4, which relies on SetRndCode having produced exactly five
            // characters.
            for (int i = 0; i < 5; i++)                                                                     // выполняется 5 раз для обеспечения вывода всех 5-ти символов
            {
                // Each channel uses Next(0, 256), covering 0 to 255, and this overload is fully
                // opaque, unlike the noise squares.
                Color clr = Color.FromArgb(rnd.Next(0, 256), rnd.Next(0, 256), rnd.Next(0, 256));           // установка цвета случайным образом
                SolidBrush brush = new SolidBrush(clr);                                                     // установка цвета
                gr.DrawString(chars[i].ToString(), fnt, brush, new Point(xPos, yPos));                      // запись в полотно символов из _code
                brush.Dispose();
                xPos += 30;                                                                                 // установление расстояния между символами кода
            }
            // The Graphics and font are released on each call, while the bitmap itself is kept for
            // reuse.
            gr.Dispose();
            fnt.Dispose();
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and sizes the controls and wires the text box, button and picture box
        /// events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.button6 = new System.Windows.Forms.Button();
            this.tPas = new System.Windows.Forms.TextBox();
            this.tLogin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Capcha_textbox = new System.Windows.Forms.TextBox();
            this.Capcha_Confirm = new System.Windows.Forms.Button();
            this.Capcha = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Capcha)).BeginInit();
            this.SuspendLayout();
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(17, 257);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(226, 23);
            this.button6.TabIndex = 25;
            this.button6.Text = "Регистрация";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // tPas
            // 
            this.tPas.Location = new System.Drawing.Point(65, 65);
            this.tPas.Name = "tPas";
            this.tPas.Size = new System.Drawing.Size(178, 20);
            this.tPas.TabIndex = 23;
            this.tPas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tPas_MouseClick);
            this.tPas.Leave += new System.EventHandler(this.tPas_Leave);
            // 
            // tLogin
            // 
            this.tLogin.Location = new System.Drawing.Point(65, 26);
            this.tLogin.Name = "tLogin";
            this.tLogin.Size = new System.Drawing.Size(178, 20);
            this.tLogin.TabIndex = 22;
            this.tLogin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tLogin_MouseClick);
            this.tLogin.Leave += new System.EventHandler(this.tLogin_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Пароль";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Email";
            // 
            // Capcha_textbox
            // 
            this.Capcha_textbox.Location = new System.Drawing.Point(17, 222);
            this.Capcha_textbox.Name = "Capcha_textbox";
            this.Capcha_textbox.Size = new System.Drawing.Size(226, 20);
            this.Capcha_textbox.TabIndex = 19;
            // 
            // Capcha_Confirm
            // 
            this.Capcha_Confirm.Location = new System.Drawing.Point(17, 257);
            this.Capcha_Confirm.Name = "Capcha_Confirm";
            this.Capcha_Confirm.Size = new System.Drawing.Size(226, 23);
            this.Capcha_Confirm.TabIndex = 18;
            this.Capcha_Confirm.Text = "Вход";
            this.Capcha_Confirm.UseVisualStyleBackColor = true;
            this.Capcha_Confirm.Click += new System.EventHandler(this.Capcha_Confirm_Click);
            // 
            // Capcha
            // 
            this.Capcha.Location = new System.Drawing.Point(17, 142);
            this.Capcha.Name = "Capcha";
            this.Capcha.Size = new System.Drawing.Size(226, 74);
            this.Capcha.TabIndex = 26;
            this.Capcha.TabStop = false;
            this.Capcha.Click += new System.EventHandler(this.Capcha_Click);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 294);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.tPas);
            this.Controls.Add(this.tLogin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Capcha_textbox);
            this.Controls.Add(this.Capcha_Confirm);
            this.Controls.Add(this.Capcha);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вход";
            ((System.ComponentModel.ISupportInitialize)(this.Capcha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
