/*
 * Rebuilds the shared receipt printer, label printer and serial weight scale from stored system
 * parameters, reloads hotkeys, and computes an MD5 digest. Each Init method reads its settings
 * through Sys_ParameterBll.GetValue, converts them with Ext, and assigns a new device object to a
 * static Current field. Callers then use that field. The Init methods can be called again after
 * settings change, because each one replaces the previous object.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.WeightScale;
using WELVOLIN.Common.WeightScale.ComWeightScale;
using WELVOLIN.Models;
using WELVOLIN.POS.Bll;
using WELVOLIN.POS.Controls;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.ModelsForDB;
using WELVOLIN.Utils;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 系统通用类
    /// </summary>
    public partial class Common
    {
        /// <summary>
        /// 重新初始化打印机
        /// </summary>
        public static void InitPrinter()
        {
            // The entity is built entirely from parameters at call time. PrinterName and PrinterNO
            // both take the driver-name parameter.
            PrinterEntity printerEntity = new PrinterEntity()
            {
                PrinterIsInit = true,
                PrinterName = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.Print_DriveName)),
                PrinterNO = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.Print_DriveName)),
                PrinterWithNetPort = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.Print_NetPort)),
                USB = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.Print_USBName))
            };

            // The receipt printer is always created with RAW communication, whatever the port
            // settings hold.
            CurrentPrinter = PrinterFactory.CreatePrinter(printerEntity, PrinterComType.RAW);
        }

        /// <summary>
        /// 重新初始标签打印机
        /// </summary>
        public static void InitLabelPrinter()
        {
            // Enum.Parse throws if the stored print type is not a LabelPrinterType member name, so
            // the whole method fails before any printer is assigned.
            LabelPrinterEntity entity = new LabelPrinterEntity()
            {
                LabelPrinterType = (LabelPrinterType)Enum.Parse(typeof(LabelPrinterType), Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_PrintType))),
                IsCheckState = Ext.ToBool(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_CheckState)),
                PrinterName = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_DriveName)),
                Direction = Ext.ToBool(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_Direction)),
                LabelType = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_LabelType)),
                LabelSize = new Size(Ext.ToPoint(Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_Size_1)))),
                Space = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_JianJu_1)),
                GAP = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_Size_2)),
                SerNo = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_JianJu_2))
            };

            // The connection type comes from the LabelPrint_SerialCom parameter's text, which must
            // name a PrinterComType member.
            CurrentLabelPrinter = LabelPrinterFactory.CreatePrinter(
                entity, (PrinterComType)Enum.Parse(typeof(PrinterComType), Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_SerialCom))));
            // The baud rate is set for every connection type, not only serial.
            CurrentLabelPrinter.Baudrate = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_SerialBaud));

            // The same parameter is parsed again here to decide which address fields apply.
            if ((PrinterComType)Enum.Parse(typeof(PrinterComType),
                Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_SerialCom))) == PrinterComType.ETHERNET)//是ETHERNET 那么就调用的是IP加端口和USB
            {
                // For ETHERNET, Addr holds the IP address and Port holds the network port.
                CurrentLabelPrinter.Addr = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_NetIP));
                CurrentLabelPrinter.Port = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_NetPort));
            }
            else
            {
                // For any other type, Addr holds the USB name and Port is zeroed.
                CurrentLabelPrinter.Addr = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.LabelPrint_USBName));
                CurrentLabelPrinter.Port = 0;
            }

        }

        /// <summary>
        /// 重新初始化电子秤
        /// </summary>
        public static void InitMyScale()
        {
            // The old scale is closed and disposed before anything else. This runs even when the
            // new name turns out empty and no replacement is created.
            if (CurrentWeightScale != null)
            {
                CurrentWeightScale.CloseMyScale();
                CurrentWeightScale.Dispose();
            }

            string scaleName = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.WeightScale_Name));

            // An empty scale name means no scale is configured. CurrentWeightScale is left null,
            // so callers must check it for null.
            if (string.IsNullOrEmpty(scaleName))
            {
                CurrentWeightScale = null;
                return;
            }

            // Stop bits and parity are parsed from their member names, for example "One" or
            // "None". Any other text makes Enum.Parse throw.
            ComWeightScaleSetting scaleSetting = new ComWeightScaleSetting
            {
                Com = Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.WeightScale_COM)),
                BaudRate = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.WeightScale_BaudRate)),
                DataLength = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.WeightScale_DataLength)),
                StopLength = (StopBits)Enum.Parse(typeof(StopBits), Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.WeightScale_StopLength))),
                Parity = (Parity)Enum.Parse(typeof(Parity), Ext.ToString(Sys_ParameterBll.GetValue(SystemParas.WeightScale_Parity))),
                SleepTime = Ext.ToInt(Sys_ParameterBll.GetValue(SystemParas.WeightScale_Time))
            };

            // The scale name must match a ComWeightScaleBrand member, and the factory builds the
            // brand-specific implementation.
            CurrentWeightScale = ComWeightScaleFactory.CreateWeightScale((ComWeightScaleBrand)Enum.Parse(typeof(ComWeightScaleBrand), scaleName));
            CurrentWeightScale.Setting = scaleSetting;

            // Initialization runs only after Setting is assigned, so it works with the values read
            // above.
            CurrentWeightScale.InitMyScale();
        }

        /// <summary>
        /// 重新加载热键
        /// </summary>
        public static void ReloadHotKey()
        {
            // Hotkeys are replaced only when loading succeeds. On any other result code, the
            // current registrations stay as they are.
            ExcuteResultMsg<System.Collections.Generic.List<WELVOLIN_HotKey>> ret = new HotKeyBll().GetHotKey();

            if (ret.Code == ResultCode.OK)
            {
                // Everything is unregistered first, so reloading does not register the same keys
                // twice.
                FrmMain.HotKeyFormEvent.UnRegisterAll();
                FrmMain.HotKeyFormEvent.RegisterHotKeys(ret.Data);
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GenerateDigest(string source)
        {
            // The string is hashed as UTF-8 bytes. The 16-byte MD5 hash is returned as a
            // 24-character Base64 string, for example "abc" gives "kAFQmDzST7DWlj99KOF/cg==".
            using (System.Security.Cryptography.MD5 mD = System.Security.Cryptography.MD5.Create())
            {
                return Convert.ToBase64String(mD.ComputeHash(Encoding.UTF8.GetBytes(source)));
            }
        }
    }
}
