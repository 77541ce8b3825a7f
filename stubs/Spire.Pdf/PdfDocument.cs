// Stand-in for the commercial Spire.PDF library, which no package registry here serves. It holds
// only what Blank, Admin_Blank and listRecruits call. The printer is a device, so Print() hands
// the loaded file to the spool folder printed/ beside the working directory instead.
using System;
using System.IO;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        internal string FileName;

        public PdfPrintDocument PrintDocument
        {
            get { return new PdfPrintDocument(this); }
        }

        public void LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Файл не найден", fileName);
            FileName = fileName;
        }

        public void Dispose()
        {
        }
    }

    public class PdfPrintDocument
    {
        private readonly PdfDocument document;

        internal PdfPrintDocument(PdfDocument document)
        {
            this.document = document;
        }

        public void Print()
        {
            Directory.CreateDirectory("printed");
            string job = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff_") + Path.GetFileName(document.FileName);
            File.Copy(document.FileName, Path.Combine("printed", job), true);
        }
    }
}
