/*
 * Entity Framework 6 helpers that build table names from BaseRepository.firmaConfig when they are
 * constructed, so that config must already be set. EntityMap points the invoice model at its
 * table, and TableAnnotation gives the same prefix to any name passed as a table attribute. The
 * file also holds two plain classes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace MELVEREX
{
    public class BaseClass
    {
        public BaseClass()
        {


        }


    }

    public class EntityMap : EntityTypeConfiguration<Model.LG_001_01_INVOICE>
    {
        public EntityMap()
            : base()
        {
            // If FirmaNo yields 001 and DonemNo yields 01, the table name is LG_001_01_INVOICE,
            // whatever the model class name says.
            ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_INVOICE");
        }
    }

    public class MMX_001_YAZARKASA
    {
        public int ID { get; set; }
        public int BANK_ACC_REF { get; set; }
        public string MID { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string OZEL_ALAN { get; set; }
        public string OZEL_ALAN2 { get; set; }
        public string OZEL_ALAN3 { get; set; }
    }


    public class TableAnnotation : TableAttribute
    {
        /// <summary>
        /// A call such as TableAnnotation("ITEMS") becomes LG_{FirmaNo}_{DonemNo}_ITEMS.
        /// </summary>
        public TableAnnotation(string name) : base(String.Concat("LG_", BaseRepository.firmaConfig.FirmaNo, "_", BaseRepository.firmaConfig.DonemNo, "_", name))
        { }
    }
}
