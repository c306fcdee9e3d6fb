using Hugin.POS.CompactPrinter.FP300;

namespace Plugin.Pos.Hugin
{
    // The form's side of the Hugin FP300 sample: the matched fiscal printer and the log the commands write to.
    public interface IBridge
    {
        ICompactPrinter Printer { get; set; }

        void Log(string log);
    }
}
