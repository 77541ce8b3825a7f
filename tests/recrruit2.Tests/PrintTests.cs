/*
 * Tests that check the PDF questionnaires printed from the operator's recruit list and from the
 * admin DataEdit form. The static constructor installs the application's font resolver once. Each
 * instance then moves to the test binary folder, deletes the old PDFs and seeds the database. The
 * seed has one medical exam, one military office and two recruits. Only the second recruit is
 * linked to the exam and the office, and it also has four relatives and a summons. Each test
 * clicks a print handler and extracts the PDF text with the external pdftotext tool to check which
 * names appear.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Fonts;
using recrruit2.Admin;
using recrruit2.Operator;
using Xunit;

namespace recrruit2.Tests
{
    public class PrintTests
    {
        static PrintTests()
        {
            // As Program.Main does before any form draws.
            GlobalFontSettings.FontResolver = (IFontResolver)Activator.CreateInstance(typeof(Login).Assembly.GetType("recrruit2.FontResolver"));
        }

        public PrintTests()
        {
            // The PDFs are written and read by relative name, so the working directory must be the
            // test output folder. File.Delete does not throw when a file is absent.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete("newPdf.pdf");
            File.Delete("newPdf1.pdf");
            Db.Reset();
            Db.Exec("INSERT INTO Med_exam(Conclusion, Diagnosis, Date_medexam, LastNameInitials) VALUES('А', 'Здоров', '2024-03-01', 'Врачев В.В.')");
            Db.Exec("INSERT INTO military_office(NumberOffice, Name, Phone_Number, Locate) VALUES(12, 'Центральный', '74950000000', 'Москва')");
            Db.Recruit("Иванов", "Иван", "Иванович");
            // The values 1 point at the exam and office rows inserted just above, which get id 1
            // after the truncate.
            Db.Recruit("Петров", "Пётр", "Петрович", medExam: 1, office: 1);
            // All four relatives belong to recruit 2, the recruit that gets printed.
            Db.Exec("INSERT INTO Relatives(Recruit_id, Name, Surname, Patronymic, Degree, Place_living, Phone_number) VALUES(2, 'Олег', 'Петров', 'Ильич', 'Отец', 'Тверь', '79990000002')," +
                    "(2, 'Анна', 'Петрова', 'Сергеевна', 'Мать', 'Тверь', '79990000003'), (2, 'Игорь', 'Петров', 'Олегович', 'Брат', 'Тверь', '79990000004'), (2, 'Вера', 'Петрова', 'Олеговна', 'Сестра', 'Тверь', '79990000005')");
            Db.Exec("INSERT INTO Summons(date_send, date_appear, purpose, Recruit) VALUES('2024-05-01', '2024-05-10', 'Отправка', 2)");
        }

        static string Text(string pdf)
        {
            // The "-" argument makes pdftotext write to standard output, so pdftotext must be on
            // the PATH. The output is read to the end before WaitForExit, so a full pipe cannot
            // block the child process.
            Process process = Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return text;
        }

        [Fact]
        public void OperatorPrintsTheQuestionnaireOfTheRecruitShown()
        {
            listRecruits list = new listRecruits();
            // One step moves to recruit 2, the only recruit with relatives.
            Ui.Click(list, "b_next_Click");

            // Mono cannot open the saved file in a viewer: that error is the only message.
            Assert.Single(Ui.Click(list, "button2_Click"));
            string text = Text("newPdf.pdf");
            Assert.Contains("Петров Пётр Петрович", text);
            Assert.Contains("Петров Олег Ильич", text);
            // The fourth relative goes to page two.
            Assert.Contains("Петрова Вера Олеговна", text);
            // The first recruit's surname must not appear: only the recruit on screen is printed.
            Assert.DoesNotContain("Иванов", text);
            // The print copy is written before the viewer is asked to open the form.
            Assert.Equal(File.ReadAllBytes("newPdf.pdf"), File.ReadAllBytes("newPdf1.pdf"));
        }

        [Fact]
        public void OperatorPrintsTheQuestionnaireOfTheSearchResultShown()
        {
            // This becomes recruit 3. The full-name search below makes it the shown result, and
            // the questionnaire must follow the result rather than the table position.
            Db.Recruit("Волков", "Руслан", "Петрович", series: "4503");
            listRecruits list = new listRecruits();
            Ui.Get<ComboBox>(list, "comboBox2").SelectedIndex = 0;
            Ui.Text(list, "textBox1", "Волков Руслан Петрович");
            Ui.Click(list, "button1_Click");

            Assert.Single(Ui.Click(list, "button2_Click"));
            string text = Text("newPdf.pdf");
            Assert.Contains("Волков Руслан Петрович", text);
            Assert.DoesNotContain("Иванов", text);
        }

        [Fact]
        public void AdminPrintsTheFormOfTheChosenRow()
        {
            // The staff member belongs to office 1, which is recruit 2's office, and is expected
            // to appear in the form.
            Db.Exec("INSERT INTO Staff(Name, Surname, Patronymic, Millitary_Office) VALUES('Игорь', 'Хирургов', 'Олегович', 1)");
            // With recruit 1 gone, grid row 0 holds recruit 2. The current cell is set in column 1
            // of that row.
            Db.Exec("DELETE FROM Recruits WHERE id = 1");
            DataEdit edit = new DataEdit();
            edit.Show();
            Ui.Get<ComboBox>(edit, "comboBox1").SelectedIndex = 0;
            DataGridView grid = Ui.Get<DataGridView>(edit, "dataGridView1");
            grid.CurrentCell = grid[1, 0];

            Assert.Single(Ui.Click(edit, "button1_Click"));
            // The admin form is read from newPdf1.pdf, the same name the operator print uses for
            // its copy.
            string text = Text("newPdf1.pdf");
            Assert.Contains("Петров Пётр Петрович", text);
            Assert.Contains("Здоров", text);
            Assert.Contains("Хирургов Игорь Олегович", text);
            Assert.Contains("Петрова Вера Олеговна", text);
        }
    }
}
