// Stand-in for the libUsbContorl USB printer SDK. A "USB device" is a file in the folder named by
// the environment variable USBCONTORL_DIR (default: <program folder>/usb); its file name is the
// device path. What is sent is appended to that file. After BeginRead, a status query
// (DLE EOT n) is answered the way a ready printer answers it: one byte 0x12.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace libUsbContorl
{
    public class UsbOperation
    {
        public List<string> mCurrentDevicePath = new List<string>();

        public event EventHandler OnReadDataEvent;

        FileStream device;
        bool reading;
        byte[] lastRead;

        static string DeviceDir
        {
            get { return Environment.GetEnvironmentVariable("USBCONTORL_DIR") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usb"); }
        }

        public UsbOperation()
        {
            FindUSBPrinter();
        }

        public bool FindUSBPrinter()
        {
            mCurrentDevicePath = Directory.Exists(DeviceDir) ? Directory.GetFiles(DeviceDir).Select(Path.GetFileName).OrderBy(p => p).ToList() : new List<string>();
            return mCurrentDevicePath.Count > 0;
        }

        public bool LinkUSB(int index)
        {
            if (index < 0 || index >= mCurrentDevicePath.Count) return false;
            device = new FileStream(Path.Combine(DeviceDir, mCurrentDevicePath[index]), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            return true;
        }

        public void SendData2USB(byte[] data, int len)
        {
            device.Write(data, 0, len);
            device.Flush();
            if (reading && len >= 2 && data[0] == 0x10 && data[1] == 0x04)
            {
                lastRead = new byte[] { 0x12 };
                OnReadDataEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginRead()
        {
            reading = true;
        }

        public object Readbuf()
        {
            return lastRead;
        }

        public void CloseUSBPort()
        {
            reading = false;
            if (device != null) device.Dispose();
            device = null;
        }
    }
}
