/*
 * Builds a two-page filled form for one recruit, then saves it, opens it and prints it. The
 * constructor stores the recruit id in a static field, imports the first two pages of
 * Template_1.pdf into a new document and gives each page an XGraphics. The drawing methods then
 * read the id through returnID, query the database and draw text and a photo at fixed positions.
 * The first page gets the recruit's details, up to three relatives and the photo. The second page
 * gets relatives four to six and the medical exam, summons and military office data.
 */
using MySql.Data.MySqlClient;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Spire.Pdf;
using System;
using System.Data;
using System.Windows.Forms;

namespace recrruit2.Admin
{
    /// <summary>
    /// The form has no controls of its own, and all the work happens in the constructor, so
    /// creating an instance builds and prints the document.
    /// </summary>
    public class Admin_Blank : Form
    {
        /// <summary>
        /// Static, so every instance and every static drawing method shares it. The drawing methods
        /// read whatever value the latest constructor stored.
        /// </summary>
        private static int id = 0;
        public Admin_Blank(int ids)
        {
            try
            {
                // Set before any drawing call, because each of them uses it as its query
                // parameter.
                id = ids;
                PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();
                PdfSharp.Pdf.PdfPage page, page1;
                PdfSharp.Pdf.PdfPage pdfSharpPage1 = new PdfSharp.Pdf.PdfPage();
                PdfSharp.Pdf.PdfPage pdfSharpPage2 = new PdfSharp.Pdf.PdfPage();
                InitializeComponent();
                FormBorderStyle = FormBorderStyle.FixedDialog;
                // Import mode opens the template only as a source of pages. The template must have
                // at least two pages, or Pages[1] throws; the catch below then shows the message
                // and nothing is saved or printed.
                PdfSharp.Pdf.PdfDocument mdp = PdfReader.Open("Template_1.pdf", PdfDocumentOpenMode.Import);
                page = mdp.Pages[0];
                page1 = mdp.Pages[1];
                // AddPage returns the page as it belongs to the new document. Drawing has to
                // target these returned pages, not the template's pages.
                pdfSharpPage1 = doc.AddPage(page);
                pdfSharpPage2 = doc.AddPage(page1);
                XGraphics gfx = XGraphics.FromPdfPage(pdfSharpPage1);
                XGraphics gfxs = XGraphics.FromPdfPage(pdfSharpPage2);
                // Each drawing method catches its own exceptions. A failed query therefore shows a
                // message box while the later methods still run, and the saved file keeps whatever
                // was drawn before the failure.
                DrawFieldsFp(gfx);
                DrawFieldsSp(gfxs);
                DrawImage(gfx);
                // The file is written to the working directory under a fixed name, so each run
                // replaces the previous form. A document is saved only once.
                doc.Save("newPdf1.pdf");
                // Process.Start runs on the file saved just above, so it must stay after Save.
                System.Diagnostics.Process.Start("newPdf1.pdf");

                using (Spire.Pdf.PdfDocument doc2 = new Spire.Pdf.PdfDocument())
                {
                    // Spire loads the saved file again from disk for printing.
                    doc2.LoadFromFile("newPdf1.pdf");
                    // Printing uses the PrintDocument's default printer settings.
                    doc2.PrintDocument.Print();
                }
            }
            catch (Exception ex)
            {
                // Reached for failures in loading the template, importing pages, saving, opening
                // or printing. Failures inside the drawing methods are already caught there.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Admin_Blank_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Supplies the static id to the query parameters of the drawing methods.
        /// </summary>
        private static int returnID()
        {
            return id;
        }

        /// <summary>
        /// Fills the first page with two queries: one on Recruits for the recruit's own fields,
        /// then one on Relatives for up to three relatives. Columns are read by index from SELECT
        /// *, so the table's column order decides which value lands at which position.
        /// </summary>
        static void DrawFieldsFp(XGraphics gfx)
        {
            try
            {
                //Шрифт
                XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode, PdfSharp.Pdf.PdfFontEmbedding.Always);
                // Unicode encoding lets database text with non-Latin letters be drawn, and Always
                // embedding puts the font into the saved file.
                XFont font = new XFont("Times New Roman", 10, XFontStyleEx.Bold, options);
                //Основная информация
                DbConnection db = new DbConnection();
                var select = new MySqlCommand("SELECT * FROM Recruits WHERE id = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", returnID());
                // The filter is the id parameter. If several rows match, each one draws over the
                // same positions.
                MySqlDataReader myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    //Призыв
                    gfx.DrawString(myReader[0].ToString(), font, XBrushes.Black, 375, 70);
                    //ФИО
                    gfx.DrawString(myReader.GetString(2) + " " + myReader.GetString(1) + " " + myReader.GetString(3), font, XBrushes.Black, 139, 145);
                    //Дата рождения
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[5]).Day}"), font, XBrushes.Black, 129, 169);
                    // Column 5 is converted to a date and split into day, month and year, each
                    // drawn at its own x position without leading zeros, so day 9 appears as "9",
                    // not "09".
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[5]).Month}"), font, XBrushes.Black, 151, 169);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[5]).Year}"), font, XBrushes.Black, 175, 169);
                    
                    //Место рождения
                    gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 297, 169);
                    //Страна рождения
                    gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 370, 169);

                    //Регион рождения
                    gfx.DrawString(myReader.GetString(8), font, XBrushes.Black, 100, 191);
                    //Район рождения
                    gfx.DrawString(myReader.GetString(9), font, XBrushes.Black, 106, 213);
                    //Телефон
                    gfx.DrawString("+" + myReader.GetString(10), font, XBrushes.Black, 195, 237);

                    //Место пребывания
                    gfx.DrawString(myReader.GetString(12), font, XBrushes.Black, 75, 308);
                    //Проживает
                    gfx.DrawString(myReader.GetString(11), font, XBrushes.Black, 91, 331);

                    //Состав семьи
                    gfx.DrawString(myReader.GetString(14), font, XBrushes.Black, 46, 403);
                    gfx.DrawString("", font, XBrushes.Black, 46, 418);
                    gfx.DrawString("", font, XBrushes.Black, 46, 433);
                    gfx.DrawString("", font, XBrushes.Black, 46, 448);
                    gfx.DrawString("", font, XBrushes.Black, 46, 463);
                    gfx.DrawString(myReader.GetString(15), font, XBrushes.Black, 193, 485);
                }
                // CloseConnection is called after each reader loop and before the next command is
                // created. Every query in this file follows the same pattern.
                db.CloseConnection();

                //Родители и родственники
                int i = 1;
                // The counter i gives each row's position in the order the reader returns rows.
                // Rows 1 to 3 get blocks starting at y 556, 625 and 694, which are 69 points
                // apart.
                select = new MySqlCommand("SELECT * FROM Relatives WHERE Recruit_id = @Recruit_id", db.GetConnection());
                select.Parameters.AddWithValue("@Recruit_id", returnID());
                myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    switch (i)
                    {
                        // Each relative block puts the name from columns 3, 2 and 4 and column 5
                        // on one line. Columns 6 and 7 go on the next two lines, 23 points lower
                        // each (556, 579, 602).
                        case 1:
                            //ФИО
                            gfx.DrawString(myReader.GetString(3) + " " + myReader.GetString(2) + " " + myReader.GetString(4), font, XBrushes.Black, 75, 556);
                            //Контактный
                            gfx.DrawString(myReader.GetString(5), font, XBrushes.Black, 455, 556);
                            //Адрес проживания
                            gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 106, 579);
                            //Место работы
                            gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 195, 602);
                            i++;
                            break;
                        case 2:
                            //ФИО
                            gfx.DrawString(myReader.GetString(3) + " " + myReader.GetString(2) + " " + myReader.GetString(4), font, XBrushes.Black, 75, 625);
                            //Контактный
                            gfx.DrawString(myReader.GetString(5), font, XBrushes.Black, 455, 625);
                            //Адрес проживания
                            gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 106, 648);
                            //Место работы
                            gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 195, 671);
                            i++;
                            break;
                        case 3:
                            //ФИО
                            gfx.DrawString(myReader.GetString(3) + " " + myReader.GetString(2) + " " + myReader.GetString(4), font, XBrushes.Black, 75, 694);
                            //Контактный
                            gfx.DrawString(myReader.GetString(5), font, XBrushes.Black, 455, 694);
                            //Адрес проживания
                            gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 106, 717);
                            //Место работы
                            gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 195, 740);
                            i++;
                            break;
                        // A fourth and later relative is only counted here; the second page draws
                        // the fourth to sixth by the same count.
                        default:
                            i++;
                            break;
                    }
                }
                db.CloseConnection();

            }
            catch (Exception ex)
            {
                // Any exception skips the rest of this method, but fields already drawn stay on
                // the page.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the second page from six queries in order: Relatives, Recruits, Med_exam, Summons,
        /// Staff and military_office. The Recruits query must run before Med_exam, Staff and
        /// military_office, because md and mill read from it are their parameters.
        /// </summary>
        static void DrawFieldsSp(XGraphics gfx)
        {
            try
            {
                //Шрифт
                XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode, PdfSharp.Pdf.PdfFontEmbedding.Always);
                XFont font = new XFont("Times New Roman", 10, XFontStyleEx.Bold, options);

                //Основная информация
                DbConnection db = new DbConnection();

                //Родители и родственники вторая страница
                int i = 1;
                // Runs the same Relatives query as the first page; since rows 1 to 3 go to the
                // first page, this switch draws rows 4 to 6 at the second page's positions.
                var select = new MySqlCommand("SELECT * FROM Relatives WHERE Recruit_id = @Recruit_id", db.GetConnection());
                select.Parameters.AddWithValue("@Recruit_id", returnID());
                MySqlDataReader myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    switch (i)
                    {
                        // With five relatives, rows 1 to 3 fall to default and only raise i. Rows
                        // 4 and 5 are drawn, and the third block on this page stays blank.
                        case 4:
                            //ФИО
                            gfx.DrawString(myReader.GetString(3) + " " + myReader.GetString(2) + " " + myReader.GetString(4), font, XBrushes.Black, 75, 67);
                            //Контактный
                            gfx.DrawString(myReader.GetString(5), font, XBrushes.Black, 455, 67);
                            //Адрес проживания
                            gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 106, 90);
                            //Место работы
                            gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 195, 113);
                            i++;
                            break;
                        case 5:
                            //ФИО
                            gfx.DrawString(myReader.GetString(3) + " " + myReader.GetString(2) + " " + myReader.GetString(4), font, XBrushes.Black, 75, 136);
                            //Контактный
                            gfx.DrawString(myReader.GetString(5), font, XBrushes.Black, 455, 136);
                            //Адрес проживания
                            gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 106, 159);
                            //Место работы
                            gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 195, 182);
                            i++;
                            break;
                        case 6:
                            //ФИО
                            gfx.DrawString(myReader.GetString(3) + " " + myReader.GetString(2) + " " + myReader.GetString(4), font, XBrushes.Black, 75, 205);
                            //Контактный
                            gfx.DrawString(myReader.GetString(5), font, XBrushes.Black, 455, 205);
                            //Адрес проживания
                            gfx.DrawString(myReader.GetString(6), font, XBrushes.Black, 106, 228);
                            //Место работы
                            gfx.DrawString(myReader.GetString(7), font, XBrushes.Black, 195, 251);
                            i++;
                            break;
                        // Rows from the seventh on are only counted, so the form shows at most six
                        // relatives across both pages.
                        default:
                            i++;
                            break;
                    }
                }
                db.CloseConnection();
                //Медицинская комиссия
                int md = 0;
                //Повестка
                string fio = "";
                // md and mill start at 0 and keep that value if no Recruits row is found, in which
                // case the later queries run with 0 as their key.
                int mill = 0;

                select = new MySqlCommand("SELECT * FROM Recruits WHERE id = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", returnID());
                myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    // Column 17 becomes the key for the Med_exam query, and column 19 becomes the
                    // key for both Staff and military_office. If several rows match, the last
                    // row's values win.
                    md = myReader.GetInt32(17);
                    // The name is kept here and drawn later in the summons section, using the same
                    // column order 2, 1, 3 as the first page.
                    fio = myReader.GetString(2) + " " + myReader.GetString(1) + " " + myReader.GetString(3);
                    mill = myReader.GetInt32(19);
                }
                db.CloseConnection();
                //Вывод результата комиссии
                select = new MySqlCommand("SELECT * FROM Med_exam WHERE id = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", md);
                myReader = select.ExecuteReader();

                // Med_exam columns are drawn top to bottom in the order 4, 2, 1. The date in
                // column 3 is then split into day, month and year like the birth date.
                while (myReader.Read())
                {
                    //Место проживания
                    gfx.DrawString(myReader[4].ToString(), font, XBrushes.Black, 112, 321);
                    //Годность
                    gfx.DrawString(myReader[2].ToString(), font, XBrushes.Black, 91, 344);
                    //Категория
                    gfx.DrawString(myReader[1].ToString(), font, XBrushes.Black, 114, 367);
                    //Дата прохождения
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[3]).Day}"), font, XBrushes.Black, 139, 392);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[3]).Month}"), font, XBrushes.Black, 161, 392);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[3]).Year}"), font, XBrushes.Black, 183, 392);
                }
                db.CloseConnection();

                //Повестка
                DateTime dates = new DateTime();

                // Filtered by the Recruit column. The static id is read directly here, which is
                // the same value returnID returns.
                select = new MySqlCommand("SELECT * FROM Summons WHERE Recruit = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", id);
                myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    //Дата выдачи
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[1]).Day}"), font, XBrushes.Black, 144, 462);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[1]).Month}"), font, XBrushes.Black, 168, 462);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[1]).Year}"), font, XBrushes.Black, 191, 462);
                    //Дата явки
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[2]).Day}"), font, XBrushes.Black, 103, 484);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[2]).Month}"), font, XBrushes.Black, 127, 484);
                    gfx.DrawString(string.Format($"{Convert.ToDateTime(myReader[2]).Year}"), font, XBrushes.Black, 149, 484);
                    // dates keeps column 2 of the last summons row for the footer. With no summons
                    // row it keeps the default DateTime, so the footer draws day 1, month 1 and
                    // year 1.
                    dates = Convert.ToDateTime(myReader[2]);
                    //Срочник
                    gfx.DrawString(fio ?? "", font, XBrushes.Black, 144, 507);
                    //Вызывной пункт
                    gfx.DrawString(myReader[3].ToString(), font, XBrushes.Black, 112, 530);
                }
                db.CloseConnection();

                //Месту явки
                string place_of_appearance = "";
                // Staff is filtered by the military office key, and if several rows match, only
                // the last row's name is kept.
                select = new MySqlCommand("SELECT * FROM Staff WHERE Millitary_Office = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", mill);
                myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    place_of_appearance = myReader.GetString(2) + " " + myReader.GetString(1) + " " + myReader.GetString(3);
                }
                db.CloseConnection();

                select = new MySqlCommand("SELECT * FROM military_office WHERE id = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", mill);
                myReader = select.ExecuteReader();

                // Drawn once per military_office row. The staff name built above is used here, so
                // the Staff query has to run first.
                while (myReader.Read())
                {
                    //Кабинет-номер
                    gfx.DrawString(string.Format($"{myReader.GetInt32(1)}"), font, XBrushes.Black, 89, 600);
                    gfx.DrawString(myReader[2].ToString(), font, XBrushes.Black, 100, 624);
                    //На врача
                    gfx.DrawString(place_of_appearance, font, XBrushes.Black, 201, 646);
                }
                db.CloseConnection();

                // Drawn after all the queries and outside any loop, so the footer appears even
                // when the summons query returns nothing. It repeats the summons' column 2 date at
                // new positions.
                gfx.DrawString(dates.Day.ToString(), font, XBrushes.Black, 205, 762);
                gfx.DrawString(dates.Month.ToString(), font, XBrushes.Black, 229, 762);
                gfx.DrawString(dates.Year.ToString(), font, XBrushes.Black, 249, 762);

            }
            catch (Exception ex)
            {
                // A failure in any query leaves the later sections of the second page empty,
                // because the rest of the try block is skipped.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws the recruit's photo on the first page. Column 4 is cast to byte[], turned into an
        /// image by ByteArrays, written as PNG into a memory stream and drawn in a 120 by 160 point
        /// box at (435, 110). A DBNull in column 4 makes the cast throw, and the catch shows the
        /// message with no photo drawn.
        /// </summary>
        private static void DrawImage(XGraphics gfx)
        {
            try
            {
                ByteArrays cls = new ByteArrays();
                DbConnection db = new DbConnection();
                var select = new MySqlCommand("SELECT * FROM Recruits WHERE id = @id", db.GetConnection());
                select.Parameters.AddWithValue("@id", returnID());
                MySqlDataReader myReader = select.ExecuteReader();

                while (myReader.Read())
                {
                    System.Drawing.Image logo = cls.byteArrayToImage((byte[])myReader[4]);
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

                    logo.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    XImage myXImg = XImage.FromStream(memoryStream);
                    gfx.DrawImage(myXImg, 435, 110, 120, 160);
                }
                db.CloseConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null, this branch is
            // skipped and only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Admin_Blank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 168);
            this.Name = "Admin_Blank";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Admin_Blank_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
