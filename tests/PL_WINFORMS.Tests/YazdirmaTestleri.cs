/*
 * Sends print jobs on port 3001 and reads the printed output back as text. The jobs are a receipt
 * built from a Y01 header and Y02 lines, a waybill of such lines in the chosen IrsaliyeFatura
 * design, and an invoice loaded by ID from the database. Each test notes the last output path
 * before sending, so it waits for its own document.
 */
using DevExpress.XtraPrinting;
using MELVEREX;
using MELVEREX.Model;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // Port 3001 print jobs: the receipt built from Y01/Y02 lines (Y05), the waybill of those lines with the invoice design
    // (Y05I) and an invoice read from the database (Y02ONL).
    [Collection("Servis")]
    public class YazdirmaTestleri
    {
        private readonly ServisFixture servis;

        public YazdirmaTestleri(ServisFixture servis)
        {
            this.servis = servis;
        }

        [Fact]
        public void Y01_Y02_Y05_bilgi_fisini_perakende_yazicisina_basar()
        {
            string onceki = PrintTool.SonCiktiDosyasi;
            // the client stays connected until the output comes: websocket-sharp drops the messages still queued when it closes
            using var pos = new Istemci(3001);
            pos.Gonder("Y01|||F-100|||C001|||ALİ VELİ|||1234567890|||KADIKÖY|||11111111111|||5550001|||5550002|||Adres 1|||Adres 2|||İSTANBUL|||a@b.c|||0|||KADIKÖY|||TİCARET|||150.50",
                    "Y02|||7|||2|||10|||ELMA|||869001|||18|||10|||0|||0|||KG|||0|||STK01",
                    "Y02|||7|||1|||5.90|||EKMEK|||869002|||8|||0|||0|||0|||ADET|||1|||STK02",
                    "Y05|||0|||KASA1");
            string cikti = Cikti.Sonraki(onceki);
            // Y05 with cashier KASA1 prints the siparisFisi report on the printer named Perakende.
            Assert.Contains("ISLEM: YAZDIR", cikti);
            Assert.Contains("YAZICI: Perakende", cikti);
            Assert.Contains("RAPOR: siparisFisi", cikti);
            Assert.Contains("lblFisNo: Fiş No: 7", cikti);
            // The expected 21.24 matches 2 × 10 = 20, less 10% = 18, plus 18% = 21.24; the second
            // line stays 5.90, and 21.24 + 5.90 = 27.14.
            Assert.Contains("lblSatirToplam: 21.24", cikti);
            Assert.Contains("lblSatirToplam: 5.90", cikti);
            Assert.Contains("lblGenelToplam: 27.14", cikti);
            Assert.Contains("lblKasiyer: Kasiyer: KASA1", cikti);
            // The 150.50 at the end of Y01 shows up as the balance.
            Assert.Contains("lblBakiye: Bakiye: 150.50", cikti);
            Assert.Contains("SATIR SAYISI: 2", cikti);
        }

        [Fact]
        public void Y05I_irsaliyeyi_fatura_modeliyle_secilen_tasarimdan_basar()
        {
            string onceki = PrintTool.SonCiktiDosyasi;
            using var pos = new Istemci(3001);
            pos.Gonder("Y01|||F-200|||C001|||ALİ VELİ|||1234567890|||KADIKÖY|||11111111111|||5550001|||5550002|||Adres 1|||Adres 2|||İSTANBUL|||a@b.c|||0",
                    "Y02|||8|||2.5|||10|||ELMA|||869001|||18|||0|||0|||0|||KG|||0|||STK01",
                    "Y02|||8|||3|||5.90|||EKMEK|||869002|||8|||0|||0|||0|||ADET|||1|||STK02",
                    "Y05I");
            string cikti = Cikti.Sonraki(onceki);
            // Y05I uses IrsaliyeFatura, the design the fixture selects in its combo before it
            // starts the service.
            Assert.Contains("RAPOR: IrsaliyeFatura", cikti);
            Assert.Contains("lblBelgeNo: F-200", cikti);
            Assert.Contains("lblStokAdi: ELMA", cikti);
            // A fractional quantity prints as sent (2.5), and a whole one prints without decimals
            // (3).
            Assert.Contains("lblMiktar: 2.5", cikti);
            Assert.Contains("lblStokAdi: EKMEK", cikti);
            Assert.Contains("lblMiktar: 3", cikti);
            Assert.Contains("SATIR SAYISI: 2", cikti);
        }

        [Fact]
        public void Y02ONL_faturayi_veritabanindan_okuyup_fatura_tasarimiyla_basar()
        {
            // the invoice and its lines as an invoice is saved (LG_001_01_INVOICE, LG_001_01_STLINE); the program reads them
            // through the views VW_001_01_INVOICE and ZEN_VW_001_01_STLINE (item names, ELMA's unit, the discount line under ELMA)
            int faturaId;
            // Both invoices and all items are saved first so their LOGICALREFs exist for the
            // lines. The discount line is saved last because it needs the ELMA line's LOGICALREF
            // as PARENTLNREF.
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                var elma = new LG_001_ITEMS { CODE = "FTR01", NAME = "ELMA", NAME3 = "APPLE" };
                var ekmek = new LG_001_ITEMS { CODE = "FTR02", NAME = "EKMEK" };
                var baska = new LG_001_ITEMS { CODE = "FTR03", NAME = "BASKA FATURA" };
                var kg = db.LG_001_UNITSETL.Add(new LG_001_UNITSETL { CODE = "KG" });
                var fatura = new LG_001_01_INVOICE { GENEXP1 = "SIPARIS 77" };
                var digerFatura = new LG_001_01_INVOICE { GENEXP1 = "SIPARIS 78" };
                db.LG_001_ITEMS.AddRange(new[] { elma, ekmek, baska });
                db.LG_001_01_INVOICE.AddRange(new[] { fatura, digerFatura });
                db.SaveChanges();
                faturaId = fatura.LOGICALREF;
                // ELMA's line carries the KG unit, while EKMEK's has no UOMREF.
                var elmaSatiri = new LG_001_01_STLINE { INVOICEREF = faturaId, STOCKREF = elma.LOGICALREF, UOMREF = kg.LOGICALREF, LINETYPE = 0, SPECODE2 = "A", AMOUNT = 3, PRICE = 10, VAT = 18, VATINC = 0 };
                db.LG_001_01_STLINE.Add(elmaSatiri);
                db.LG_001_01_STLINE.Add(new LG_001_01_STLINE { INVOICEREF = faturaId, STOCKREF = ekmek.LOGICALREF, LINETYPE = 0, SPECODE2 = "B", AMOUNT = 2, PRICE = 5, VAT = 8, VATINC = 0 });
                // A line on the other invoice; its item must not appear in the output.
                db.LG_001_01_STLINE.Add(new LG_001_01_STLINE { INVOICEREF = digerFatura.LOGICALREF, STOCKREF = baska.LOGICALREF, LINETYPE = 0, AMOUNT = 1, PRICE = 99, VAT = 18, VATINC = 0 });
                db.SaveChanges();
                db.LG_001_01_STLINE.Add(new LG_001_01_STLINE { INVOICEREF = faturaId, PARENTLNREF = elmaSatiri.LOGICALREF, LINETYPE = 2, DISCPER = 10 });
                db.SaveChanges();
            }
            string onceki = PrintTool.SonCiktiDosyasi;
            using (var pos = new Istemci(3001))
                pos.Gonder("Y02ONL|||" + faturaId + "|||Y05F");
            string cikti = Cikti.Sonraki(onceki);
            Assert.Contains("RAPOR: Fatura", cikti);
            Assert.Contains("lblAciklama: SIPARIS 77", cikti);
            // The item name and SPECODE2 print together, as ELMA A and EKMEK B.
            Assert.Contains("lblStokAdi: ELMA A", cikti);
            Assert.Contains("lblBirim: KG", cikti);
            Assert.Contains("lblStokAdi: EKMEK B", cikti);
            Assert.DoesNotContain("BASKA FATURA", cikti);
            // ELMA: 3 × 10 = 30, less 10% = 27, plus 18% = 31.86; EKMEK: 2 × 5 = 10, plus 8% =
            // 10.80; 31.86 + 10.80 = 42.66.
            Assert.Contains("lblGenelToplam: 42.66", cikti);
            // The same total written out in Turkish words, in lira and kuruş.
            Assert.Contains("lblYaziyla: KIRKİKİ TL ALTMIŞALTI Kr.", cikti);
        }
    }
}
