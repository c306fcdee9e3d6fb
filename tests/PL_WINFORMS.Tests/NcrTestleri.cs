/*
 * Seeds a firm, a period, an NCR till card, customer C001 and item STK01, then writes a two-sale
 * till file. It clicks the processing button while the fixture's answerer picks the file and
 * confirms. The sale without a customer must become an invoice with no client. The sale with a B
 * record must become an invoice tied to C001, with a ledger line, a payment row and a stock line.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELVEREX;
using MELVEREX.Model;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // The NCR tab: a till's sales file (*.lo*) becomes Logo invoices. One sale has no customer card (no PERAKENDE
    // account), the other names a customer (record B): its invoice also gets the customer's ledger line and payment.
    [Collection("Servis")]
    public class NcrTestleri
    {
        private readonly ServisFixture servis;

        public NcrTestleri(ServisFixture servis)
        {
            this.servis = servis;
        }

        // A fixed-column NCR record: the record letter, then (column, text) pairs.
        private static string Kayit(char tip, params object[] alanlar)
        {
            // Builds an 80-character line filled with spaces, with the letter in column 0; for
            // Kayit('B', 47, "000000000000C001") the 16 characters land in columns 47 to 62. Each
            // text must end by column 79, and values must come in (int, string) pairs. Otherwise
            // CopyTo, the casts or the index throw.
            char[] satir = Enumerable.Repeat(' ', 80).ToArray();
            satir[0] = tip;
            for (int i = 0; i < alanlar.Length; i += 2)
                ((string)alanlar[i + 1]).CopyTo(0, satir, (int)alanlar[i], ((string)alanlar[i + 1]).Length);
            return new string(satir);
        }

        [Fact]
        public void Satis_dosyasi_faturaya_donusup_kaydedilir()
        {
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                db.L_CAPIFIRM.Add(new L_CAPIFIRM { NR = 1, TITLE = "TEST FIRMA" });
                db.L_CAPIPERIOD.Add(new L_CAPIPERIOD { FIRMNR = 1, NR = 1, BEGDATE = new DateTime(2026, 1, 1), ENDDATE = new DateTime(2026, 12, 31) });
                db.LG_001_KSCARD.Add(new LG_001_KSCARD { CODE = "NCR KASA", SPECODE = "NCR" });
                db.LG_001_CLCARD.Add(new LG_001_CLCARD { CODE = "C001", DEFINITION_ = "ALİ VELİ" });
                var urun = db.LG_001_ITEMS.Add(new LG_001_ITEMS { CODE = "STK01", UNITSETREF = 5 });
                // Saved first so the item's LOGICALREF exists before the unit row that points at
                // it.
                db.SaveChanges();
                db.LG_001_ITMUNITA.Add(new LG_001_ITMUNITA { ITEMREF = urun.LOGICALREF, LINENR = 1, UNITLINEREF = 23, CONVFACT1 = 1, CONVFACT2 = 1 });
                db.SaveChanges();
            }
            // The .lo1 name matches the *.lo* sales files, and the working folder is the fixture's
            // temporary one.
            string dosya = Path.Combine(Environment.CurrentDirectory, "satis.lo1");
            File.WriteAllLines(dosya, new[]
            {
                Kayit('H', 6, "001", 9, "000123", 15, "00000001", 23, "01", 26, "261210", 32, "153000", 42, "0000000002360", 57, "10"),
                Kayit('S', 1, "00000000000000000000", 23, "1800", 39, "0000000002000", 55, "0"),
                Kayit('E', 1, "0000000002360", 14, "0000001", 49, "STK01"),
                Kayit('P', 3, "0000000002360", 56, "00000000", 73, "00000"),
                Kayit('V', 3, "1800", 7, "0000000002360", 20, "0000000000360", 35, "0000", 39, "0000000000000", 52, "0000000000000"),
                Kayit('H', 6, "001", 9, "000124", 15, "00000001", 23, "01", 26, "261210", 32, "153100", 42, "0000000004720", 57, "10"),
                Kayit('B', 47, "000000000000C001"),
                Kayit('S', 1, "00000000000000000000", 23, "1800", 39, "0000000004000", 55, "0"),
                Kayit('E', 1, "0000000004720", 14, "0000002", 49, "STK01"),
                Kayit('P', 3, "0000000004720", 56, "00000000", 73, "00000"),
                Kayit('V', 3, "1800", 7, "0000000004720", 20, "0000000000720", 35, "0000", 39, "0000000000000", 52, "0000000000000")
            });
            // Mono's file dialog opens in the desktop folder and stops with a message box where it does not exist.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // Runs on each new form's thread. The file dialog gets the path typed into its
            // editable combo, and the confirmation gets Yes. Any other box returns false, so the
            // fixture records and closes it.
            servis.Yanitlayici = f =>
            {
                if (f.GetType().Name == "DialogForm")
                {
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = dosya;
                    Button ac = f.Controls.OfType<Button>().First(b => b.Text == "Open");
                    // The click is queued with BeginInvoke so the answerer returns first, letting
                    // the fixture's Invoke finish.
                    f.BeginInvoke(new Action(ac.PerformClick));
                    return true;
                }
                if (ServisFixture.MesajMetni(f).Contains("Onaylıyor musunuz?"))
                {
                    Button evet = f.Controls.OfType<Button>().First(b => b.Text == "Yes");
                    f.BeginInvoke(new Action(evet.PerformClick));
                    return true;
                }
                return false;
            };
            try
            {
                servis.Tikla("btnSatisIsle");
            }
            finally
            {
                // Cleared in finally so that dialogs in later tests are not answered by this
                // handler.
                servis.Yanitlayici = null;
            }
            // The collected box texts become the failure message.
            Assert.True(servis.Mesajlar.Any(m => m.Contains("2 fatura eklendi.")), string.Join("\n", servis.Mesajlar));
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                LG_001_01_INVOICE fatura = db.LG_001_01_INVOICE.Single(a => a.FICHENO == "11210-1530000123");
                // The sale without a customer: no client, and a net total of 23.60.
                Assert.Equal(0, fatura.CLIENTREF ?? 0);
                Assert.Equal(23.60, fatura.NETTOTAL.Value, 2);
                int cari = db.LG_001_CLCARD.Single(a => a.CODE == "C001").LOGICALREF;
                LG_001_01_INVOICE cariFatura = db.LG_001_01_INVOICE.Single(a => a.FICHENO == "11210-1531000124");
                Assert.Equal(cari, cariFatura.CLIENTREF);
                Assert.Equal(47.20, cariFatura.NETTOTAL.Value, 2);
                // The customer sale also needs exactly one ledger line and one payment row for
                // C001, and its stock line must point at STK01.
                LG_001_01_CLFLINE hareket = db.LG_001_01_CLFLINE.Single(a => a.SOURCEFREF == cariFatura.LOGICALREF);
                Assert.Equal(cari, hareket.CLIENTREF);
                Assert.Equal(47.20, hareket.AMOUNT.Value, 2);
                Assert.Equal(cari, db.LG_001_01_PAYTRANS.Single(a => a.FICHEREF == cariFatura.LOGICALREF).CARDREF);
                Assert.Equal(db.LG_001_ITEMS.Single(a => a.CODE == "STK01").LOGICALREF, db.LG_001_01_STLINE.Single(a => a.INVOICEREF == cariFatura.LOGICALREF).STOCKREF);
            }
        }
    }
}
