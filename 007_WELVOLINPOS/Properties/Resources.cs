/*
 * Supplies the images and texts that the POS forms read as static properties. Every image getter
 * calls Blank, which creates a new Bitmap of a fixed size each time it is read. Two reads
 * therefore never return the same object, and each caller owns the image it gets.
 */
using System.Drawing;

namespace WELVOLIN.POS.Properties
{
    /// <summary>
    /// 程序资源：图片是空白占位图（原图不在仓库中），字符串按用处写出。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The Bitmap constructor throws ArgumentException for a non-positive size; all getters
        /// here pass fixed positive sizes.
        /// </summary>
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        // UCMore 的菜单图标
        internal static Image Shift { get { return Blank(48, 48); } }
        internal static Image SysSetting { get { return Blank(48, 48); } }
        internal static Image PrintLabel { get { return Blank(48, 48); } }
        internal static Image InOrOutCash { get { return Blank(48, 48); } }
        internal static Image OpenCashBox { get { return Blank(48, 48); } }
        internal static Image WOrder { get { return Blank(48, 48); } }
        internal static Image OrderList { get { return Blank(48, 48); } }
        internal static Image GoodsList { get { return Blank(48, 48); } }

        // 称重窗口的锁定图标
        internal static Image lock_close { get { return Blank(32, 32); } }
        internal static Image lock_open { get { return Blank(32, 32); } }

        // 登录二维码的加载中/失败图
        internal static Image LoadingQrcode { get { return Blank(200, 200); } }
        internal static Image FailedQrcode { get { return Blank(200, 200); } }

        // 主界面按钮背景（FrmMain.StoreSync）
        internal static Image AGOACGKCCNBJOAABGFKNFNCIBIHAOKJFMHKE { get { return Blank(64, 64); } }
        internal static Image PCACBFMIMGDNHOBMDMIKBJALMKFKCJPCABFH { get { return Blank(64, 64); } }

        /// <summary>没有找到串口时的提示</summary>
        internal static string NoFindCom { get { return "没有找到可用的串口"; } }
    }
}
