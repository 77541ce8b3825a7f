using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using recrruit2.Admin;
using recrruit2.Operator;
using Xunit;

namespace recrruit2.Tests
{
    public class FormsTests
    {
        public FormsTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// Opens Regist through the sign-in form's registration button and fills it in, choosing
        /// gender index 1 so the stored Gender can be checked as 1. The caller clicks the register
        /// button itself.
        /// </summary>
        static Regist Register(Login login, string email)
        {
            Ui.Click(login, "button6_Click");
            Regist regist = Ui.Open<Regist>();
            Ui.Text(regist, "tEmail", email);
            Ui.Text(regist, "tPas", "secret");
            Ui.Text(regist, "tName", "Олег");
            Ui.Text(regist, "tSurname", "Операторов");
            Ui.Get<ComboBox>(regist, "comboGender").SelectedIndex = 1;
            return regist;
        }

        [Fact]
        public void ARegisteredUserSignsInToTheOperatorMenu()
        {
            Login first = new Login();
            first.Show();
            Regist regist = Register(first, "operator@recrruit2.local");
            Assert.Equal(new[] { "Регистрация прошла успешно" }, Ui.Click(regist, "button1_Click"));
            // The query hashes with SHA2 on the server, so it matches only if the client's hashing
            // gives the same value. "Олег|1|0" is the name, the gender index and Is_Admin.
            Assert.Equal(new[] { "Олег|1|0" }, Db.Column("SELECT CONCAT_WS('|', Name, Gender, Is_Admin) FROM Users WHERE Email = SHA2('operator@recrruit2.local', 256) AND Password = SHA2('secret', 256)"));

            // Closing Regist showed a Login other than the first one, and with RegRule now 1 its
            // registration button is hidden.
            Login login = Ui.Open<Login>();
            Assert.NotSame(first, login);
            Assert.False(Ui.Get<Button>(login, "button6").Visible);
            Ui.Text(login, "tLogin", "operator@recrruit2.local");
            Ui.Text(login, "tPas", "secret");
            // Typing login.Code into Capcha_textbox is expected to pass the captcha step.
            Ui.Text(login, "Capcha_textbox", login.Code);
            Ui.Click(login, "Capcha_Confirm_Click");
            // A user with Is_Admin 0 must reach the operator Menu and not Admin_menu.
            Assert.NotNull(Ui.Open<Menu>());
            Assert.Null(Ui.Open<Admin_menu>());
        }

        [Fact]
        public void AnEmailRegisteredAlreadyIsRefused()
        {
            Login login = new Login();
            login.Show();
            Regist regist = Register(login, "admin@recrruit2.local");

            // The refusal writes nothing (the count stays 1) and keeps Regist visible, because the
            // handler returns before Close.
            Assert.Equal(new[] { "Пользователь с таким email уже зарегистрирован" }, Ui.Click(regist, "button1_Click"));
            Assert.Equal("1", Db.Exec("SELECT COUNT(*) FROM Users").ToString());
            Assert.True(regist.Visible);
        }

        [Fact]
        public void AddsARecruitWithItsPhotoAndLinks()
        {
            // The added rows give the link combos their choices; the exam combo is expected to
            // list the ids "1" and "2" as strings.
            Db.Exec("INSERT INTO Med_exam(Conclusion) VALUES('А'), ('Б')");
            Db.Exec("INSERT INTO Summons(purpose) VALUES('Отправка')");
            DataEdit edit = new DataEdit();
            edit.Show();
            Ui.Click(edit, "button7_Click");
            AddRecruit add = Ui.Open<AddRecruit>();
            Ui.Text(add, "tSurname", "Новиков");
            Ui.Text(add, "tName", "Никита");
            Ui.Text(add, "tPhone_number", "79995554433");
            Ui.Get<DateTimePicker>(add, "dateOfBorn").Value = new System.DateTime(2005, 7, 8);
            ComboBox medExam = Ui.Get<ComboBox>(add, "comboMed_exam");
            Assert.Equal(new[] { "1", "2" }, medExam.Items.Cast<string>());
            medExam.SelectedIndex = 1;
            Ui.Get<ComboBox>(add, "comboSummon").SelectedIndex = 0;

            // With no image in photoBox the add is refused and no Recruits row is written.
            Assert.Equal(new[] { "Выберите фото" }, Ui.Click(add, "button2_Click"));
            Assert.Equal("0", Db.Exec("SELECT COUNT(*) FROM Recruits").ToString());

            // The stored bytes must decode back to an image 8 pixels wide.
            Ui.Get<PictureBox>(add, "photoBox").Image = new Bitmap(new MemoryStream(Db.Photo(Color.Blue)));
            Assert.Equal(new[] { "Запись добавлена" }, Ui.Click(add, "button2_Click"));
            // Exam index 1 is stored as id 2 and summon index 0 as id 1; Relatives and
            // Military_Office were never chosen and are stored as 0.
            Assert.Equal(new[] { "Новиков|Никита|2005-07-08|79995554433|0|2|1|0" },
                Db.Column("SELECT CONCAT_WS('|', Surname, Name, Date_of_born, Phone_number, Relatives, Results_Medical_Examination, Summon, Military_Office) FROM Recruits"));
            byte[] photo = (byte[])Db.Exec("SELECT Photo FROM Recruits");
            Assert.Equal(8, Image.FromStream(new MemoryStream(photo)).Width);
            // After the add, a DataEdit form is open again.
            Assert.NotNull(Ui.Open<DataEdit>());
        }

        [Fact]
        public void MenusOpenTheirFormsAndTheBackButtonsReturn()
        {
            Menu menu = new Menu("operator@recrruit2.local");
            menu.Show();
            // Each menu hides itself when its form opens, and each form's back button hides that
            // form and leaves its menu open again.
            Ui.Click(menu, "button1_Click");
            listRecruits list = Ui.Open<listRecruits>();
            Assert.NotNull(list);
            Assert.False(menu.Visible);
            Ui.Click(list, "button3_Click");
            Assert.False(list.Visible);
            Assert.NotNull(Ui.Open<Menu>());

            Admin_menu admin = new Admin_menu("admin@recrruit2.local");
            admin.Show();
            Ui.Click(admin, "button1_Click");
            DataEdit edit = Ui.Open<DataEdit>();
            Assert.NotNull(edit);
            Assert.False(admin.Visible);
            Ui.Click(edit, "button2_Click");
            Assert.False(edit.Visible);
            Assert.NotNull(Ui.Open<Admin_menu>());
        }
    }
}
