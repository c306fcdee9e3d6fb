/*
 * Builds one e-invoice detail row for an invoice and staff reference and fills every other column
 * with a default: empty strings, zeros, and COUNTRYCODE "TR". It then copies up to nine driver
 * strings into numbered driver columns by reflection and inserts the row.
 */
using System;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_EINVOICEDET : BllBaseAbstract<LG_001_01_EINVOICEDET>
    {
        /// <summary>
        /// driverInfo is read in groups of three (DRIVERNAME, DRIVERSURNAME, DRIVERTCKNO) per
        /// driver, so at most three drivers fit. Entries past the ninth are ignored, and missing
        /// entries leave their columns unset.
        /// </summary>
        public void AddInvoiceDetailWithDriverInfo(int invoiceRef, int stfRef, short eInvoicetype, params string[] driverInfo)
        {
            // LG_001_01_EINVOICEDET örneği oluşturma
            LG_001_01_EINVOICEDET invoiceDetail = new LG_001_01_EINVOICEDET
            {
                INVOICEREF = invoiceRef,
                STFREF = stfRef,
                EINVOICETYP = eInvoicetype,
                ESTATUS = 0,
                PROFILEID = 0,
                EDESCRIPTION = "",
                EDURATION = 0,
                EDURATIONTYPE = 0,
                TAXTYPE = 0,
                TUNAME = "",
                TUSURNAME = "",
                TUPASSPORTNO = "",
                TUNATIONALITY = "",
                TUNATIONALITYNAME = "",
                TUBANKNAME = "",
                TUBNACCOUNTNO = "",
                TUBNBRANCH = "",
                TUPAYMENTNOTE = "",
                TUBNCURR = "",
                ADDR1 = "",
                ADDR2 = "",
                CITYCODE = "",
                CITY = "",
                COUNTRYCODE = "TR",
                COUNTRY = "",
                DISTRICTCODE = "",
                DISTRICT = "",
                TOWNCODE = "",
                TOWN = "",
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
                EINVOICETYPSGK = 0,
                TAXPAYERCODE = "",
                TAXPAYERNAME = "",
                DOCUMENTNOSGK = ""
            };

            // DriverInfo için dinamik özellikleri ata
            for (int i = 0; i < Math.Min(driverInfo.Length, 9); i++)
            {
                string[] fieldNames = { "DRIVERNAME", "DRIVERSURNAME", "DRIVERTCKNO" };
                // i % 3 picks the field and i / 3 + 1 the driver number, so i = 4 gives
                // DRIVERSURNAME2 and i = 8 gives DRIVERTCKNO3.
                string propertyName = $"{fieldNames[i % 3]}{(i / 3) + 1}";
                var prop = typeof(LG_001_01_EINVOICEDET).GetProperty(propertyName);

                // A generated name with no matching property is skipped silently rather than
                // throwing.
                if (prop != null)
                {
                    prop.SetValue(invoiceDetail, driverInfo[i]);
                }
            }

            // Veritabanına ekleme yap
            Add(invoiceDetail);
        }



    }
}
