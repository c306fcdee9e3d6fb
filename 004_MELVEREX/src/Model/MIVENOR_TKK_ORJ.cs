/*
 * Holds one row with a non-nullable integer ID; every other value is nullable. Flags are bool,
 * references such as KategoriID, Depo and ParentID are int, prices are decimal, and Kdv,
 * AdetBirimi, BakimPeriyot and DolumPeriyot are byte. StringLength caps the text fields at 50, 250
 * or 500 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class MIVENOR_TKK_ORJ
    {
        public Int32 ID { get; set; }
        public bool? IsActive { get; set; }
        public int? KategoriID { get; set; }
        public int? MarkaID { get; set; }
        public DateTime? ModelID { get; set; }
        [StringLength(250)]
        public string StokAdi { get; set; }
        public double? AdetAgirlik { get; set; }
        [StringLength(50)]
        public string StokKodu { get; set; }
        public bool? KendiBarkodu { get; set; }
        public DateTime? StokEklenmeTarihi { get; set; }
        public DateTime? StokGuncellenmeTarihi { get; set; }
        [StringLength(500)]
        public string StokBaslik { get; set; }
        public decimal? SatisFiyati { get; set; }
        /// <summary>
        /// Being byte?, Kdv can hold only whole numbers from 0 to 255.
        /// </summary>
        public byte? Kdv { get; set; }
        public double? Adet { get; set; }
        public byte? AdetBirimi { get; set; }
        public int? KutuID { get; set; }
        public int? Depo { get; set; }
        public DateTime? SonTestTarihi { get; set; }
        public DateTime? GelecekTestTarihi { get; set; }
        [StringLength(50)]
        public string SeriNo { get; set; }
        public int? OvnerID { get; set; }
        public int? Hareket { get; set; }
        public decimal? KiraFiyati { get; set; }
        public bool? VeritabaninaAktarildi { get; set; }
        [StringLength(500)]
        public string EntegrasyonKodu { get; set; }
        [StringLength(50)]
        public string OwnerSeriNo { get; set; }
        public int? Model { get; set; }
        public int? KontrolAdeti { get; set; }
        [StringLength(50)]
        public string RafNo { get; set; }
        [StringLength(50)]
        public string KatNo { get; set; }
        /// <summary>
        /// ParentID is an int here, while MIVENOR_TBL_TKK keeps ParentID as a string of up to 255
        /// characters.
        /// </summary>
        public int? ParentID { get; set; }
        [StringLength(250)]
        public string ManifoltStokKodu { get; set; }
        /// <summary>
        /// Both periods are byte? here but 255-character strings in MIVENOR_TBL_TKK.
        /// </summary>
        public byte? BakimPeriyot { get; set; }
        public byte? DolumPeriyot { get; set; }
        
    }
}
