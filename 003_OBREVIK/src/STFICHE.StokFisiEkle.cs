/*
 * Builds a new stock slip header from the order header in `fisVeDetay` plus the codes, warehouses
 * and e-document options the caller supplies. It saves the header with `Add` and returns that same
 * object. The date comes from the order, or from the current moment when the order has none. Null
 * order texts become empty strings and missing amounts become 0, except `REPORTRATE`, which
 * becomes 1. One timestamp serves as both the date fallback and the creation stamp.
 */
using System;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using OBREVIK.DorsaRel;

namespace OBREVIK
{
    public partial class BLL_STFICHE
    {
        /// <summary>
        /// Siparişin (ya da mobilden gelen belgenin) başlığından Logo stok fişi başlığı (LG_XXX_XX_STFICHE) açar ve kaydeder;
        /// satırları çağıran, dönen fişin LOGICALREF'iyle BLL_STLINE.StokHareketEkle ile ekler.
        /// Çağıranların sırası: fiş no, fatura no, GRPCODE (1 alış, 2 satış, 3 malzeme), IOCODE (1-2 giriş, 3-4 çıkış),
        /// fatura referansı, faturalandı, muhasebeleşti, TRCODE, kaynak ambar, hedef ambar, hedef durumu (DESTSTATUS),
        /// eski sürümün numaralama alanları (faturaNoAlani, seriNoAlani: yazılmaz), riske etkisi (AFFECTRISK) ve karşı belge (yazılmaz);
        /// ardından e-belge bilgileri, torba cari ve hızlı üretim fişi.
        /// </summary>
        public LG_001_01_STFICHE StokFisiEkle(_ORDERFICHE_WITH_DETAILS fisVeDetay, string fisNo, string faturaNo,
            short grpCode, short ioCode, int faturaRef, short faturalandi, short muhasebelesti, short trCode,
            short kaynakDepo, short hedefDepo, short hedefDurum, int faturaNoAlani, int seriNoAlani, short riskeEtkisi, int karsiBelgeRef,
            short? eFaturaTipi = null, short? profilID = null, short? gonderimSekli = null, short? irsaliyeYerine = null,
            short? accepteinv = null, dynamic torbaCari = null, int? hizliUretimId = null)
        {
            LS_Siparis siparis = fisVeDetay.ORDER_FICHE;
            // Read once, so the date fallback and every CAPIBLOCK creation field describe the same
            // instant.
            DateTime simdi = DateTime.Now;
            // When the order has no `DATE_`, the slip is dated with `simdi`.
            DateTime fisTarihi = TarihIslemleri.TarihGetir(siparis.DATE_ ?? simdi, true);

            LG_001_01_STFICHE fis = new LG_001_01_STFICHE();
            fis.GRPCODE = grpCode;
            fis.TRCODE = trCode;
            fis.IOCODE = ioCode;
            // Null numbers are stored as empty strings, never null.
            fis.FICHENO = fisNo ?? "";
            fis.INVNO = faturaNo ?? "";
            fis.INVOICEREF = faturaRef;
            fis.BILLED = faturalandi;
            fis.ACCOUNTED = muhasebelesti;
            // `DATE_` keeps only the day, while `FTIME` carries the time of day of the same value.
            // For example, 14:05 on a day gives that day's midnight plus 14:05 encoded by
            // `ZamanGetir`.
            fis.DATE_ = fisTarihi.Date;
            fis.FTIME = Ortak.ZamanGetir(fisTarihi);
            fis.DOCODE = siparis.DOCODE ?? "";
            fis.SPECODE = siparis.SPECODE ?? "";
            fis.CYPHCODE = siparis.CYPHCODE ?? "";
            fis.TRADINGGRP = siparis.TRADINGGRP ?? "";
            fis.CLIENTREF = siparis.CLIENTREF ?? 0;
            fis.SALESMANREF = siparis.SALESMANREF ?? 0;
            // Each warehouse number is also written as its cost group, so the source and
            // destination cost groups always equal the warehouse indexes.
            fis.SOURCEINDEX = kaynakDepo;
            fis.SOURCECOSTGRP = kaynakDepo;
            fis.DESTINDEX = hedefDepo;
            fis.DESTCOSTGRP = hedefDepo;
            fis.DESTSTATUS = hedefDurum;
            fis.BRANCH = siparis.BRANCH ?? 0;
            fis.DEPARTMENT = siparis.DEPARTMENT ?? 0;
            fis.FACTORYNR = siparis.FACTORYNR ?? 0;
            fis.AFFECTRISK = riskeEtkisi;
            fis.GENEXP1 = siparis.GENEXP1 ?? "";
            fis.GENEXP2 = siparis.GENEXP2 ?? "";
            fis.GENEXP3 = siparis.GENEXP3 ?? "";
            fis.GENEXP4 = siparis.GENEXP4 ?? "";
            fis.TRCURR = (short)(siparis.TRCURR ?? 0);
            fis.TRRATE = siparis.TRRATE ?? 0;
            // Defaults to 1 rather than 0, unlike the other rate and amount fields.
            fis.REPORTRATE = siparis.REPORTRATE ?? 1;
            fis.GROSSTOTAL = siparis.GROSSTOTAL ?? 0;
            fis.TOTALDISCOUNTS = siparis.TOTALDISCOUNTS;
            fis.TOTALDISCOUNTED = siparis.TOTALDISCOUNTED;
            fis.TOTALVAT = siparis.TOTALVAT ?? 0;
            fis.NETTOTAL = siparis.NETTOTAL ?? 0;
            fis.TRNET = siparis.TRNET ?? 0;
            fis.REPORTNET = siparis.REPORTNET ?? 0;
            // Optional e-document arguments that are omitted are stored as 0.
            fis.EINVOICETYP = eFaturaTipi ?? 0;
            fis.PROFILEID = profilID ?? 0;
            fis.SENDMOD = gonderimSekli ?? 0;
            fis.INSTEADOFDESP = irsaliyeYerine ?? 0;
            fis.ACCEPTEINV = accepteinv ?? 0;
            // `QPRODFCREF` is set only when a quick production slip id is given; otherwise it
            // keeps its default.
            if (hizliUretimId.HasValue)
                fis.QPRODFCREF = hizliUretimId.Value;
            // A new uppercase GUID for every slip.
            fis.GUID = Guid.NewGuid().ToString().ToUpper();
            fis.CAPIBLOCK_CREADEDDATE = simdi;
            fis.CAPIBLOCK_CREATEDBY = siparis.CAPIBLOCK_CREATEDBY ?? 0;
            // Hour, minute and second fit in short (at most 59), so these casts cannot overflow.
            fis.CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour;
            fis.CAPIBLOCK_CREATEDMIN = (short)simdi.Minute;
            fis.CAPIBLOCK_CREATEDSEC = (short)simdi.Second;

            // The object passed to `Add` is the one returned, so any value filled in during saving
            // is visible to the caller through it.
            Add(fis);
            return fis;
        }
    }
}
