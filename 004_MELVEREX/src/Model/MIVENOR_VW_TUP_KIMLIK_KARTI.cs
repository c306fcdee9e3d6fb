/*
 * Holds one row whose first block of properties, from StokKodu through Yer, has the same names and
 * types as MIVENOR_TBL_TKK. It is followed by properties whose names and types match ones in
 * MIVENOR_TKK_ORJ and MIVENOR_TKK_ORJ_EK, plus STOK_ADI and UretimTarihi, which appear in none of
 * those classes. StokKodu is a double here and a string in the other two classes, so code that
 * matches rows between them has to convert one side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MIVENOR_VW_TUP_KIMLIK_KARTI
    {
        /// <summary>
        /// DatabaseGeneratedOption.None tells the mapper that the database does not generate ID, so
        /// the value must come with the row rather than being produced on insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        /// <summary>
        /// STOK_ADI allows 767 characters, far above the 255 used by the other text fields here.
        /// </summary>
        [StringLength(767)]
        public string STOK_ADI { get; set; }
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
        /// <summary>
        /// From here on, dates are typed DateTime? values, unlike the 255-character date strings
        /// above.
        /// </summary>
        public DateTime? GelecekTestTarihi { get; set; }
        public int? Hareket { get; set; }
        public decimal? KiraFiyati { get; set; }
        public DateTime? UretimTarihi { get; set; }
        public DateTime? SonTestTarihi { get; set; }
        [StringLength(250)]
        public string SonTestYapan { get; set; }
        [StringLength(50)]
        public string TupAgirligi { get; set; }
        [StringLength(250)]
        public string TupDurum { get; set; }
        [StringLength(50)]
        public string TupEtKalinligi { get; set; }
        [StringLength(50)]
        public string TupIsletmeBasinci { get; set; }
        [StringLength(50)]
        public string TupPiKontrol { get; set; }
        [StringLength(50)]
        public string TupStandartNo { get; set; }
        [StringLength(50)]
        public string TupTestBasinci { get; set; }
        public DateTime? TupTestTarihi { get; set; }
        [StringLength(50)]
        public string TupVanaDisOlcusu { get; set; }
        
    }
}
