/*
 * Declares part of a barcode weight scale class with one static string-to-integer table.
 */
using System.IO.Ports;
using System.Collections.Generic;
using log4net;

namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    public partial class DaHua : IBarCodeWeightScale
    {
        /// <summary>
        /// Shared by all instances and null until assigned, so lookups need it filled first.
        /// </summary>
        private static Dictionary<string, int> codeTable = null;

    }

}
