/*
 * Sends form errors and general errors to the file logger.
 */
using System;
using WELVOLIN.Common.Loger;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 窗体写错误日志：交给文件日志
    /// </summary>
    public static partial class Logger
    {
        public static void Write(string formName, string method, Exception ex)
        {
            // The source is written as form and method joined by a dot, for example
            // "FrmSale.Load".
            LogFactory.FileLoger.WriteError(formName + "." + method, ex);
        }

        public static void Error(string msg, Exception ex)
        {
            LogFactory.FileLoger.WriteError(msg, ex);
        }
    }

    /// <summary>
    /// 参数键
    /// </summary>
    public static class ConfigKey
    {
        /// <summary>扫码登录的二维码标识</summary>
        public const string LOGIN_QRCODE = "LOGIN_QRCODE";
    }
}
