/*
 * Holds the serial port parameters for a scale driver; only SleepTime gets a default here.
 */
using System.IO.Ports;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class ComWeightScaleSetting
    {
        public int SleepTime { get; set; }
        public string Com { get; set; }
        public int BaudRate { get; set; }
        public int DataLength { get; set; }
        public StopBits StopLength { get; set; }
        public Parity Parity { get; set; }

        public ComWeightScaleSetting()
        {
            // The other properties keep their type defaults until a driver or caller sets them.
            SleepTime = 300;
        }
    }
}
