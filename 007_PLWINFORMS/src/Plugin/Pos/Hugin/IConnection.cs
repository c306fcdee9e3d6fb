namespace Plugin.Pos.Hugin
{
    // Yazar kasaya giden hat (TCP veya seri); FP300 SDK'sına iletişim nesnesi olarak verilir.
    public interface IConnection
    {
        bool IsOpen { get; }

        int BufferSize { get; set; }

        void Open();

        void Close();

        /// <summary>
        /// Returns the transport itself: a SerialPort or, once opened, a TCP Socket.
        /// </summary>
        object ToObject();
    }
}
