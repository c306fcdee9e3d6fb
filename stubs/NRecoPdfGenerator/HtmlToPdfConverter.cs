// A stand-in for NReco.PdfGenerator.HtmlToPdfConverter, because the real one is not served by NuGet here and renders
// through a wkhtmltopdf binary that can't be had. GeneratePdf writes a small valid PDF (PDF 1.4, Helvetica) holding the
// text of the HTML (tags dropped, entities decoded, block elements as line breaks), wrapped onto pages of the chosen
// size and orientation. No layout, images or styles.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace NReco.PdfGenerator
{
    /// <summary>
    /// Text sits on a fixed grid of 5 points a character and 13 a line inside 40-point margins, so
    /// A4 portrait holds 103 characters by 58 lines, and table cells become text separated by two
    /// spaces; the real converter renders the HTML as a browser does.
    /// </summary>
    public class HtmlToPdfConverter
    {
        public PageSize Size { get; set; } = PageSize.Default;

        public PageOrientation Orientation { get; set; } = PageOrientation.Default;

        private const double FontSize = 10, LineHeight = 13, Margin = 40, CharWidth = FontSize * 0.5;

        public byte[] GeneratePdf(string htmlContent)
        {
            double width, height;
            SayfaOlcusu(out width, out height);
            List<string> lines = Wrap(HtmlToText(htmlContent ?? ""), (int)((width - 2 * Margin) / CharWidth));
            int perPage = Math.Max(1, (int)((height - 2 * Margin) / LineHeight));

            var pages = new List<List<string>>();
            for (int i = 0; i < lines.Count || pages.Count == 0; i += perPage)
                pages.Add(lines.GetRange(i, Math.Min(perPage, Math.Max(0, lines.Count - i))));

            // objects: 1 catalog, 2 pages, 3 font, then (page, content) pairs
            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            var kids = new StringBuilder();
            for (int p = 0; p < pages.Count; p++)
                kids.Append(4 + 2 * p).Append(" 0 R ");
            objects.Add("<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pages.Count; p++)
            {
                var content = new StringBuilder();
                content.Append("BT /F1 ").Append(Num(FontSize)).Append(" Tf ").Append(Num(LineHeight)).Append(" TL ")
                       .Append(Num(Margin)).Append(' ').Append(Num(height - Margin - FontSize)).Append(" Td\n");
                foreach (string line in pages[p])
                    content.Append('(').Append(Escape(line)).Append(") '\n");
                content.Append("ET");
                string stream = content.ToString();
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(width) + " " + Num(height) + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(stream) + " >>\nstream\n" + stream + "\nendstream");
            }

            using (var ms = new MemoryStream())
            {
                Write(ms, "%PDF-1.4\n");
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(ms.Position);
                    Write(ms, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                var sb = new StringBuilder();
                sb.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long o in offsets)
                    sb.Append(o.ToString("D10")).Append(" 00000 n \n");
                sb.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                Write(ms, sb.ToString());
                return ms.ToArray();
            }
        }

        private void SayfaOlcusu(out double width, out double height)
        {
            switch (Size)
            {
                case PageSize.A3: width = 842; height = 1191; break;
                case PageSize.Letter: width = 612; height = 792; break;
                case PageSize.Legal: width = 612; height = 1008; break;
                case PageSize.A5: width = 420; height = 595; break;
                default: width = 595; height = 842; break;
            }
            if (Orientation == PageOrientation.Landscape)
            {
                double w = width; width = height; height = w;
            }
        }

        private static string HtmlToText(string html)
        {
            string s = Regex.Replace(html, @"<(script|style|head)\b[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<\s*(br|/p|/div|/tr|/h[1-6]|/li|/table)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*/t[dh]\s*>", "  ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            return HttpUtility.HtmlDecode(s);
        }

        private static List<string> Wrap(string text, int maxChars)
        {
            var result = new List<string>();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                {
                    if (result.Count > 0 && result[result.Count - 1].Length > 0)
                        result.Add("");
                    continue;
                }
                while (line.Length > maxChars)
                {
                    int cut = line.LastIndexOf(' ', maxChars);
                    if (cut <= 0) cut = maxChars;
                    result.Add(line.Substring(0, cut).TrimEnd());
                    line = line.Substring(cut).TrimStart();
                }
                result.Add(line);
            }
            while (result.Count > 0 && result[result.Count - 1].Length == 0)
                result.RemoveAt(result.Count - 1);
            return result;
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        // Helvetica with WinAnsiEncoding has no ğ/ş/ı/İ/Ğ/Ş: they are written as their Latin base letters.
        private static string Escape(string line)
        {
            var sb = new StringBuilder();
            foreach (char ch in line)
            {
                char c = ch;
                switch (c)
                {
                    case 'ğ': c = 'g'; break;
                    case 'Ğ': c = 'G'; break;
                    case 'ş': c = 's'; break;
                    case 'Ş': c = 'S'; break;
                    case 'ı': c = 'i'; break;
                    case 'İ': c = 'I'; break;
                }
                // Characters outside Latin-1, apart from the six Turkish letters above, print as
                // '?', whereas the real converter renders them.
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else if (c < 32 || c > 255) sb.Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string Num(double d) { return d.ToString("0.##", CultureInfo.InvariantCulture); }

        private static void Write(Stream s, string text)
        {
            byte[] b = Latin1.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
