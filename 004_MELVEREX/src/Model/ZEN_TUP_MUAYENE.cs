/*
 * Maps inspection rows with optional int check results, an optional GUID, three optional diameter
 * measurements, a reason text and a required TUP_YASAM_DONGUSU_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_MUAYENE
    {
        [Key]
        public int ID { get; set; }
        public int? IC_KONTROL { get; set; }
        public int? ISLEM { get; set; }
        public int? KUNYE_KONTROLU { get; set; }
        /// <summary>
        /// Nullable, so a row with no GUID loads as null and not as Guid.Empty.
        /// </summary>
        public Guid? MUAYENE_GUID { get; set; }
        public int? MUF_KONTROLU { get; set; }
        /// <summary>
        /// The three measurements are nullable doubles, so any of them may be missing.
        /// </summary>
        public double? OLCUM_CAP1 { get; set; }
        public double? OLCUM_CAP2 { get; set; }
        public double? OLCUM_CAP3 { get; set; }
        public string TAMIR_HURDAYA_AYIRMA_NEDENI { get; set; }
        public int? TEST_TARIHI_PERIYOT { get; set; }
        /// <summary>
        /// The only required column besides the key.
        /// </summary>
        public int TUP_YASAM_DONGUSU_ID { get; set; }
    }
}
