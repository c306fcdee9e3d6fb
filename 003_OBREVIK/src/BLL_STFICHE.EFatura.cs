/*
 * Writes the electronic document detail row that goes with a stock slip, as either an e-invoice
 * record or an e-archive record. The firm settings in BaseRepository.logoFirmaBilgileri and the
 * per-call accepteinv flag choose which one. The chosen row is filled from the stock slip
 * reference, the optional invoice reference, a customer card read through dynamic binding and up
 * to three drivers. It is then handed to BLL_EINVOICE or BLL_EARCHIVE for insertion. The boolean
 * result is whatever that Add call reports, or false when neither record applies.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace OBREVIK
{
    public partial class BLL_STFICHE : BllBaseAbstract<LG_001_01_STFICHE>
    {
        /// <summary>
        /// E-FATURA EKLEME
        /// </summary>
        /// <param name="stficheRef"></param>
        /// <param name="cari"></param>
        /// <returns></returns>
        public bool EfaturaKaydiEkle(int? invoiceRef, int stficheRef, short? einvoicetype, short? profileid, short? sendMod, short? insteadofdesp, short? accepteinv, dynamic cari = null, List<L_DRIVERS> driverList = null)
        {
            // Stays false unless one of the two branches below reaches its Add call, so callers
            // cannot tell "not applicable" apart from a failed insert.
            bool result = false;

            // cari is dynamic, so every member read below is bound at runtime. Any object passed
            // in must expose each property the chosen branch reads, or the runtime binder throws
            // when that property is reached.
            if (cari == null)
            {
                // With no card supplied, a new LG_001_CLCARD is used. Any of its fields that are
                // null are turned into empty strings by the ?? fallbacks below.
                cari = new LG_001_CLCARD();
            }

            // The driver slots below read driverList.Count, so a missing list is replaced with an
            // empty one. With an empty list, every driver, plate and chassis column gets an empty
            // string.
            if (driverList == null)
            {
                driverList = new List<L_DRIVERS>();
            }

            // The firm-level ACCEPTEINV setting gates both branches. When it is not 1, nothing is
            // written and false is returned, even if the firm has USEEARCHIVE set to 1.
            if (BaseRepository.logoFirmaBilgileri.ACCEPTEINV == 1)
            {
                // Only an explicit 1 picks the e-invoice record. Null or any other value falls
                // through to the e-archive check.
                if (accepteinv == 1)
                {
                    // INVOICEREF becomes 0 when invoiceRef is null, and the country code is always
                    // "TR" whatever the card holds. Drivers fill slots 1 to 3 by list position,
                    // and ElementAtOrDefault returns null past the end. For example, with two
                    // drivers, slots 1 and 2 get their name, surname, TC number, plate and
                    // chassis, and slot 3 gets empty strings. A fourth or later driver is never
                    // stored. einvoicetype and profileid are only used here.
                    LG_001_01_EINVOICEDET model = new LG_001_01_EINVOICEDET
                    {
                        INVOICEREF = invoiceRef == null ? 0 : invoiceRef,
                        STFREF = stficheRef,
                        EINVOICETYP = einvoicetype,
                        PROFILEID = profileid,
                        ESTATUS = 0,
                        EDESCRIPTION = "",
                        EDURATION = 0,
                        EDURATIONTYPE = 0,
                        TAXTYPE = 0,
                        TUNAME = "",
                        TUSURNAME = "",
                        TUPASSPORTNO = "",
                        TUNATIONALITY = "",
                        TUNATIONALITYNAME = "",
                        ADDR1 = cari.ADDR1 ?? "",
                        ADDR2 = cari.ADDR2 ?? "",
                        CITYCODE = cari.CITYCODE ?? "",
                        CITY = cari.CITY ?? "",
                        COUNTRYCODE = "TR",
                        COUNTRY = cari.COUNTRY ?? "",
                        DISTRICTCODE = cari.DISTRICTCODE ?? "",
                        DISTRICT = cari.DISTRICT ?? "",
                        TOWNCODE = cari.TOWNCODE ?? "",
                        TOWN = cari.TOWN ?? "",
                        EXITTOWN = "",
                        EXITGATECODE = "",
                        EXITGATE = "",
                        AGENCYCODE = "",
                        AGENCY = "",
                        EXITCOUNTRYCODE = "",
                        EXITCOUNTRY = "",
                        TRANSPORTTYP = 0,
                        TRANSPORTTYPCODE = "",
                        TRANSPORTTYPNAME = "",
                        EXITTIME = 0,
                        FLIGHTNUMBER = "",
                        GUIDE = "",
                        TURETPRICE = 0,
                        SENDEINVCUSTOM = 0,
                        TUBANKNAME = "",
                        TUBNACCOUNTNO = "",
                        TUBNBRANCH = "",
                        TUPAYMENTNOTE = "",
                        TUBNCURR = "",
                        EINVOICETYPSGK = 0,
                        TAXPAYERCODE = "",
                        TAXPAYERNAME = "",
                        DOCUMENTNOSGK = "",

                        DRIVERNAME1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.NAME ?? "") : "",
                        DRIVERNAME2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.NAME ?? "") : "",
                        DRIVERNAME3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.NAME ?? "") : "",
                        DRIVERSURNAME1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.SURNAME ?? "") : "",
                        DRIVERSURNAME2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.SURNAME ?? "") : "",
                        DRIVERSURNAME3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.SURNAME ?? "") : "",
                        DRIVERTCKNO1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.TCNO ?? "") : "",
                        DRIVERTCKNO2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.TCNO ?? "") : "",
                        DRIVERTCKNO3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.TCNO ?? "") : "",
                        PLATENUM1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.PLATENUM ?? "") : "",
                        PLATENUM2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.PLATENUM ?? "") : "",
                        PLATENUM3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.PLATENUM ?? "") : "",
                        CHASSISNUM1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.CHASSISNUM ?? "") : "",
                        CHASSISNUM2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.CHASSISNUM ?? "") : "",
                        CHASSISNUM3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.CHASSISNUM ?? "") : "",


                        STATUSDESC = "",
                        RESPONSESTATUS = 0,
                        RESPONSECODE = 0,
                    };
                    // The e-invoice outcome is exactly what BLL_EINVOICE.Add returns for this
                    // model.
                    result = new BLL_EINVOICE().Add(model);

                }
                else if (BaseRepository.logoFirmaBilgileri.USEEARCHIVE == 1)
                {
                    // Reached when the firm accepts e-invoices, accepteinv is not 1 and the firm
                    // uses e-archive. sendMod and insteadofdesp are only used in this record. It
                    // reads more card members than the e-invoice record does: tax number, TC
                    // number, name, surname, definition, postcode, email, tax office and phone
                    // codes and numbers. A dynamic cari passed here must therefore expose all of
                    // them. INVOICEREF and the three driver slots follow the same rules as the
                    // e-invoice record.
                    LG_001_01_EARCHIVEDET model = new LG_001_01_EARCHIVEDET
                    {
                        INVOICEREF = invoiceRef == null ? 0 : invoiceRef,
                        INSTALLMENTNUMBER = "",
                        EARCHIVESTATUS = 0,
                        SENDMOD = sendMod,
                        INTSALESADDR = "",
                        INTPAYMENTDESC = "",
                        INTPAYMENTTYPE = 4,
                        INTPAYMENTAGENT = "",
                        INTPAYMENTDATE = 0,
                        OCKSERIALNUMBER = "",
                        OCKZNUMBER = "",
                        OCKFICHENUMBER = "",
                        OCKFICHEDATE = 0,
                        STFREF = stficheRef,
                        ISCOMP = 0,
                        TAXNR = cari.TAXNR ?? "",
                        TCKNO = cari.TCKNO ?? "",
                        NAME = cari.NAME ?? "",
                        SURNAME = cari.SURNAME ?? "",
                        DEFINITION_ = cari.DEFINITION_ ?? "",
                        ADDR1 = cari.ADDR1 ?? "",
                        ADDR2 = cari.ADDR2 ?? "",
                        CITYCODE = cari.CITYCODE ?? "",
                        CITY = cari.CITY ?? "",
                        COUNTRYCODE = "TR",
                        COUNTRY = cari.COUNTRY ?? "",
                        POSTCODE = cari.POSTCODE ?? "",
                        DISTRICTCODE = cari.DISTRICTCODE ?? "",
                        DISTRICT = cari.DISTRICT ?? "",
                        TOWNCODE = cari.TOWNCODE ?? "",
                        TOWN = cari.TOWN ?? "",
                        EMAILADDR = cari.EMAILADDR ?? "",
                        ISPERCURR = 0,
                        INSTEADOFDESP = insteadofdesp,
                        TAXOFFICE = cari.TAXOFFICE ?? "",
                        TELCODES1 = cari.TELCODES1 ?? "",
                        TELCODES2 = cari.TELCODES2 ?? "",
                        TELNRS1 = cari.TELNRS1 ?? "",
                        TELNRS2 = cari.TELNRS2 ?? "",
                        OLDEARCHIVESTATUS = 0,

                        DRIVERNAME1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.NAME ?? "") : "",
                        DRIVERNAME2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.NAME ?? "") : "",
                        DRIVERNAME3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.NAME ?? "") : "",
                        DRIVERSURNAME1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.SURNAME ?? "") : "",
                        DRIVERSURNAME2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.SURNAME ?? "") : "",
                        DRIVERSURNAME3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.SURNAME ?? "") : "",
                        DRIVERTCKNO1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.TCNO ?? "") : "",
                        DRIVERTCKNO2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.TCNO ?? "") : "",
                        DRIVERTCKNO3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.TCNO ?? "") : "",
                        PLATENUM1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.PLATENUM ?? "") : "",
                        PLATENUM2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.PLATENUM ?? "") : "",
                        PLATENUM3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.PLATENUM ?? "") : "",
                        CHASSISNUM1 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(0)?.CHASSISNUM ?? "") : "",
                        CHASSISNUM2 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(1)?.CHASSISNUM ?? "") : "",
                        CHASSISNUM3 = driverList.Count > 0 ? (driverList.ElementAtOrDefault(2)?.CHASSISNUM ?? "") : "",

                        STATUSDESC = "",
                        RESPONSESTATUS = 0,
                        RESPONSECODE = 0,
                    };
                    // The e-archive outcome is exactly what BLL_EARCHIVE.Add returns for this
                    // model.
                    result = new BLL_EARCHIVE().Add(model);
                }
            }
            // False here means one of three things: the firm does not accept e-invoices, neither
            // branch matched, or the chosen Add call returned false.
            return result;
        }


    }
}
