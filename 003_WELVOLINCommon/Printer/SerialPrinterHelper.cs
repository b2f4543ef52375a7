/*
 * Wraps a SerialPort with a background polling thread: Open opens the port and starts ReadLoop,
 * which hands each batch of received bytes to DataReceived on that thread until the port is
 * closed.
 */
using System.IO.Ports;
using System.Threading;

namespace WELVOLIN.Common.Printer
{
    /// <summary>
    /// 串口打印辅助类：打开后由读线程把收到的字节交给 DataReceived
    /// （Mono 的 SerialPort 不触发自身的 DataReceived，故这里轮询读取）
    /// </summary>
    public class SerialPrinterHelper
    {
        public delegate void EventHandle(byte[] readBuffer);

        public event EventHandle DataReceived;

        public SerialPort SerialPort { get; } = new SerialPort();

        /// <summary>
        /// ReadLoop stops once this no longer points to its own thread, so a later Open retires the
        /// earlier loop.
        /// </summary>
        Thread reader;

        public bool IsOpen { get { return SerialPort.IsOpen; } }

        public void Open()
        {
            SerialPort.Open();
            reader = new Thread(ReadLoop) { IsBackground = true };
            reader.Start(SerialPort);
        }

        public void Close()
        {
            if (SerialPort.IsOpen)
                SerialPort.Close();
        }

        public void WritePort(byte[] buf, int offset, int count)
        {
            SerialPort.Write(buf, offset, count);
        }

        void ReadLoop(object port)
        {
            SerialPort sp = (SerialPort)port;
            try
            {
                while (sp.IsOpen && reader == Thread.CurrentThread)
                {
                    int n = sp.BytesToRead;
                    if (n <= 0) { Thread.Sleep(10); continue; }
                    byte[] buf = new byte[n];
                    n = sp.Read(buf, 0, n);
                    // Read can return fewer bytes than were waiting, and trimming keeps handlers
                    // from seeing unused zeros; for example, 8 waiting and 5 read gives a 5-byte
                    // array.
                    if (n < buf.Length) System.Array.Resize(ref buf, n);
                    DataReceived?.Invoke(buf);
                }
            }
            catch { }
        }
    }
}
