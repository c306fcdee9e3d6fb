/*
 * Turns order fiches and their detail lines into stock fiches and stock lines, handling a whole
 * batch inside one TransactionScope per call. DepoTransferi writes one trcode 25 fiche for each
 * order between two warehouses, then two stock lines for every detail at the same line number: one
 * from source to destination and one with the warehouses reversed. SayimIslemleri writes one fiche
 * for each order with that order's own trcode, derives the fiche and line direction codes from it,
 * and writes one line per detail. Both return the PK_ID of every processed order, in input order.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json.Linq;
using System.Transactions;
using System.Data.Entity.Migrations.Model;
using MELVEREX.Entities.Objects;
using Newtonsoft.Json;

namespace OBREVIK
{
    public partial class BLL_STFICHE : BllBaseAbstract<LG_001_01_STFICHE>
    {
        /// <summary>
        /// kaynakDepo is only the default source warehouse, and a fiche's own SOURCEINDEX overrides
        /// it for that fiche. hedefDepo is the destination for every fiche in the batch.
        /// </summary>
        public List<int> DepoTransferi(List<_ORDERFICHE_WITH_DETAILS> fisVeDetaylari, Int16 grpCode, Int16 kaynakDepo, Int16 hedefDepo)
        {
            // Work that enlists in this ambient transaction commits only when Complete is reached
            // after the last fiche. An exception on any fiche rolls back the whole batch, so the
            // caller never gets a partial list of ids.
            using (var transactionScope = new TransactionScope())
            {
                try
                {
                    var pkIdler = new List<int>();
                    // Keeps the caller's source so that one fiche's SOURCEINDEX override does not
                    // carry over into later fiches.
                    Int16 varsayilanKaynakDepo = kaynakDepo;

                    foreach (var fisVeDetay in fisVeDetaylari)
                    {
                        // A null or non-positive CLIENTREF becomes 0, so the CLIENTREF.Value reads
                        // in the line calls below cannot throw. For example, -5 becomes 0.
                        if (fisVeDetay.ORDER_FICHE.CLIENTREF == null || fisVeDetay.ORDER_FICHE.CLIENTREF < 1)
                        {
                            fisVeDetay.ORDER_FICHE.CLIENTREF = 0;
                        }

                        // Resets the source on every iteration. If fiche A has SOURCEINDEX 7 and
                        // fiche B has none, B uses the caller's default rather than 7.
                        kaynakDepo = varsayilanKaynakDepo;
                        if (fisVeDetay.ORDER_FICHE.SOURCEINDEX != null)
                        {
                            // The nullable SOURCEINDEX is narrowed to Int16 so it can be passed as
                            // the source warehouse.
                            kaynakDepo = (Int16)fisVeDetay.ORDER_FICHE.SOURCEINDEX;
                        }

                        // Teslim fişi oluştur
                        BLL_STFICHE bLL_STFICHE = new BLL_STFICHE();

                        // The returned fiche's LOGICALREF becomes the SLIPREF of every line below,
                        // and its DESTSTATUS is passed to each line. The order's FICHENO is reused
                        // as the stock fiche number.
                        LG_001_01_STFICHE bu_fis = bLL_STFICHE.StokFisiEkle(
                            fisVeDetay,
                            fisVeDetay.ORDER_FICHE.FICHENO,
                            "",
                            3,
                            2,
                            0,
                            0,
                            0,
                            25,
                            kaynakDepo,
                            hedefDepo,
                            3,
                            0,  // INVOICENO
                            0,  // SERIENO            
                            0,  // OPP_INVOICE_LOGICALREF
                            0,  // OPP_ORF_LOGICALREF
                            null,
                            null,
                            null,
                            null,
                            fisVeDetay.ORDER_FICHE.ACCEPTEINV
                            );

                        // Numbering restarts for each fiche, and both lines of a detail share one
                        // number. Three details give six lines numbered 1, 1, 2, 2, 3, 3.
                        Int16 sira = 0;

                        foreach (var detay in fisVeDetay.ORDER_DETAILS)
                        {
                            sira++;
                            // Outgoing half of the pair: from kaynakDepo to hedefDepo, with line
                            // type 3.
                            new BLL_STLINE().StokHareketEkle(detay,
                                    0,                                                  // AMOUNTINSLIP
                                    sira,                                               // LINENO
                                    bu_fis.LOGICALREF,                                  // SLIPREF
                                    0,                                                  // MEASUREREF
                                    0,                                                  // BarkodNo
                                    fisVeDetay.ORDER_FICHE.CLIENTREF.Value,            // CUSTOMERREF
                                    0,                                                  // INUSE
                                    0,                                                  // GENEXP1
                                    25,                                                 // TRCODE                        
                                    kaynakDepo,                                         // SOURCEINDEX
                                    hedefDepo,                                          // DESTINDEX
                                    3,                                                  // LINETYPE
                                    new List<MELVEREX.Entities.Objects.LS_SiparisDetay>(),
                                    fisVeDetay.ORDER_FICHE,
                                    4,
                                    0,
                                    bu_fis.DESTSTATUS.GetValueOrDefault(),
                                    true
                                    );

                            // The same detail object is passed to both calls, so its GUID is
                            // replaced between them. After the loop the detail keeps this second
                            // GUID.
                            detay.GUID = Guid.NewGuid().ToString();

                            // Mirror half of the pair: the same detail, line number and slip, with
                            // the warehouses swapped and line type 2.
                            new BLL_STLINE().StokHareketEkle(detay,
                                    0,                                                  // AMOUNTINSLIP
                                    sira,                                               // LINENO
                                    bu_fis.LOGICALREF,                                  // SLIPREF
                                    0,                                                  // MEASUREREF
                                    0,                                                  // BarkodNo
                                    fisVeDetay.ORDER_FICHE.CLIENTREF.Value,            // CUSTOMERREF
                                    0,                                                  // INUSE
                                    0,                                                  // GENEXP1
                                    25,                                                 // TRCODE                        
                                    hedefDepo,                                          // SOURCEINDEX - TERS KOYULDU
                                    kaynakDepo,                                         // DESTINDEX - TERS KOYULDU
                                    2,                                                  // LINETYPE
                                    new List<MELVEREX.Entities.Objects.LS_SiparisDetay>(),
                                    fisVeDetay.ORDER_FICHE,
                                    4,
                                    0,
                                    bu_fis.DESTSTATUS.GetValueOrDefault(),
                                    true
                                    );
                        }

                        // The id is recorded only after the fiche and all of its lines have been
                        // written.
                        pkIdler.Add(fisVeDetay.ORDER_FICHE.PK_ID);
                    }

                    transactionScope.Complete();
                    return pkIdler;
                }
                catch (Exception ex)
                {
                    // The scope is disposed without Complete, then the original exception is
                    // rethrown with its stack trace intact.
                    transactionScope.Dispose();
                    throw;
                }
            }
        }

        /// <summary>
        /// Unlike DepoTransferi, every fiche uses the same kaynakDepo and hedefDepo, and a missing
        /// CLIENTREF is read as 0 through GetValueOrDefault rather than being written back onto the
        /// order.
        /// </summary>
        public List<int> SayimIslemleri(List<_ORDERFICHE_WITH_DETAILS> fisVeDetaylari, Int16 grpCode, Int16 kaynakDepo, Int16 hedefDepo)
        {
            var context = new A_MODEL(BaseRepository.conStr);
            var pkIdler = new List<int>();

            BLL_STFICHE bLL_STFICHE = new BLL_STFICHE();
            BLL_STLINE bLL_STLINE = new BLL_STLINE();
            // Gathers every stock line returned by StokHareketEkle across all fiches of the batch.
            List<LG_001_01_STLINE> ozetStoklar = new List<LG_001_01_STLINE>();

            // There is no catch here; an exception leaves the using block without Complete, so the
            // batch is rolled back and the exception reaches the caller.
            using (var transactionScope = new TransactionScope())
            {
            foreach (var fisVeDetay in fisVeDetaylari)
            {
                Int16 islemYonu = 1;   // TRANSFER İSE DEBİTED  : 1
                Int16 hareketYonu = 1; // TRANSFER İSE ENTERED  : 1

                // Trcodes 51, 11 and 12 give fiche direction 3 and line direction 4, and any other
                // trcode keeps 1 and 1. For example, TRCODE 11 gives 3 and 4, while TRCODE 25
                // gives 1 and 1. A null TRCODE matches none of these.
                if (fisVeDetay.ORDER_FICHE.TRCODE == 51 || fisVeDetay.ORDER_FICHE.TRCODE == 11 || fisVeDetay.ORDER_FICHE.TRCODE == 12)
                {
                    islemYonu = 3;
                    hareketYonu = 4;
                }

                // TRCODE.Value throws InvalidOperationException when the order has no trcode,
                // which aborts the whole batch.
                LG_001_01_STFICHE bu_fis = bLL_STFICHE.StokFisiEkle(
                                fisVeDetay,
                                fisVeDetay.ORDER_FICHE.FICHENO,
                                "",
                                3,
                                islemYonu,
                                0,
                                0,
                                0,
                                fisVeDetay.ORDER_FICHE.TRCODE.Value,
                                kaynakDepo,
                                hedefDepo,
                                3,
                                0,  // INVOICENO
                                0,  // SERIENO  
                                0,  // MAL SATIŞLA SÜPARİŞTEKİ İSTENEN FİŞE DÖNÜŞTÜRÜLÜRKEN PARİTE Kİ ÜRETİLEN MAL SATIŞ FATURALARINDA OPP_INVOICE_LOGICALREF VAR - SPINVOICEREF
                                0   // MAL SATIŞLA SÜPARİŞTEKİ İSTENEN FİŞE DÖNÜŞTÜRÜLÜRKEN PARİTE Kİ ÜRETİLEN MAL SATIŞ FATURALARINDA OPP_ORF_LOGICALREF VAR -SPORDREF
                                );

                // Lines are numbered 1, 2, 3 and so on within each fiche, one per detail.
                Int16 sira = 0;

                foreach (var detay in fisVeDetay.ORDER_DETAILS)
                {
                    sira++;
                    // The line takes the order's trcode and the line direction chosen above, and
                    // passes a fixed 0 where DepoTransferi passes the fiche's DESTSTATUS.
                    var stokHareket = bLL_STLINE.StokHareketEkle(detay,
                            0,                          // AMOUNTINSLIP
                            sira,                       // LINENO
                            bu_fis.LOGICALREF,          // SLIPREF
                            0,                          // MEASUREREF
                            0,                          // BarkodNo
                            fisVeDetay.ORDER_FICHE.CLIENTREF.GetValueOrDefault(),    // CUSTOMERREF
                            0,                          // INUSE
                            0,                          // GENEXP1
                            (Int16)fisVeDetay.ORDER_FICHE.TRCODE,                // TRCODE                        
                            kaynakDepo,                 // SOURCEINDEX
                            hedefDepo,                  // DESTINDEX
                               hareketYonu,           // LINETYPE - dir 
                            new List<MELVEREX.Entities.Objects.LS_SiparisDetay>(),
                            fisVeDetay.ORDER_FICHE,
                            4,
                            0,
                            0,
                            true
                            );

                    ozetStoklar.Add(stokHareket);
                }

                // Added once per order, after all of its lines.
                pkIdler.Add(fisVeDetay.ORDER_FICHE.PK_ID);
            }

            // Commits every fiche and line of the batch together; the ids are returned only after
            // the scope has been disposed.
            transactionScope.Complete();
            }

            return pkIdler;
        }
    }
}
