namespace PL_WEB_API.Models
{
    /// <summary>
    /// MMX_LOG.LOG_TURU: ajanda (randevu/not) kayıtları.
    /// </summary>
    public enum LogTuruEnum : short
    {
        /// <summary>
        /// The short type matches MMX_LOG.LOG_TURU; 1 covers both appointments and notes.
        /// </summary>
        AJANDA = 1
    }
}
