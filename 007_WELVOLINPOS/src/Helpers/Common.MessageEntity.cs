#region  using引用

using WELVOLIN.Bll;
using WELVOLIN.Models;
using SqlSugar;
using WELVOLIN.DBUpdater;
using WELVOLIN.Utils;
using System.Windows.Forms;
using libUsbContorl;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using Microsoft.Win32;
using System.Net.NetworkInformation;

#endregion

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// POS系统上下文存储类
    /// </summary>
    public partial class Common
    {
        
        /// <summary>
        /// IM消息类
        /// </summary>
        public partial class IMMsgEntity
        {
            /// <summary>
            /// 消息码
            /// </summary>
            public string code { get; set; }

            /// <summary>
            /// 消息数据
            /// </summary>
            public API_Goods.GoodsEntity data { get; set; }
        }
    }
}
