/*
 * Sends text to a customer-facing display over a serial port. The constructor keeps the port
 * settings, and each DisplayData call opens a fresh port, clears the screen, selects a display
 * mode, writes the text and closes the port again.
 */
using System;
using System.IO.Ports;

namespace WELVOLIN.Common.CustomerDispiay
{
    public class CustomerDisplay
    {
        public string spPortName;
        private int spBaudRate;
        private StopBits spStopBits;
        private int spDataBits;

        public CustomerDisplay(string _spPortName, int _spBaudRate, string _spStopBits = "One", int _spDataBits = 8)
        {
            spBaudRate = _spBaudRate;
            spDataBits = _spDataBits;
            spPortName = _spPortName;
            // Enum.Parse throws if the name matches no StopBits member, such as "One" or "Two".
            spStopBits = (StopBits)Enum.Parse(typeof(StopBits), _spStopBits);
        }

        public void DisplayData(CustomerDispiayType type, string data)
        {
            SerialPort mySerialPort = new SerialPort();

            mySerialPort.PortName = spPortName;
            mySerialPort.BaudRate = spBaudRate;
            mySerialPort.StopBits = spStopBits;
            mySerialPort.DataBits = spDataBits;
            mySerialPort.Open();

            mySerialPort.WriteLine(((char)12).ToString());//清空显示

            // ESC, the letter s and the numeric value of the display type select what the display
            // shows.
            string strText = (char)27 + "s" + (int)type;
            mySerialPort.WriteLine(strText);
            if (!string.IsNullOrEmpty(data))
            {
                // The text is sent only when non-empty, framed by ESC QA and ended with a carriage
                // return.
                mySerialPort.Write((char)27 + "QA" + data + (char)13);//显示数据
            }

            mySerialPort.Close();
        }
    }
}
