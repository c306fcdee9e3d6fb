// A stand-in for DevExpress.XtraReports.UI.XtraReport, because DevExpress (licensed) is not served by NuGet.
// A plain renderer: LoadLayout reads the bands, labels, expressions and parameters of a .repx layout (DevExpress's
// XML layout form); DataSource/DataMember/Parameters are kept; CreateDocument evaluates every label once per band
// (the detail band once per row of DataMember) and Print/ShowPreviewDialog (PrintTool) write that text to a file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component, IReport
    {
        private string belge;

        public string Name { get; set; }

        public string LayoutFile { get; private set; }

        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public string PrinterName { get; set; }

        public bool ShowPrintMarginsWarning { get; set; } = true;

        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public List<Band> Bands { get; } = new List<Band>();

        /// <summary>
        /// Only part of the layout is read: the kind and name of each band, the parameters' names
        /// and values, and the name, Text and text binding or expression of each control whose
        /// ControlType starts with XR. Every such control becomes an XRLabel here, whereas
        /// DevExpress restores the full controls with their positions, sizes and styles.
        /// </summary>
        public void LoadLayout(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Rapor tasarımı bulunamadı", fileName);
            XElement kok = XDocument.Load(fileName).Root;
            LayoutFile = fileName;
            Name = (string)kok.Attribute("Name") ?? Path.GetFileNameWithoutExtension(fileName);
            DataMember = (string)kok.Attribute("DataMember") ?? DataMember;
            Bands.Clear();
            XElement parametreler = kok.Element("Parameters");
            if (parametreler != null)
                foreach (XElement p in parametreler.Elements())
                {
                    string ad = (string)p.Attribute("Name");
                    if (ad != null && Parameters[ad] == null)
                        Parameters.Add(new Parameter { Name = ad, Value = (string)p.Attribute("Value") });
                }
            XElement bantlar = kok.Element("Bands");
            if (bantlar != null)
                foreach (XElement b in bantlar.Elements())
                {
                    var band = new Band((string)b.Attribute("ControlType") ?? "DetailBand", (string)b.Attribute("Name"));
                    foreach (XElement c in b.Descendants().Where(e => ((string)e.Attribute("ControlType") ?? "").StartsWith("XR")))
                    {
                        var label = new XRLabel { Name = (string)c.Attribute("Name"), Text = (string)c.Attribute("Text") };
                        XElement ifade = c.Elements("ExpressionBindings").Elements().FirstOrDefault(e => (string)e.Attribute("PropertyName") == "Text");
                        if (ifade != null)
                            label.Expression = (string)ifade.Attribute("Expression");
                        XElement baglanti = c.Elements("DataBindings").Elements().FirstOrDefault(e => (string)e.Attribute("PropertyName") == "Text");
                        if (baglanti != null)
                        {
                            string alan = "[" + (string)baglanti.Attribute("DataMember") + "]";
                            string bicim = (string)baglanti.Attribute("FormatString");
                            label.Expression = string.IsNullOrEmpty(bicim) ? alan : "FormatString('" + bicim + "', " + alan + ")";
                        }
                        if (label.Text != null || label.Expression != null)
                            band.Controls.Add(label);
                    }
                    Bands.Add(band);
                }
        }

        /// <summary>
        /// This only builds the report text and keeps it for PrintTool; DevExpress lays out the
        /// document's pages here instead.
        /// </summary>
        public void CreateDocument()
        {
            belge = Olustur();
        }

        public void Print()
        {
            new ReportPrintTool(this).Print();
        }

        public void Print(string printerName)
        {
            new ReportPrintTool(this).Print(printerName);
        }

        string IReport.CreateDocumentText()
        {
            return belge ?? Olustur();
        }

        private string Olustur()
        {
            var sb = new StringBuilder();
            sb.AppendLine("RAPOR: " + (Name ?? GetType().Name));
            if (LayoutFile != null)
                sb.AppendLine("TASARIM: " + LayoutFile);
            foreach (Parameter p in Parameters)
                sb.AppendLine("PARAMETRE " + p.Name + ": " + Metin(p.Value, null));

            List<object> ustler = Liste(DataSource);
            var satirlar = new List<KeyValuePair<object, object>>();
            if (!string.IsNullOrEmpty(DataMember))
            {
                foreach (object ust in ustler)
                    foreach (object s in Liste(Deger(ust, DataMember)))
                        satirlar.Add(new KeyValuePair<object, object>(s, ust));
            }
            else
            {
                foreach (object s in ustler)
                    satirlar.Add(new KeyValuePair<object, object>(s, null));
            }
            object basBaglam = !string.IsNullOrEmpty(DataMember) ? ustler.FirstOrDefault() : satirlar.Select(a => a.Key).FirstOrDefault();
            object sonBaglam = !string.IsNullOrEmpty(DataMember) ? ustler.FirstOrDefault() : satirlar.Select(a => a.Key).LastOrDefault();

            foreach (Band band in Bands)
            {
                if (band.Controls.Count == 0)
                    continue;
                if (band.IsDetail)
                {
                    int n = 0;
                    foreach (var satir in satirlar)
                    {
                        n++;
                        sb.AppendLine("[" + band.Name + " " + n + "]");
                        foreach (XRLabel l in band.Controls)
                            sb.AppendLine(l.Name + ": " + Hesapla(l, satir.Key, satir.Value));
                    }
                }
                else
                {
                    object baglam = band.IsFooter ? sonBaglam : basBaglam;
                    sb.AppendLine("[" + band.Name + "]");
                    foreach (XRLabel l in band.Controls)
                        sb.AppendLine(l.Name + ": " + Hesapla(l, baglam, null));
                }
            }
            sb.AppendLine("SATIR SAYISI: " + satirlar.Count);
            return sb.ToString();
        }

        private string Hesapla(XRLabel label, object satir, object ust)
        {
            if (string.IsNullOrEmpty(label.Expression))
                return label.Text;
            try
            {
                return Metin(Ifade(label.Expression.Trim(), satir, ust), null);
            }
            catch (Exception e)
            {
                return "#HATA " + e.Message;
            }
        }

        // '+'-joined terms: 'text', [path], ?parameter, [Parameters.x], numbers, FormatString('{0:..}', term).
        private object Ifade(string ifade, object satir, object ust)
        {
            List<string> parcalar = Bol(ifade);
            if (parcalar.Count > 1)
                return string.Concat(parcalar.Select(p => Metin(Terim(p.Trim(), satir, ust), null)));
            return Terim(ifade, satir, ust);
        }

        private object Terim(string t, object satir, object ust)
        {
            if (t.StartsWith("FormatString(", StringComparison.OrdinalIgnoreCase) && t.EndsWith(")"))
            {
                string ic = t.Substring(13, t.Length - 14);
                int virgul = ic.IndexOf("',", StringComparison.Ordinal);
                string bicim = ic.Substring(1, virgul - 1);
                object deger = Ifade(ic.Substring(virgul + 2).Trim(), satir, ust);
                return string.Format(CultureInfo.InvariantCulture, bicim, deger);
            }
            if (t.StartsWith("'") && t.EndsWith("'") && t.Length >= 2)
                return t.Substring(1, t.Length - 2);
            if (t.StartsWith("?"))
                return ParametreDegeri(t.Substring(1));
            if (t.StartsWith("[") && t.EndsWith("]"))
            {
                string yol = t.Substring(1, t.Length - 2).Replace("].[", ".");
                if (yol.StartsWith("Parameters."))
                    return ParametreDegeri(yol.Substring(11));
                object deger = Deger(satir, yol);
                if (deger == null && ust != null)
                    deger = Deger(ust, yol);
                return deger;
            }
            decimal sayi;
            if (decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out sayi))
                return sayi;
            return t;
        }

        private object ParametreDegeri(string ad)
        {
            Parameter p = Parameters[ad];
            return p == null ? null : p.Value;
        }

        private static List<string> Bol(string ifade)
        {
            var sonuc = new List<string>();
            int derinlik = 0;
            bool tirnak = false;
            int bas = 0;
            for (int i = 0; i < ifade.Length; i++)
            {
                char c = ifade[i];
                if (c == '\'') tirnak = !tirnak;
                else if (!tirnak && (c == '(' || c == '[')) derinlik++;
                else if (!tirnak && (c == ')' || c == ']')) derinlik--;
                else if (!tirnak && derinlik == 0 && c == '+')
                {
                    sonuc.Add(ifade.Substring(bas, i - bas));
                    bas = i + 1;
                }
            }
            sonuc.Add(ifade.Substring(bas));
            return sonuc;
        }

        private static object Deger(object nesne, string yol)
        {
            foreach (string ad in yol.Split('.'))
            {
                if (nesne == null)
                    return null;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(nesne)[ad];
                if (pd != null)
                {
                    nesne = pd.GetValue(nesne);
                    continue;
                }
                var alan = nesne.GetType().GetField(ad);
                if (alan == null)
                    return null;
                nesne = alan.GetValue(nesne);
            }
            return nesne;
        }

        private static List<object> Liste(object kaynak)
        {
            if (kaynak == null)
                return new List<object>();
            var bs = kaynak as System.Windows.Forms.BindingSource;
            if (bs != null)
                return Liste(bs.List);
            if (kaynak is IEnumerable && !(kaynak is string))
                return ((IEnumerable)kaynak).Cast<object>().ToList();
            return new List<object> { kaynak };
        }

        /// <summary>
        /// Values are written in fixed invariant forms whatever the culture: a DateTime as
        /// dd.MM.yyyy HH:mm, and a decimal 7.5 as 7.50. DevExpress does not force these patterns
        /// and writes values in the culture in effect.
        /// </summary>
        private static string Metin(object deger, string bicim)
        {
            if (deger == null)
                return "";
            if (deger is DateTime)
                return ((DateTime)deger).ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
            if (deger is decimal)
                return ((decimal)deger).ToString("0.00##", CultureInfo.InvariantCulture);
            if (deger is double)
                return ((double)deger).ToString("0.00##", CultureInfo.InvariantCulture);
            return Convert.ToString(deger, CultureInfo.InvariantCulture);
        }
    }
}
