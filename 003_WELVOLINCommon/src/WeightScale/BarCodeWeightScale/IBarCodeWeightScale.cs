using System.Collections.Generic;
using WELVOLIN.Utils;

namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    /// <summary>
    /// Contract for sending data to a barcode scale at strIP. It loads or clears PLU items and
    /// hotkeys, using port 0 unless another port is given, and reports each outcome as a bool. Ping
    /// takes only the IP.
    /// </summary>
    public interface IBarCodeWeightScale
    {
        /// <summary>
        /// 下传PLU商品种类
        /// </summary>
        /// <param name="lstSource"></param>
        /// <param name="strIP"></param>
        /// <param name="intPort"></param>
        /// <returns></returns>
        bool DownSource(List<DownSourceEntity> lstSource, string strIP, int intPort = 0);

        bool ClearSource(string strIP, int intPort = 0);

        bool SetHotkey(Dictionary<int, string> lstHotKeys, string strIP, int intPort = 0);

        bool ClearHotkey(string strIP, int intPort = 0);

        bool Ping(string strIP);
    }
}
