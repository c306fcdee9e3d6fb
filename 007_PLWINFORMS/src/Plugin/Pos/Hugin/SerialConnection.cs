/*
 * Wraps a SerialPort with no parity, 8 data bits and one stop bit behind IConnection. ToObject
 * hands out the port object itself.
 */
using System.IO.Ports;

namespace Plugin.Pos.Hugin
{
    // Yazar kasaya seri hat (SERIAL_PORT, BAUD_RATE, 8N1).
    public class SerialConnection : IConnection
    {
        private readonly SerialPort port;

        public SerialConnection(string portName, int baudRate)
        {
            port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
            // BufferSize is only stored here and never applied to the port.
            BufferSize = 4096;
        }

        public bool IsOpen
        {
            get { return port.IsOpen; }
        }

        public int BufferSize { get; set; }

        public void Open()
        {
            port.Open();
        }

        public void Close()
        {
            port.Close();
        }

        public object ToObject()
        {
            return port;
        }
    }
}
