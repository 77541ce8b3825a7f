/*
 * Builds a two-page recruit form as a PDF from a template, fills it from the MySQL database for
 * one recruit id, opens it for viewing and prints a copy. The constructor stores the id in a
 * static field, imports both template pages into a new document, and then calls the three static
 * drawing methods. Each drawing method reads that id through returnID and draws text or the photo
 * at fixed point coordinates. Page one gets the recruit's record, the first three relatives and
 * the photo; page two gets relatives four to six and the summons date. Each drawing method catches
 * its own errors, so a failed query still lets the rest of the form be saved and printed.
 */
using MySql.Data.MySqlClient;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace recrruit2.Operator
{
    public class Blank : Form
    {
        private System.ComponentModel.IContainer components = null;

        // Текущий id новобранца
        static int id = 0;

        /// <summary>
        /// str must hold the recruit id as text. After the form setup the steps run in order
        /// (import, draw, save, copy, view, print) inside one try, so any exception ends the
        /// sequence with an error box.
        /// </summary>
        public Blank(String str)
        {
            try
            {
                // Convert.ToInt32 turns a null string into 0 and throws FormatException on text
                // like "12a", which the catch below reports before anything is drawn. The value
                // must be stored here before the static drawing methods run, because they read it
                // only through returnID.
                id = Convert.ToInt32(str);

                // Создаём пустой документ
                PdfDocument outputDocument = new PdfDocument();
                PdfPage page1;
                PdfPage page2;

                PdfPage pdfOutPage1 = new PdfPage();
                PdfPage pdfOutPage2 = new PdfPage();

                InitializeComponent();
                // FixedDialog keeps the user from resizing the window.
                this.FormBorderStyle = FormBorderStyle.FixedDialog;

                // Import mode is what lets PDFsharp copy these pages into another document. The
                // path is relative, so template.pdf is looked up in the process's working
                // directory, and it must have at least two pages or Pages[1] throws.
                PdfDocument inputDocument = PdfReader.Open("template.pdf", PdfDocumentOpenMode.Import);
                page1 = inputDocument.Pages[0];
                page2 = inputDocument.Pages[1];

                // AddPage returns the page as it now exists in outputDocument, so drawing has to
                // target these returned pages, not page1 and page2 from the template.
                pdfOutPage1 = outputDocument.AddPage(page1);
                pdfOutPage2 = outputDocument.AddPage(page2);

                // XGraphics measures in points from the top-left corner, and every coordinate in
                // the draw methods uses that system.
                XGraphics xgraph = XGraphics.FromPdfPage(pdfOutPage1);
                XGraphics xgraph2 = XGraphics.FromPdfPage(pdfOutPage2);

                DrawFieldsFp(xgraph);
                DrawFieldsSp(xgraph2);
                // The photo goes on page one, so it reuses xgraph.
                DrawImage(xgraph);


                // The form is saved before Process.Start, because the viewer opens whatever file
                // is on disk at that moment. A document is saved only once.
                outputDocument.Save("newPdf.pdf");
                // Printing loads this copy, which is separate from the file handed to the viewer,
                // so it is made before the viewer can hold that file.
                File.Copy("newPdf.pdf", "newPdf1.pdf", true);
                // Process.Start with a file name opens it in whatever application the system
                // associates with PDF files.
                Process.Start("newPdf.pdf");

                using (Spire.Pdf.PdfDocument pdf_r = new Spire.Pdf.PdfDocument())
                {
                    pdf_r.LoadFromFile("newPdf1.pdf");
                    // Prints to the default printer with Spire's default settings; the using block
                    // releases the loaded document afterwards.
                    pdf_r.PrintDocument.Print();
                }
            }
            catch (Exception msg)
            {
                // Failures from parsing the id through to printing land here. Drawing errors do
                // not, since each draw method shows its own message and returns normally.
                MessageBox.Show(msg.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Because id is static, this returns the value from the most recently constructed Blank,
        /// not from a particular instance.
        /// </summary>
        static int returnID()
        {
            return id;
        }

        // Первая страница
        private static void DrawFieldsFp(XGraphics gfx)
        {
            try
            {
                // Unicode encoding lets the Cyrillic text from the database be drawn with this
                // font.
                XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Default);
                XFont font = new XFont("Times New Roman", 10, XFontStyleEx.Bold, options);

                DbConnection conn = new DbConnection();
                MySqlCommand command = new MySqlCommand("SELECT * FROM Recruits WHERE id = @id", conn.GetConnection());

                command.Parameters.AddWithValue("@id", returnID());

                MySqlDataReader reader = command.ExecuteReader();

                // Every row returned is drawn at the same coordinates, so more than one match for
                // the id would print overlapping text.
                while (reader.Read())
                {
                    gfx.DrawString(reader[0].ToString(), font, XBrushes.Black, 375, 70); // Призывной номер рекрута
                    // Columns 2, 1 and 3 are joined in that order with single spaces. Column
                    // positions follow the Recruits table, since the query uses SELECT *.
                    gfx.DrawString(reader.GetString(2) + " " + reader.GetString(1) + " " + reader.GetString(3), font, XBrushes.Black, 139, 145); // ФИО рекрута
                    // The {0} format writes the number without padding, so a birth date of 7 March
                    // 1999 appears as 7, 3 and 1999 in three separate boxes at x 129, 151 and 175.
                    gfx.DrawString(string.Format("{0}", Convert.ToDateTime(reader[5]).Day), font, XBrushes.Black, 129, 169); // День рождения
                    gfx.DrawString(string.Format("{0}", Convert.ToDateTime(reader[5]).Month), font, XBrushes.Black, 151, 169); // Месяц рождения
                    gfx.DrawString(string.Format("{0}", Convert.ToDateTime(reader[5]).Year), font, XBrushes.Black, 175, 169); // Год рождения
                    gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 297, 169); // Место рождения
                    gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 370, 169); // Район рождения
                    gfx.DrawString(reader.GetString(8), font, XBrushes.Black, 100, 191); // Область рождения
                    gfx.DrawString(reader.GetString(9), font, XBrushes.Black, 106, 213); // Гражданство
                    // The stored number is drawn with a leading plus sign added here.
                    gfx.DrawString("+" + reader.GetString(10), font, XBrushes.Black, 195, 237); // Контактный телефон
                    gfx.DrawString(reader.GetString(12), font, XBrushes.Black, 75, 308); // Семейное положение
                    gfx.DrawString(reader.GetString(11), font, XBrushes.Black, 91, 331); // Образование
                    gfx.DrawString(reader.GetString(14), font, XBrushes.Black, 46, 403); // Место работы
                    gfx.DrawString("", font, XBrushes.Black, 46, 418); // Полная адресная строка работы
                    gfx.DrawString("", font, XBrushes.Black, 46, 433); // Полная адресная строка работы
                    gfx.DrawString("", font, XBrushes.Black, 46, 448);// Полная адресная строка работы
                    gfx.DrawString("", font, XBrushes.Black, 46, 463);// Полная адресная строка работы

                    gfx.DrawString(reader.GetString(15), font, XBrushes.Black, 193, 485); // Воинская обязанность
                }
                conn.CloseConnection();

                // i counts relatives read so far, starting at 1, and chooses the block on the page
                // for each one.
                int i = 1;
                command = new MySqlCommand("SELECT * FROM Relatives WHERE Recruit_id = @Recruit_id", conn.GetConnection());

                command.Parameters.AddWithValue("@Recruit_id", returnID());

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    switch (i)
                    {
                        case 1:
                            gfx.DrawString(reader.GetString(3) + " " + reader.GetString(2) + " " + reader.GetString(4), font, XBrushes.Black, 75, 556); // ФИО родственника
                            gfx.DrawString(reader.GetString(5), font, XBrushes.Black, 455, 556); // Дата рождения родственника
                            gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 106, 579); // Местро рождения родственника
                            gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 195, 602); // Местро работы родственника
                            i += 1;
                            break;
                        case 2:
                            gfx.DrawString(reader.GetString(3) + " " + reader.GetString(2) + " " + reader.GetString(4), font, XBrushes.Black, 75, 625); // ФИО родственника
                            gfx.DrawString(reader.GetString(5), font, XBrushes.Black, 455, 625); // Дата рождения родственника
                            gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 106, 648); // Местро рождения родственника
                            gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 195, 671); // Местро работы родственника
                            i += 1;
                            break;
                        case 3:
                            gfx.DrawString(reader.GetString(3) + " " + reader.GetString(2) + " " + reader.GetString(4), font, XBrushes.Black, 75, 694); // ФИО родственника
                            gfx.DrawString(reader.GetString(5), font, XBrushes.Black, 455, 694); // Дата рождения родственника
                            gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 106, 717); // Местро рождения родственника
                            gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 195, 740); // Местро работы родственника
                            i += 1;
                            break;
                        // Any relative after the third is left to page two.
                        default:
                            i += 1;
                            break;
                    }
                }
                conn.CloseConnection();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Вторая страница
        private static void DrawFieldsSp(XGraphics gfx)
        {
            try
            {
                XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Default);
                XFont font = new XFont("Times New Roman", 10, XFontStyleEx.Bold, options);

                DbConnection conn = new DbConnection();
                // Page two takes the fourth to sixth relatives, in the same order. Its blocks start
                // at y = 67 and are 69 points apart (67, 136, 205).
                int i = 1;

                // This query is run again rather than shared with page one, so the split between
                // pages relies on both queries returning the relatives in the same order; there is
                // no ORDER BY.
                MySqlCommand command = new MySqlCommand("SELECT * FROM Relatives WHERE Recruit_id = @Recruit_id", conn.GetConnection());

                command.Parameters.AddWithValue("@Recruit_id", returnID());

                MySqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Trace: rows one to three hit default and raise i to 4, so the fourth row
                    // lands in case 4 at y 67.
                    switch (i)
                    {
                        case 4:
                            gfx.DrawString(reader.GetString(3) + " " + reader.GetString(2) + " " + reader.GetString(4), font, XBrushes.Black, 75, 67); // ФИО родственника
                            gfx.DrawString(reader.GetString(5), font, XBrushes.Black ,455, 67); // Дата рождения родственника
                            gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 106, 90); // Местро рождения родственника
                            gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 195, 113); // Местро работы родственника
                            i += 1;
                            break;
                        case 5:
                            gfx.DrawString(reader.GetString(3) + " " + reader.GetString(2) + " " + reader.GetString(4), font, XBrushes.Black, 75, 136); // ФИО родственника
                            gfx.DrawString(reader.GetString(5), font, XBrushes.Black, 455, 136); // Дата рождения родственника
                            gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 106, 159); // Местро рождения родственника
                            gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 195, 182); // Местро работы родственника
                            i += 1;
                            break;
                        case 6:
                            gfx.DrawString(reader.GetString(3) + " " + reader.GetString(2) + " " + reader.GetString(4), font, XBrushes.Black, 75, 205); // ФИО родственника
                            gfx.DrawString(reader.GetString(5), font, XBrushes.Black, 455, 205); // Дата рождения родственника
                            gfx.DrawString(reader.GetString(6), font, XBrushes.Black, 106, 228); // Местро рождения родственника
                            gfx.DrawString(reader.GetString(7), font, XBrushes.Black, 195, 251); // Местро работы родственника
                            i += 1;
                            break;
                        default:
                            i += 1;
                            break;
                    }
                }
                conn.CloseConnection();

                // Summons rows are matched on their Recruit column against the same id.
                command = new MySqlCommand("SELECT * FROM Summons WHERE Recruit = @Recruit", conn.GetConnection());
                command.Parameters.AddWithValue("@Recruit", returnID());

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Column 2 is drawn as day, month and year at y 767, unpadded like the birth
                    // date; several summons rows would draw over each other.
                    gfx.DrawString(string.Format("{0}", Convert.ToDateTime(reader[2]).Day), font, XBrushes.Black, 205, 767); // День
                    gfx.DrawString(string.Format("{0}", Convert.ToDateTime(reader[2]).Month), font, XBrushes.Black, 227, 767); // Месяц
                    gfx.DrawString(string.Format("{0}", Convert.ToDateTime(reader[2]).Year), font, XBrushes.Black, 251, 767); // Год
                }
                conn.CloseConnection();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Фотография
        private static void DrawImage(XGraphics gfx)
        {
            try
            {
                ByteArrays sc = new ByteArrays();

                DbConnection conn = new DbConnection();

                MySqlCommand command = new MySqlCommand("SELECT * FROM Recruits WHERE id = @id", conn.GetConnection());
                command.Parameters.AddWithValue("@id", returnID());

                MySqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // Column 4 must hold a byte array. Any other type makes the cast throw, and
                    // the catch then shows the message without drawing the photo.
                    Image image = sc.byteArrayToImage((byte[])reader[4]);
                    MemoryStream stream = new MemoryStream();
                    // The Image is written out as PNG into a memory stream, which is the form
                    // XImage.FromStream reads from here.
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    XImage imageH = XImage.FromStream(stream);

                    // The photo is scaled into a 120 by 160 point box with its top-left corner at
                    // (435, 110), a 3:4 shape whatever the source size.
                    gfx.DrawImage(imageH, 435, 110, 120, 160);
                }
                conn.CloseConnection();
            }
            catch (Exception msg)
            {
                MessageBox.Show(msg.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empty Load handler wired up in InitializeComponent; all work happens in the constructor
        /// before the form is shown.
        /// </summary>
        private void Blank_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard Windows Forms disposal: the components container is released only on an
        /// explicit dispose and only when it exists.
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
        /// Sets the window to 800 by 450, centered on the screen, and hooks Blank_Load; no controls
        /// are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "Blank";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Blank_Load);
            this.ResumeLayout(false);
        }
    }
}
