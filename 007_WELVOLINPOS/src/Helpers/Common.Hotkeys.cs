/*
 * Gathers small POS helpers. They are a hot key tip record, an accessor for the local hot key
 * list, a permission check, a class attribute, marker strings for console messages, storage for
 * the login QR code, the database logger accessor, and a timestamp-based order number. They share
 * state only through static members of Common: HotKeySetting, read by the hot key accessor, and
 * LoginQrcode, which GetLoginQrCode overwrites on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>商品图片同步是否在运行</summary>
        private static bool IsRunSynchronizationGoodsImg;

        /// <summary>
        /// 快捷键提示：哪个按钮（ID 对应热键表的 ID）、提示框位置
        /// </summary>
        public partial class HotKeyTipsEntity
        {
            public int ID { get; set; }
            public AnchorTipsLocation TipLocation { get; set; }
            public Rectangle Rect { get; set; }
            public Point Offset { get; set; }
        }
    }

    /// <summary>
    /// 本机热键表：启动时由 Common.InitHotKey 读入 Common.HotKeySetting
    /// </summary>
    internal static class BllDbLogs
    {
        /// <summary>
        /// Never returns null. When HotKeySetting is unset, each call returns a fresh empty list,
        /// so adding to it does not change HotKeySetting; otherwise it returns the same list, and
        /// changes made to it are seen through HotKeySetting.
        /// </summary>
        public static List<WELVOLIN_HotKey> GetLocalHotKeyList()
        {
            return Common.HotKeySetting ?? new List<WELVOLIN_HotKey>();
        }
    }

    /// <summary>
    /// 权限：本程序没有权限表，登录的收银员可以使用所有热键
    /// </summary>
    internal static class C
    {
        /// <summary>
        /// A single shared instance used for every permission check.
        /// </summary>
        public static readonly Permissions MF = new Permissions();

        internal class Permissions
        {
            public bool CheckHasPermission(string actionKey)
            {
                // Returns true for every key, including null or an empty string.
                return true;
            }
        }
    }

    /// <summary>
    /// 窗体在系统列表中的显示位置
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class BaseGridAttributeSys : System.Attribute
    {
        public string ShowPos { get; set; }
    }

    /// <summary>
    /// IM 页面控制台消息的标记：命令、控制台输出，以及命令后面的发送者
    /// </summary>
    internal static class ControlMessageHelper
    {
        public const string KeyCmd = "cmd:";
        public const string KeyConsole = "console:";
        public const string ControlSender = "@sender";
    }
}

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>登录二维码（扫码登录时轮询它的状态）</summary>
        public static API_AuthQrcode LoginQrcode;

        /// <summary>
        /// 获取登录二维码
        /// </summary>
        public static object GetLoginQrCode()
        {
            // Stores the new code in LoginQrcode before returning it, so later polling reads the
            // most recent code; an earlier code is replaced.
            LoginQrcode = APIHelper.AuthQrcode();
            return LoginQrcode;
        }

        /// <summary>客户端日志（写入数据库日志）</summary>
        public static WELVOLIN.Common.Loger.IDBLoger CurrentLog
        {
            // Reads the factory on every access and keeps no copy here.
            get { return WELVOLIN.Common.Loger.LogFactory.DBLoger; }
        }
    }
}

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>
        /// 新的收银单号（主界面显示）
        /// </summary>
        public string stractualOrderId()
        {
            // Gives 17 digits of local time down to milliseconds; 14:05:09.042 ends the id with
            // 140509042. Two calls within the same millisecond return the same string.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
    }
}
