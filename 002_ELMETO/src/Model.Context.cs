/*
 * Entity Framework 6 context that exposes each table and view class below as a queryable set, all
 * sharing one connection. The constructor looks up its connection string by name in the
 * application configuration, and the model mapping is taken from there rather than built by Code
 * First conventions.
 */
namespace ELMETO
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class MelridexLisansEntities : DbContext
    {
        public MelridexLisansEntities()
            : base("name=MelridexLisansEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code First model building is refused, so the context only works when the named
            // connection string carries the mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Tbl_CariKart> Tbl_CariKart { get; set; }
        public virtual DbSet<Tbl_CariKartKullanici> Tbl_CariKartKullanici { get; set; }
        public virtual DbSet<Tbl_Lisans> Tbl_Lisans { get; set; }
        public virtual DbSet<Tbl_LisansEkBilgi> Tbl_LisansEkBilgi { get; set; }
        public virtual DbSet<Tbl_LisansHareket> Tbl_LisansHareket { get; set; }
        public virtual DbSet<Tbl_LisansModul> Tbl_LisansModul { get; set; }
        public virtual DbSet<Tbl_Modul> Tbl_Modul { get; set; }
        public virtual DbSet<Tbl_Uygulama> Tbl_Uygulama { get; set; }
        public virtual DbSet<Tbl_UygulamaPaket> Tbl_UygulamaPaket { get; set; }
        public virtual DbSet<Vw_CariKartKullanici> Vw_CariKartKullanici { get; set; }
        public virtual DbSet<Vw_LisansModul> Vw_LisansModul { get; set; }
    }
}
