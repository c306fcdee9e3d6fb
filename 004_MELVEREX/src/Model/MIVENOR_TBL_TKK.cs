/*
 * Holds one flat row in which every numeric value, including codes, serial numbers and IDs, is a
 * nullable double, and every text value, dates and periods included, is a string of at most 255
 * characters. No property carries a key attribute, so a mapper has to find the key by convention
 * on ID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class MIVENOR_TBL_TKK
    {
        public Int32 ID { get; set; }
        /// <summary>
        /// StokKodu is a double here but a string in MIVENOR_TKK_ORJ and MIVENOR_TKK_ORJ_EK, so
        /// matching rows between them needs a conversion.
        /// </summary>
        public double? StokKodu { get; set; }
        public double? SeriNo { get; set; }
        [StringLength(255)]
        public string Cinsi { get; set; }
        [StringLength(255)]
        public string KGM3 { get; set; }
        [StringLength(255)]
        public string AnaKategoriAdi { get; set; }
        [StringLength(255)]
        public string KategoriAdi { get; set; }
        public double? OvnerID { get; set; }
        public double? Miktar { get; set; }
        public double? TeslimAlanCariID { get; set; }
        [StringLength(255)]
        public string TeslimAlan { get; set; }
        public double? DoluMu { get; set; }
        public double? DolumNoID { get; set; }
        public double? PartiNoID { get; set; }
        [StringLength(255)]
        public string ParentID { get; set; }
        [StringLength(255)]
        public string ManifoltStokKodu { get; set; }
        /// <summary>
        /// Dates are held as text, so nothing here checks their format or lets them sort as dates.
        /// </summary>
        [StringLength(255)]
        public string DolumTarihi { get; set; }
        [StringLength(255)]
        public string BakimPeriyot { get; set; }
        [StringLength(255)]
        public string DolumPeriyot { get; set; }
        [StringLength(255)]
        public string BakimTarihi { get; set; }
        [StringLength(255)]
        public string GelecekDolumTarihi { get; set; }
        [StringLength(255)]
        public string GelecekBakimTarihi { get; set; }
        [StringLength(255)]
        public string Yer { get; set; }
        
    }
}
