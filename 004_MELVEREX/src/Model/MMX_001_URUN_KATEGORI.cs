/*
 * Pairs a URUN_ID with a KATEGORI_ID under its own ID; nothing here prevents duplicate pairs.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class MMX_001_URUN_KATEGORI
    {
        public MMX_001_URUN_KATEGORI()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
    }
}
