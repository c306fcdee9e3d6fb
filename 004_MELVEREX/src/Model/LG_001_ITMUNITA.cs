/*
 * Entity for one row with a database-generated integer key, an ITEMREF link, several barcodes, two
 * conversion factors and a set of measurements, each read and written as a plain property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_ITMUNITA
    {
        /// <summary>
        /// The database assigns LOGICALREF when the row is inserted, so a new object does not need
        /// a value here.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int AREA { get; set; }
        public int AREAREF { get; set; }
        /// <summary>
        /// BARCODE, BARCODE2, BARCODE3 and WBARCODE are separate string columns, and nothing in
        /// this class ties them together or checks them.
        /// </summary>
        public string BARCODE { get; set; }
        public string BARCODE2 { get; set; }
        public string BARCODE3 { get; set; }
        /// <summary>
        /// The two conversion factors are the only floating-point values in the class; every
        /// measurement and reference below is a plain int, so those fields cannot hold fractions.
        /// </summary>
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }
        public int EXTACCESSFLAGS { get; set; }
        public string GLOBALID { get; set; }
        public int GROSSVOLREF { get; set; }
        public int GROSSVOLUME { get; set; }
        public int GROSSWEIGHT { get; set; }
        public int GROSSWGHTREF { get; set; }
        public int HEIGHT { get; set; }
        public int HEIGHTREF { get; set; }
        public int ITEMREF { get; set; }
        public int LENGTH { get; set; }
        public int LENGTHREF { get; set; }
        public int LINENR { get; set; }
        public int MTRLCLAS { get; set; }
        public int MTRLPRIORITY { get; set; }
        public int ORGLOGICREF { get; set; }
        public int PURCHCLAS { get; set; }
        public int PURCHPRIORTY { get; set; }
        public int RECSTATUS { get; set; }
        public int SALESCLAS { get; set; }
        public int SALESPRIORITY { get; set; }
        public int SITEID { get; set; }
        public int UNITLINEREF { get; set; }
        public int VARIANTREF { get; set; }
        public int VOLUMEREF { get; set; }
        public int VOLUME_ { get; set; }
        public string WBARCODE { get; set; }
        public int WBARCODESHIFT { get; set; }
        public int WEIGHT { get; set; }
        public int WEIGHTREF { get; set; }
        public int WIDTH { get; set; }
        public int WIDTHREF { get; set; }
    }
}
