/*
 * Tests for the Login form: the captcha, the credential check and the lock after three failed
 * attempts. The assembly attribute turns off parallel runs across every test class, because all
 * tests share one database and Application.OpenForms. Each test starts from a database that holds
 * only the admin account. SignIn fills the email, password and the form's own captcha Code, clicks
 * confirm, and hands back the message-box texts.
 */
using System.Windows.Forms;
using recrruit2.Admin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace recrruit2.Tests
{
    public class SignInTests
    {
        public SignInTests()
        {
            Db.Reset();
        }

        static Login SignIn(string email, string password, out System.Collections.Generic.List<string> shown)
        {
            Login login = new Login();
            // The form is shown so the tests can later check that it hides after a successful
            // sign-in.
            login.Show();
            Ui.Text(login, "tLogin", email);
            Ui.Text(login, "tPas", password);
            // Typing the form's current Code always satisfies the captcha.
            Ui.Text(login, "Capcha_textbox", login.Code);
            shown = Ui.Click(login, "Capcha_Confirm_Click");
            return login;
        }

        [Fact]
        public void AdminSignsInToTheAdminMenu()
        {
            Login login = SignIn("admin@recrruit2.local", "admin", out var shown);

            Assert.Equal(new[] { "Капча введена верно" }, shown);
            Assert.NotNull(Ui.Open<Admin_menu>());
            Assert.True(Ui.Open<Admin_menu>().Visible);
            Assert.False(login.Visible);
        }

        [Fact]
        public void WrongCaptchaCountsAsAFailureAndDrawsANewCode()
        {
            Login login = new Login();
            string code = login.Code;
            // Appending a character makes the answer wrong. The expected result is one message, a
            // new five-character code, a cleared box and count 1.
            Ui.Text(login, "Capcha_textbox", code + "x");

            Assert.Equal(new[] { "Капча введена неверно" }, Ui.Click(login, "Capcha_Confirm_Click"));
            Assert.NotEqual(code, login.Code);
            Assert.Equal(5, login.Code.Length);
            Assert.Equal("", Ui.Get<TextBox>(login, "Capcha_textbox").Text);
            Assert.Equal(1, Ui.Get<int>(login, "count"));
        }

        [Fact]
        public void ThreeFailuresLockTheButtonEvenForTheRightAnswer()
        {
            Login login = new Login();
            // The captcha box is empty on these three clicks, so each one counts as a failure.
            for (int i = 0; i < 3; i++)
                Ui.Click(login, "Capcha_Confirm_Click");
            Ui.Text(login, "tLogin", "admin@recrruit2.local");
            Ui.Text(login, "tPas", "admin");
            Ui.Text(login, "Capcha_textbox", login.Code);

            // With three failures recorded, even correct data only produces the lock message, and
            // no menu opens.
            Assert.Equal(new[] { "Слишком много попыток входа, перезапустите программу для продолжения использования" }, Ui.Click(login, "Capcha_Confirm_Click"));
            Assert.False(Ui.Get<Button>(login, "Capcha_Confirm").Enabled);
            Assert.Null(Ui.Open<Admin_menu>());
        }

        [Fact]
        public void WrongPasswordAndUnknownEmailOpenNoMenuAndLeaveTheNextTry()
        {
            // A wrong password counts as one failure but leaves the button enabled.
            Login wrong = SignIn("admin@recrruit2.local", "wrong", out var shown);
            Assert.Equal(new[] { "Капча введена верно", "Пароль введены не верно" }, shown);
            Assert.Equal(1, Ui.Get<int>(wrong, "count"));
            Assert.True(Ui.Get<Button>(wrong, "Capcha_Confirm").Enabled);

            // An unknown email does not increase count, which stays at 0.
            Login login = SignIn("nobody@recrruit2.local", "admin", out shown);
            Assert.Equal(new[] { "Капча введена верно", "Аккаунта с такими данными не найденно" }, shown);
            Assert.Equal(0, Ui.Get<int>(login, "count"));
            Assert.True(Ui.Get<Button>(login, "Capcha_Confirm").Enabled);
            Assert.Null(Ui.Open<Admin_menu>());

            // The earlier form still works after a single failure: the right password now opens
            // the admin menu.
            Ui.Text(wrong, "tPas", "admin");
            Assert.Equal(new[] { "Капча введена верно" }, Ui.Click(wrong, "Capcha_Confirm_Click"));
            Assert.NotNull(Ui.Open<Admin_menu>());
        }
    }
}
