/*
 * Helpers shared by the test classes. Ui reaches forms' non-public fields and handlers by
 * reflection and collects the texts of the message boxes those handlers raise. Db runs SQL against
 * the MySQL database named by the "recrruit2" connection string, and each call opens its own
 * connection. Reset also disposes every open form, so forms from one test never leak into the next
 * test's box scanning or Open lookups.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace recrruit2.Tests
{
    /// <summary>
    /// Drives the forms as a user would, through their own handlers, and answers the message
    /// boxes they show (modal under Mono) from a timer that runs inside the box's own loop.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers public and non-public instance members only; static members are not found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object form, string field)
        {
            // Reads fields only, not properties. An unknown name makes GetField return null and
            // throws NullReferenceException. Value types such as int are unboxed by the cast.
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        public static void Text(object form, string control, string text)
        {
            // Typing through the base Control lets any control's Text be set the same way.
            Get<Control>(form, control).Text = text;
        }

        /// <summary>Runs a handler and returns the texts of the message boxes it showed.</summary>
        public static List<string> Click(object form, string handler, DialogResult answer = DialogResult.OK)
        {
            // The handler receives a null sender and EventArgs.Empty. An unknown handler name
            // throws NullReferenceException.
            return Boxes(() => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty }), answer);
        }

        public static List<string> Boxes(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> shown = new List<string>();
            // This is the Windows Forms timer. It ticks on the UI thread through the message loop,
            // and a modal box pumps that loop while action is blocked, so a tick can close the
            // box. The ticks come every 20 ms.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // Boxes are found by the type name MessageBoxForm, and their text is read from its
                // msgbox_text field. The list is copied first because closing a box changes
                // OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    // Setting DialogResult on a modal form closes it and returns answer to the
                    // code that showed the box.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            catch (TargetInvocationException ex)
            {
                // Invoke wraps a handler's exception, so the inner exception is rethrown for the
                // test to see. Actions that are not reflective are never wrapped.
                throw ex.InnerException;
            }
            finally
            {
                // Stopping in finally means a failed action leaves no timer running to answer
                // boxes in a later test.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        public static T Open<T>() where T : Form
        {
            // Returns the most recently opened visible form of that type, or null when there is
            // none.
            return Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
        }
    }

    /// <summary>
    /// The test database: emptied before each test, with the admin account of db/setup.sql.
    /// </summary>
    static class Db
    {
        public static readonly string[] Tables = { "Users", "Recruits", "Relatives", "Med_exam", "Summons", "military_office", "Staff" };

        public static void Reset()
        {
            // TRUNCATE restarts the ids at 1. The tests rely on this when they refer to recruit 2
            // or office 1.
            foreach (string table in Tables)
                Exec("TRUNCATE TABLE " + table);
            // Email and password are stored as SHA2-256 hashes, so the login form must compare
            // hashes. Is_Admin 1 makes this the admin account.
            Exec("INSERT INTO Users(Email, Password, Name, Is_Admin) VALUES(SHA2('admin@recrruit2.local', 256), SHA2('admin', 256), 'Администратор', 1)");
            // The list is copied because disposing a form removes it from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        public static object Exec(string sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["recrruit2"].ConnectionString))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Each row's first column is read as a string, so the query must not return NULL there.
        /// </summary>
        public static List<string> Column(string sql)
        {
            List<string> rows = new List<string>();
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["recrruit2"].ConnectionString))
            {
                connection.Open();
                MySqlDataReader reader = new MySqlCommand(sql, connection).ExecuteReader();
                while (reader.Read())
                    rows.Add(reader.GetString(0));
            }
            return rows;
        }

        /// <summary>
        /// Builds an 8×8 GIF filled with one colour, used as the recruit photo.
        /// </summary>
        public static byte[] Photo(Color color)
        {
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
                return stream.ToArray();
            }
        }

        /// <summary>Inserts a recruit with a photo and returns its id.</summary>
        public static int Recruit(string surname, string name, string patronymic, string phone = "79990000000", string series = "4500", string study = "МГУ", string living = "Москва, ул. Ленина, 1", string born = "2004-05-06", int medExam = 0, int office = 0)
        {
            // The last statement, SELECT LAST_INSERT_ID(), supplies the scalar. The defaults
            // medExam 0 and office 0 match no seeded row.
            return Convert.ToInt32(Exec("INSERT INTO Recruits(Name, Surname, Patronymic, Photo, Date_of_born, Pasport_series, Passport_number, Place_registration, Place_living, Phone_number, Place_Study_Work, Military_Branch, Results_Medical_Examination, Military_Office)" +
                " VALUES(@p0, @p1, @p2, @p3, @p4, @p5, '123456', 'Тверь', @p6, @p7, @p8, 'ВДВ', @p9, @p10); SELECT LAST_INSERT_ID()",
                name, surname, patronymic, Photo(Color.Red), born, series, living, phone, study, medExam, office));
        }
    }
}
