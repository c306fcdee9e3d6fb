using Hugin.POS.CompactPrinter.FP300;

namespace Plugin.Pos.Hugin
{
    // Hugin FP300 örneğinin form tarafı: eşleşilen yazar kasa ve komutların yazdığı log.
    public interface IBridge
    {
        /// <summary>
        /// Service implements this, so printer commands and their log lines go through the form.
        /// </summary>
        ICompactPrinter Printer { get; set; }

        void Log(string log);
    }
}
