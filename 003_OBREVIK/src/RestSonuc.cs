namespace OBREVIK
{
    /// <summary>
    /// RestSonuc class'ı Result.*** gibi zen servislerden dönen neticenin client'a dönüşte rest servisler arasında aracı sınıf olarak kullandığım bir class. 
    /// </summary>
    public class RestSonuc
    {
        /// <summary>
        /// Gelen isteğin sonucunun Sonuc.OK - 0 ya da Sonuc.Error - -1 döndürür
        /// </summary>
        public int Sonuc { get; set; }

        /// <summary>
        /// Sonuç hata ise geriye hata mesajını döndürür
        /// </summary>
        public string SonucMesaji { get; set; }

        /// <summary>
        /// Gelen datanın dataType'ına göre geriye ilgili objeyi basar
        /// </summary>
        public object SonucObject { get; set; }
    }
}
