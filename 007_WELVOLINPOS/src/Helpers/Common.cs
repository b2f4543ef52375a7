/*
 * Holds the point-of-sale client's shared static state: device, shop and login values, the main
 * and login forms, and the current receipt printer, label printer and weight scale. System
 * parameters are written to the store through the parameter business layer, and the in-memory
 * SystemParas copy is updated only after the store accepts them; LoadParameters fills SystemParas
 * from the store instead. DownLoadGoodsImage runs on a background thread: it deletes image files
 * the server lists under the base directory, then requests any goods images missing locally.
 * InitPrinter builds the receipt printer from the SystemParas print settings, so parameters must
 * be loaded before it is called.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using System.Collections.Generic;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common.Sys;
using System.Drawing.Printing;
using System.Threading;
using WELVOLIN.POS.Forms;
using WELVOLIN.Utils;
using System.Windows.Forms;
using WELVOLIN.Common;

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        public const string DefaultGoodsImg = "https://images.example/default-goods.jpg";
        public static Dictionary<int, string> HotKeys;
        private static bool _initialized;
        public static Dictionary<int, string> PayTypes;
        private static Exception _lastException;
        private static DateTime _lastTime;
        private static bool _browserLoaded;
        private static Gecko.GeckoWebBrowser _browser;
        private static bool _isRunning;
        private static AutoResetEvent _workEvent;
        private static bool _isWorking;
        private static AutoResetEvent _uploadEvent;
        private static AutoResetEvent _downloadEvent;
        private static bool _isStopping;
        public static int NetLevel;
        private static bool _isOnline;
        private static object _syncRoot;
        private static OrderChangedEventHandler _orderChanged;
        private static OrderPayChangedEventHandler _orderPayChanged;
        private static string  POSIDX;
        private static string ShopIDX;
        private static WELVOLIN_UserInfo UserLogin;
        private static string pwd;
        private static List<WELVOLIN_HotKey> HotKeyX;
        private static FrmMain _FrmMain = null;
        private static FrmLogin _FrmLogin = null;
        private static IPrinter _LocalPrinter;
        private static ILabelPrinter _LocalLabelPrinter;
        private static WELVOLIN.Common.WeightScale.ComWeightScale.IComWeightScale _IComWeightScale;
        /// <summary>
        /// Win32 call that sets the machine's local clock from the SYSTEMTIME passed by reference;
        /// it returns false when Windows refuses the change.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);

        /// <summary>
        /// 更新系统参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateParameters(Dictionary<string, string> lstParas)
        {
            // Each key becomes a ParaCode. The code is set in the initializer before BeginRecord,
            // and only ParaValue is assigned between BeginRecord and EndRecord.
            List<WELVOLIN_Sys_Parameter> lists = new List<WELVOLIN_Sys_Parameter>();
            foreach (var item in lstParas)
            {
                WELVOLIN_Sys_Parameter entity = new WELVOLIN_Sys_Parameter() { ParaCode = item.Key };
                entity.BeginRecord();
                entity.ParaValue = item.Value;
                entity.EndRecord();
                lists.Add(entity);
            }
            var msg = new Sys_ParameterBll().UpdateParameters(lists);
            // On failure the store's error message is thrown and SystemParas is left unchanged, so
            // a caller never sees false: it gets true or an exception.
            if (msg.Code != ResultCode.Sucess)
            {
                throw new Exception(msg.ErrorMsg);
            }
            else
            {
                // The cache is refreshed from the same dictionary only after the store reports
                // success, which keeps memory and database values in line.
                SystemParas.Instance.SetPara(lstParas);
                return true;
            }
        }

        /// <summary>
        /// 加载系统参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LoadParameters()
        {
            // An empty filter with null arguments asks for every parameter, and the whole list
            // replaces the SystemParas data through InitData.
            ExcuteResultMsg<List<WELVOLIN_Sys_Parameter>> Msg = new Sys_ParameterBll().Search("", null, null);
            if (Msg.Code == ResultCode.Sucess)
            {
                SystemParas.Instance.InitData(Msg.Result);
            }
            else { throw new Exception(Msg.ErrorMsg); }
            return true;
        }



        /// <summary>
        /// 设备号
        /// </summary>
        public static string POSID
        {
            // These accessors pass straight through to static fields with no checks, so every
            // caller in the process shares one value and null is accepted.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return POSIDX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { POSIDX = value; }
        }

        public static string ShopID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ShopIDX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ShopIDX = value; }
        }

        public static WELVOLIN_UserInfo LoginUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return UserLogin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { UserLogin = value; }
        }

        public static string PWD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pwd; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { pwd = value; }
        }

        public static List<WELVOLIN_HotKey> HotKeySetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return HotKeyX; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { HotKeyX = value; }
        }

        public static FrmMain FrmMain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _FrmMain; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _FrmMain = value; }
        }

        public static FrmLogin FrmLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _FrmLogin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _FrmLogin = value; }
        }

        /// <summary>
        /// This is the field InitPrinter replaces, so a printer set here by hand is discarded on
        /// the next InitPrinter call.
        /// </summary>
        public static IPrinter CurrentPrinter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LocalPrinter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LocalPrinter = value; }
        }

        public static ILabelPrinter CurrentLabelPrinter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _LocalLabelPrinter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _LocalLabelPrinter = value; }
        }

        public static WELVOLIN.Common.WeightScale.ComWeightScale.IComWeightScale CurrentWeightScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IComWeightScale; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IComWeightScale = value; }
        }

        /// <summary>
        /// 下载商品资料图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownLoadGoodsImage()
        {
            GoodsBll bll = new GoodsBll();
            Thread thread = new Thread(delegate()
             {
                 // The keys of this table are the goods codes whose images may be fetched; goods
                 // whose codes are absent are skipped below.
                 Hashtable hash = new WELVOLIN.Utils.FtpClient.Security.HttpHelper().GetHash("GOODSIMAG");
                 //删除超时未使用的图片
                 string msg = new WELVOLIN.Utils.FtpClient.Security.HttpHelper().Post("GOODSIMAG_DEL", null);
                 if (!string.IsNullOrWhiteSpace(msg))
                 {
                     // The reply is split on one separator into entries, and each entry into a key
                     // and a value on another; only the keys, which are paths relative to the base
                     // directory, are used.
                     Hashtable hashDel = msg.Split(new char[] { '≈' }).ToHashtable('û');
                     string dataDir = AppDomain.CurrentDomain.BaseDirectory;
                     foreach (var item in hashDel.Keys)
                     {
                         // The path is built by plain concatenation onto the base directory. A key
                         // such as "..\x" would resolve outside that directory, so the check below
                         // skips it rather than deleting it.
                         string target = dataDir + item.ToString();
                         if (!IsPathInsideDir(dataDir, target))
                         {
                             continue;
                         }
                         FileHelper.DeleteDirFile(target);
                     }
                 }

                 List<WELVOLIN_Goods> lists;
                 // Only goods flagged with DownImg=1 in the local store are considered for
                 // download.
                 lists = bll.Search("DownImg=1").Result;
                 if (lists != null && lists.Count > 0)
                 {
                     string keyCode = null;
                     foreach (var item in lists)
                     {
                         if (!hash.ContainsKey(item.Code))
                         {
                             continue;
                         }
                         // The local file name joins ID and code; for example, ID 12 with code A01
                         // gives "12_A01.png" under the GoodsImg folder.
                         keyCode = item.ID + "_" + item.Code + ".png";
                         // A download is requested only when that file does not exist yet, so
                         // repeated runs skip images already on disk.
                         if (!System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoodsImg", keyCode)))
                         {
                             WELVOLIN_Parameter para = new WELVOLIN_Parameter();
                             para.Add("GOODSIMAGE", " GOODSCODE='{0}'", item.Code);
                             new WELVOLIN.Utils.FtpClient.Security.HttpHelper().Download(para);
                         }
                     }
                     bll = null;
                 }
             });
            // A background thread does not keep the process alive, so closing the application is
            // not delayed by a slow download.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Returns true only when path resolves strictly inside baseDir. Both paths are made
        /// absolute, and a trailing separator is added to the root so that "C:\App" cannot match
        /// "C:\AppData". For example, a root of "C:\App\" with "C:\App\..\Windows" resolves to
        /// "C:\Windows" and gives false. The root itself gives false because the lengths are equal,
        /// an empty baseDir means the current directory, and any exception from an invalid path
        /// also gives false.
        /// </summary>
        private static bool IsPathInsideDir(string baseDir, string path)
        {
            try
            {
                string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
                if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    root += System.IO.Path.DirectorySeparatorChar;
                }
                string full = System.IO.Path.GetFullPath(path);
                return full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region 初始化打印机

        /// <summary>
        /// 初始化内部打印机
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPrinter()
        {
            // The receipt printer is set up only when a port type is configured; the values are
            // the names of 003's PrinterComType and PrinterCuttingType.
            PrinterComType comType;
            // A print type that does not parse clears the current printer, so no receipt printer
            // is available until the setting is fixed.
            if (!Enum.TryParse(SystemParas.Instance.Print_PrintType, out comType))
            {
                _LocalPrinter = null;
                return;
            }
            PrinterCuttingType cuttingType;
            // A missing or unparseable cutting setting falls back to no cutting instead of
            // disabling the printer.
            if (!Enum.TryParse(SystemParas.Instance.Print_CuttingType, out cuttingType))
            {
                cuttingType = PrinterCuttingType.NotCutting;
            }
            // The driver, USB, serial and network settings are all copied whatever the port type,
            // and the factory also receives the port type as a separate argument.
            PrinterEntity entity = new PrinterEntity();
            entity.PrinterComType = comType;
            entity.PrinterCuttingType = cuttingType;
            entity.IsCheckState = Ext.ToBool(SystemParas.Instance.Print_CheckState);
            entity.PrinterName = SystemParas.Instance.Print_DriveName;
            entity.USB = SystemParas.Instance.Print_USBName;
            entity.PrinterComNo = SystemParas.Instance.Print_SerialCom;
            entity.PrinterBaud = Ext.ToInt(SystemParas.Instance.Print_SerialBaud);
            entity.PrinterIP = SystemParas.Instance.Print_NetIP;
            entity.PrinterWithNetPort = Ext.ToInt(SystemParas.Instance.Print_NetPort);
            // A new printer replaces the current one on every call.
            _LocalPrinter = PrinterFactory.CreatePrinter(entity, comType);
        }
        #endregion
    }
}
