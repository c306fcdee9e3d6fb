/*
 * Minimal read model with three columns and no annotations; EF6 convention takes ID as the key,
 * and the other two columns may be NULL.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_TYD_OZET_RAPOR
    {
        public int ID { get; set; }
        public Nullable<short> HAREKET_DURUM_ID { get; set; }
        public Nullable<int> TUP_SAHIBI_ID { get; set; }
    }
}
