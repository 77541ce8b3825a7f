using System;
using System.IO;
using PdfSharp.Fonts;

namespace recrruit2
{
    /// <summary>
    /// Serves "Times New Roman", the one family Blank and Admin_Blank draw with, to PDFsharp,
    /// which finds no font by itself outside Windows: from the Windows Fonts folder when it has
    /// the font, else Debian's metric-compatible Liberation Serif (fonts-liberation).
    /// </summary>
    class FontResolver : IFontResolver
    {
        // Indexed by face: 0 regular, 1 bold, 2 italic, 3 bold italic.
        private static readonly string[] windowsFiles = { "times.ttf", "timesbd.ttf", "timesi.ttf", "timesbi.ttf" };
        private static readonly string[] liberationFiles = { "LiberationSerif-Regular.ttf", "LiberationSerif-Bold.ttf", "LiberationSerif-Italic.ttf", "LiberationSerif-BoldItalic.ttf" };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(((isBold ? 1 : 0) + (isItalic ? 2 : 0)).ToString());
        }

        public byte[] GetFont(string faceName)
        {
            int face = int.Parse(faceName);
            string windows = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), windowsFiles[face]);
            if (File.Exists(windows))
                return File.ReadAllBytes(windows);
            return File.ReadAllBytes(Path.Combine("/usr/share/fonts/truetype/liberation", liberationFiles[face]));
        }
    }
}
