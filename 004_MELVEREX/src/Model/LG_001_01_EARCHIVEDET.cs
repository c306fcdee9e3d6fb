/*
 * Holds one row of mostly string properties keyed by a database-generated LOGICALREF, with no
 * methods, so any format checks on the text fields happen outside this class. Vehicle and driver
 * data take three numbered slots per field instead of a collection. A fourth entry has nowhere to
 * go, and an unused slot stays null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_EARCHIVEDET
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public string ADDR1 { get; set; }
        public string ADDR2 { get; set; }
        public string CHASSISNUM1 { get; set; }
        public string CHASSISNUM2 { get; set; }
        public string CHASSISNUM3 { get; set; }
        public string CITY { get; set; }
        public string CITYCODE { get; set; }
        public string COUNTRY { get; set; }
        public string COUNTRYCODE { get; set; }
        public string DEFINITION_ { get; set; }
        public string DISTRICT { get; set; }
        public string DISTRICTCODE { get; set; }
        public string DRIVERNAME1 { get; set; }
        public string DRIVERNAME2 { get; set; }
        public string DRIVERNAME3 { get; set; }
        public string DRIVERSURNAME1 { get; set; }
        public string DRIVERSURNAME2 { get; set; }
        public string DRIVERSURNAME3 { get; set; }
        /// <summary>
        /// The DRIVERTCKNO fields, TCKNO and TAXNR are strings, so leading zeros survive and
        /// comparisons are textual.
        /// </summary>
        public string DRIVERTCKNO1 { get; set; }
        public string DRIVERTCKNO2 { get; set; }
        public string DRIVERTCKNO3 { get; set; }
        /// <summary>
        /// Both status fields are plain int, so neither can be null and a new instance starts both
        /// at 0.
        /// </summary>
        public int EARCHIVESTATUS { get; set; }
        public string EMAILADDR { get; set; }
        public string INSTALLMENTNUMBER { get; set; }
        /// <summary>
        /// INSTEADOFDESP and SENDMOD are the only nullable shorts here, so reading them as numbers
        /// needs ?? or HasValue.
        /// </summary>
        public short? INSTEADOFDESP { get; set; }
        public string INTPAYMENTAGENT { get; set; }
        /// <summary>
        /// INTPAYMENTDATE and OCKFICHEDATE are ints, not DateTime, so their encoding is set by
        /// whatever writes them.
        /// </summary>
        public int INTPAYMENTDATE { get; set; }
        public string INTPAYMENTDESC { get; set; }
        public int INTPAYMENTTYPE { get; set; }
        public string INTSALESADDR { get; set; }
        /// <summary>
        /// INVOICEREF and ORDFCREF are nullable, unlike STFREF, so a row may reference neither of
        /// the first two.
        /// </summary>
        public int? INVOICEREF { get; set; }
        public int ISCOMP { get; set; }
        public int ISPERCURR { get; set; }
        public string NAME { get; set; }
        public int OCKFICHEDATE { get; set; }
        public string OCKFICHENUMBER { get; set; }
        public string OCKSERIALNUMBER { get; set; }
        public string OCKZNUMBER { get; set; }
        public int OLDEARCHIVESTATUS { get; set; }
        public int? ORDFCREF { get; set; }
        public string PLATENUM1 { get; set; }
        public string PLATENUM2 { get; set; }
        public string PLATENUM3 { get; set; }
        public string POSTCODE { get; set; }
        public int RESPONSECODE { get; set; }
        public int RESPONSESTATUS { get; set; }
        public short? SENDMOD { get; set; }
        public string STATUSDESC { get; set; }
        public int STFREF { get; set; }
        public string SURNAME { get; set; }
        public string TAXNR { get; set; }
        public string TAXOFFICE { get; set; }
        public string TCKNO { get; set; }
        public string TELCODES1 { get; set; }
        public string TELCODES2 { get; set; }
        public string TELNRS1 { get; set; }
        public string TELNRS2 { get; set; }
        public string TOWN { get; set; }
        public string TOWNCODE { get; set; }
    }
}
