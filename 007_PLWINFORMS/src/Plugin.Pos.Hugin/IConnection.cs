namespace Plugin.Pos.Hugin
{
    // A line to the fiscal printer (TCP or serial) that the FP300 SDK is handed as its communication object.
    public interface IConnection
    {
        bool IsOpen { get; }

        int BufferSize { get; set; }

        void Open();

        void Close();

        object ToObject();
    }
}
