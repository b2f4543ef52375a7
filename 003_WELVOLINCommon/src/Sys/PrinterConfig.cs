/*
 * Holds printer check settings in one shared object reached through Instance. Callers read or
 * change the flags and the timeout on that same object, so a change made in one place is seen by
 * every other reader. The defaults turn on the state, offline, error and paper-out checks, leave
 * the run-state check off, and set the command timeout to 3000.
 */
namespace WELVOLIN.Common.Sys
{
    /// <summary>
    /// 打印机 参数配置
    /// </summary>
    public class PrinterConfig
    {

        /// <summary>
        /// Created by the static field initializer before Instance can be read, so Instance never
        /// returns null.
        /// </summary>
        private static PrinterConfig __instance = new PrinterConfig();

        public static PrinterConfig Instance { get { return __instance; } }

        private bool _printer_IsCheckState = true;
        private int _printer_CMDTimeout = 3000;
        /// <summary>
        /// This is the only check flag that starts as false.
        /// </summary>
        private bool _printer_IsCheckRunState = false;
        private bool _printer_IsCheckOffline = true;
        private bool _printer_IsCheckErrorState = true;
        private bool _printer_IsCheckPaperOver = true;

        /// <summary>
        /// 打印机 走单过后  是否检测打印机状态
        /// </summary>
        public bool Printer_IsCheckState
        {
            get { return _printer_IsCheckState; }
            set { _printer_IsCheckState = value; }
        }

        /// <summary>
        /// 打印机 走单过后  发送指令等待超时时间
        /// </summary>
        public int Printer_CMDTimeout
        {
            get { return _printer_CMDTimeout; }
            // The setter does no validation, so any int, including zero or a negative value, is
            // stored as given.
            set { _printer_CMDTimeout = value; }
        }

        /// <summary>
        /// 打印机 走单过后  是否检测打印机运行状态
        /// </summary>
        public bool Printer_IsCheckRunState
        {
            get { return _printer_IsCheckRunState; }
            set { _printer_IsCheckRunState = value; }
        }

        /// <summary>
        /// 打印机 走单过后 是否检测打印机离线
        /// </summary>
        public bool Printer_IsCheckOffline
        {
            get { return _printer_IsCheckOffline; }
            set { _printer_IsCheckOffline = value; }
        }

        /// <summary>
        /// 打印机 走单过后  是否检测打印机异常
        /// </summary>
        public bool Printer_IsCheckErrorState
        {
            get { return _printer_IsCheckErrorState; }
            set { _printer_IsCheckErrorState = value; }
        }

        /// <summary>
        /// 打印机 走单过后 是否检测打印机纸尽
        /// </summary>
        public bool Printer_IsCheckPaperOver
        {
            get { return _printer_IsCheckPaperOver; }
            set { _printer_IsCheckPaperOver = value; }
        }

        /// <summary>
        /// Being private, the constructor leaves the field initializer above as the only way to
        /// create an instance.
        /// </summary>
        private PrinterConfig()
        {

           

        }


    }

}
