/*
 * Holds one row as a flat set of properties keyed by a database-generated LOGICALREF. Most are
 * strings, with some int status and type codes and one double, TURETPRICE. Vehicle and driver data
 * take three numbered slots each, so more than three cannot be recorded and unused slots stay
 * null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_EINVOICEDET
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public string ADDR1 { get; set; }
        public string ADDR2 { get; set; }
        public string AGENCY { get; set; }
        public string AGENCYCODE { get; set; }
        public string CHASSISNUM1 { get; set; }
        public string CHASSISNUM2 { get; set; }
        public string CHASSISNUM3 { get; set; }
        public string CITY { get; set; }
        public string CITYCODE { get; set; }
        public string COUNTRY { get; set; }
        public string COUNTRYCODE { get; set; }
        public string DISTRICT { get; set; }
        public string DISTRICTCODE { get; set; }
        public string DOCUMENTNOSGK { get; set; }
        public string DRIVERNAME1 { get; set; }
        public string DRIVERNAME2 { get; set; }
        public string DRIVERNAME3 { get; set; }
        public string DRIVERSURNAME1 { get; set; }
        public string DRIVERSURNAME2 { get; set; }
        public string DRIVERSURNAME3 { get; set; }
        public string DRIVERTCKNO1 { get; set; }
        public string DRIVERTCKNO2 { get; set; }
        public string DRIVERTCKNO3 { get; set; }
        public string EDESCRIPTION { get; set; }
        public int EDURATION { get; set; }
        public int EDURATIONTYPE { get; set; }
        /// <summary>
        /// EINVOICETYP and PROFILEID are nullable shorts, while EINVOICETYPSGK, ESTATUS, TAXTYPE
        /// and TRANSPORTTYP are plain int, so only the first two can be missing.
        /// </summary>
        public short? EINVOICETYP { get; set; }
        public int EINVOICETYPSGK { get; set; }
        public int ESTATUS { get; set; }
        public string EXITCOUNTRY { get; set; }
        public string EXITCOUNTRYCODE { get; set; }
        public string EXITGATE { get; set; }
        public string EXITGATECODE { get; set; }
        /// <summary>
        /// EXITTIME and EDURATION are ints rather than DateTime or TimeSpan, so any time arithmetic
        /// on them is done by hand.
        /// </summary>
        public int EXITTIME { get; set; }
        public string EXITTOWN { get; set; }
        public string FLIGHTNUMBER { get; set; }
        public string GUIDE { get; set; }
        /// <summary>
        /// INVOICEREF and ORDFCREF are nullable while STFREF is not, so STFREF reads 0 when unset
        /// but the other two read null.
        /// </summary>
        public int? INVOICEREF { get; set; }
        public int? ORDFCREF { get; set; }
        public string PLATENUM1 { get; set; }
        public string PLATENUM2 { get; set; }
        public string PLATENUM3 { get; set; }
        public short? PROFILEID { get; set; }
        public int RESPONSECODE { get; set; }
        public int RESPONSESTATUS { get; set; }
        public int SENDEINVCUSTOM { get; set; }
        public string STATUSDESC { get; set; }
        public int STFREF { get; set; }
        public string TAXPAYERCODE { get; set; }
        public string TAXPAYERNAME { get; set; }
        public int TAXTYPE { get; set; }
        public string TOWN { get; set; }
        public string TOWNCODE { get; set; }
        public int TRANSPORTTYP { get; set; }
        public string TRANSPORTTYPCODE { get; set; }
        public string TRANSPORTTYPNAME { get; set; }
        /// <summary>
        /// Bank account, branch and currency values are strings, so account numbers keep leading
        /// zeros and are never parsed here.
        /// </summary>
        public string TUBANKNAME { get; set; }
        public string TUBNACCOUNTNO { get; set; }
        public string TUBNBRANCH { get; set; }
        public string TUBNCURR { get; set; }
        public string TUNAME { get; set; }
        public string TUNATIONALITY { get; set; }
        public string TUNATIONALITYNAME { get; set; }
        public string TUPASSPORTNO { get; set; }
        public string TUPAYMENTNOTE { get; set; }
        /// <summary>
        /// TURETPRICE is the only double and is non-nullable, so an unset price reads as 0 rather
        /// than null.
        /// </summary>
        public double TURETPRICE { get; set; }
        public string TUSURNAME { get; set; }
    }
}
