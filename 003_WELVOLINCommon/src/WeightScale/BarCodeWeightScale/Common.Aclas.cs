/*
 * Sends PLU records and hotkey assignments to a networked device through the native AclasSDK.dll,
 * or clears them. Each public operation pings the address, writes a tab-separated text file under
 * the application's Temp folder and packs the dotted IP into a number. Then, between
 * AclasSDK_Initialize and AclasSDK_Finalize, it looks up the device, starts a task that reads that
 * file and blocks until the task ends. The SDK reports through OnProgressEvent, which stores the
 * error code in an instance field that each operation reads after the wait. A failed ping, a
 * failed device lookup, a nonzero error code or a caught exception yields false.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Reflection;

namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    /// <summary>
    /// Implements IBarCodeWeightScale. The four operations share one flow and differ in the file
    /// they build and in the ProcType and DataType numbers passed to AclasSDK_ExecTaskA.
    /// </summary>
    public class Aclas : IBarCodeWeightScale
    {
        #region 公有属性及构造

        /// <summary>
        /// Last error code reported by the SDK progress callback; zero after the wait counts as
        /// success. Because it lives on the instance, every operation on the same object writes and
        /// reads this one field.
        /// </summary>
        uint _intErrorCode;
        /// <summary>
        /// Total from the most recent progress callback, cast from uint to int.
        /// </summary>
        int _intFinishValue;

        public Aclas()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends a header-only PLU file with ProcType 3 and DataType 0, where DownSource sends the
        /// same kind of file with ProcType 0. Returns true only when the device is found and the
        /// last reported error code is zero.
        /// </summary>
        public bool ClearSource(string strIP, int intPort = 0)
        {
            TASSDKDeviceInfo deviceInfo = default(TASSDKDeviceInfo);
            uint nAddr;
            // DataType 0, the same value DownSource passes for PLU files.
            uint lenValue = Convert.ToUInt32(0); //删除条码

            // An unreachable address returns false before any file is written or the SDK is
            // initialized.
            if (!Ping(strIP))
            {
                return false;
            }
            //创建参数文件
            string fileName = CreatePLUFile(new List<DownSourceEntity>());
            //端口IP转换
            nAddr = MakeHostToDWord(strIP);


            // The file and the packed address are prepared before this try, so an exception from
            // file creation or address parsing is not caught here and reaches the caller.
            try
            {
                // Initialize sits inside the try so the finally calls AclasSDK_Finalize on every
                // later path, including the early returns inside this block.
                AclasSDK_Initialize();

                //获取设备
                if (AclasSDK_GetDevicesInfo(nAddr, (uint)intPort, 0, ref deviceInfo))
                {
                    // Held in a local so it can be kept alive for the whole native task; the SDK
                    // invokes it with the StdCall convention declared on TASSDKOnProgressEvent.
                    TASSDKOnProgressEvent onProgress = OnProgressEvent;

                    //执行设置指令
                    IntPtr hTask = AclasSDK_ExecTaskA(deviceInfo.Addr, deviceInfo.Port, deviceInfo.ProtocolType, 3, lenValue, fileName, onProgress, null);

                    //等待执行完成
                    AclasSDK_WaitForTask(hTask);
                    // Without KeepAlive the garbage collector could collect the delegate while
                    // native code still holds its function pointer, and a later callback would
                    // jump into freed memory.
                    GC.KeepAlive(onProgress);

                    // Deleted only after the wait, since the SDK reads the file while the task
                    // runs.
                    File.Delete(fileName);

                    // Any nonzero code from the last callback counts as failure.
                    if (_intErrorCode != 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("函数：DownSource异常", ex);
                return false;
            }
            finally
            {
                AclasSDK_Finalize();
            }
            // Reached when AclasSDK_GetDevicesInfo finds no device at the address and port.
            return false;

        }

        /// <summary>
        /// Sends lstSource as a PLU file with ProcType 0 and DataType 0, through the same ping,
        /// file, lookup, wait and error-code flow as ClearSource. An empty list still sends a
        /// header-only file, but with ProcType 0 rather than ClearSource's 3.
        /// </summary>
        public bool DownSource(List<DownSourceEntity> lstSource, string strIP, int intPort = 0)
        {
            TASSDKDeviceInfo deviceInfo = default(TASSDKDeviceInfo);
            uint nAddr;
            uint lenValue = Convert.ToUInt32(0);

            if (!Ping(strIP))
            {
                return false;
            }

            //创建参数文件
            string fileName = CreatePLUFile(lstSource);

            //端口IP转换
            nAddr = MakeHostToDWord(strIP);

            try
            {
                AclasSDK_Initialize();

                //获取设备
                if (AclasSDK_GetDevicesInfo(nAddr, (uint)intPort, 0, ref deviceInfo))
                {
                    TASSDKOnProgressEvent onProgress = OnProgressEvent;

                    //执行设置指令
                    IntPtr hTask = AclasSDK_ExecTaskA(deviceInfo.Addr, deviceInfo.Port, deviceInfo.ProtocolType, 0, lenValue, fileName, onProgress, null);

                    //等待执行完成
                    AclasSDK_WaitForTask(hTask);
                    GC.KeepAlive(onProgress);

                    File.Delete(fileName);

                    if (_intErrorCode != 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("函数：DownSource异常", ex);
                return false;
            }
            finally
            {
                AclasSDK_Finalize();
            }
            return false;

        }

        /// <summary>
        /// The SDK calls this while the task runs. Each call overwrites both fields, so after
        /// AclasSDK_WaitForTask they hold the values from the last call. Index and lpUserData are
        /// ignored.
        /// </summary>
        public void OnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData)
        {
            _intErrorCode = nErrorCode;
            _intFinishValue = (int)Total;
        }

        /// <summary>
        /// Writes a header naming eleven tab-separated columns, then one row per entity in list
        /// order, each ending with a tab before "\n". DefaultDays is fixed at 4, ScaleBack, Version
        /// and LabelType at 0, and SellMode at 1. Only ID, Barcode (from ItemCode), DepartmentID,
        /// Name1, Price1 and BarcodeType come from the entity.
        /// </summary>
        private string CreatePLUFile(List<DownSourceEntity> lstSource)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"ID")
                .Append("\t")
                .Append(@"Barcode")
                .Append("\t")
                .Append(@"DepartmentID")
                .Append("\t")
                .Append(@"Name1")
                .Append("\t")
                .Append(@"Price1")
                .Append("\t")
                .Append(@"DefaultDays")
                .Append("\t")
                .Append(@"BarcodeType")
                .Append("\t")
                .Append(@"ScaleBack")
                .Append("\t")
                .Append(@"Version")
                .Append("\t")
                .Append(@"LabelType")
                .Append("\t")
                .Append(@"SellMode")
                .Append("\t")
                .Append("\n");

            foreach (DownSourceEntity entity in lstSource)
            {
                // Price uses "0.00" with the current culture, so 12.5 becomes "12.50" and 3
                // becomes "3.00"; a culture with a comma separator writes "12,50".
                sb.Append(entity.ID.ToString())
                    .Append("\t")
                    .Append(entity.ItemCode)
                    .Append("\t")
                    .Append(entity.DepartmentID)
                    .Append("\t")
                    .Append(entity.Name1)
                    .Append("\t")
                    .Append(entity.Price.ToString("0.00"))
                    .Append("\t")
                    .Append("4")
                    .Append("\t")
                    .Append(entity.BarcodeType1)
                    .Append("\t")
                    .Append("0")
                    .Append("\t")
                    .Append("0")
                    .Append("\t")
                    .Append("0")
                    .Append("\t")
                    .Append("1")
                    .Append("\t")
                    .Append("\n");


            }

            // The Temp folder under the application base directory is created on first use.
            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp")))
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp"));
            }

            // A fresh GUID name per call keeps repeated or concurrent calls from writing the same
            // file.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp", Guid.NewGuid().ToString() + ".txt");
            File.Create(fileName).Close();
            // With Encoding.UTF8, WriteAllText emits a byte order mark before the text.
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            return fileName;

        }

        /// <summary>
        /// Writes lstHotKeys as a hotkey file and runs it with ProcType 0 and DataType 3, through
        /// the same flow as DownSource.
        /// </summary>
        public bool SetHotkey(Dictionary<int, string> lstHotKeys, string strIP, int intPort = 0)
        {
            TASSDKDeviceInfo deviceInfo = default(TASSDKDeviceInfo);
            uint nAddr;
            // DataType 3 is shared with ClearHotkey; the PLU operations pass 0.
            uint lenValue = Convert.ToUInt32(3);

            if (!Ping(strIP))
            {
                return false;
            }

            //创建参数文件
            string fileName = CreateHotkeyFile(lstHotKeys);


            //端口IP转换
            nAddr = MakeHostToDWord(strIP);

            try
            {
                AclasSDK_Initialize();

                //获取设备
                if (AclasSDK_GetDevicesInfo(nAddr, (uint)intPort, 0, ref deviceInfo))
                {
                    TASSDKOnProgressEvent onProgress = OnProgressEvent;

                    //执行设置指令
                    IntPtr hTask = AclasSDK_ExecTaskA(deviceInfo.Addr, deviceInfo.Port, deviceInfo.ProtocolType, 0, lenValue, fileName, onProgress, null);

                    //等待执行完成
                    AclasSDK_WaitForTask(hTask);
                    GC.KeepAlive(onProgress);

                    File.Delete(fileName);

                    if (_intErrorCode != 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("函数：SetHotkey异常", ex);
                return false;
            }
            finally
            {
                AclasSDK_Finalize();
            }
            return false;
        }

        /// <summary>
        /// Writes the header "SiteNO\tBarcodeNO\t", then one row per pair with the key as SiteNO
        /// and the value as BarcodeNO. For example, {5: "1001"} gives the row "5\t1001\t". Keys are
        /// unique, so no site number repeats, and row order follows the dictionary's enumeration
        /// order. An empty dictionary yields only the header, which is what ClearHotkey sends.
        /// </summary>
        private string CreateHotkeyFile(Dictionary<int, string> lst)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SiteNO")
                .Append("\t")
                .Append(@"BarcodeNO")
                .Append("\t")
                .Append("\n");

            foreach (var entity in lst)
            {
                sb.Append(entity.Key)
                    .Append("\t")
                    .Append(entity.Value)
                    .Append("\t")
                    .Append("\n");
            }

            if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp")))
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp"));
            }

            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp", Guid.NewGuid().ToString() + ".txt");
            File.Create(fileName).Close();
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            return fileName;

        }

        /// <summary>
        /// Sends a header-only hotkey file with ProcType 3 and DataType 3, paralleling
        /// ClearSource's use of ProcType 3 for PLU data.
        /// </summary>
        public bool ClearHotkey(string strIP, int intPort = 0)
        {
            TASSDKDeviceInfo deviceInfo = default(TASSDKDeviceInfo);
            uint nAddr;
            uint lenValue = Convert.ToUInt32(3); //删除热键

            if (!Ping(strIP))
            {
                return false;
            }
            //创建参数文件
            string fileName = CreateHotkeyFile(new Dictionary<int, string>());
            //端口IP转换
            nAddr = MakeHostToDWord(strIP);


            try
            {
                AclasSDK_Initialize();

                //获取设备
                if (AclasSDK_GetDevicesInfo(nAddr, (uint)intPort, 0, ref deviceInfo))
                {
                    TASSDKOnProgressEvent onProgress = OnProgressEvent;

                    //执行设置指令
                    IntPtr hTask = AclasSDK_ExecTaskA(deviceInfo.Addr, deviceInfo.Port, deviceInfo.ProtocolType, 3, lenValue, fileName, onProgress, null);

                    //等待执行完成
                    AclasSDK_WaitForTask(hTask);
                    GC.KeepAlive(onProgress);

                    File.Delete(fileName);

                    if (_intErrorCode != 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("函数：SetHotkey异常", ex);
                return false;
            }
            finally
            {
                AclasSDK_Finalize();
            }
            return false;

        }

        /// <summary>
        /// Reachability check run before any SDK work; passes 120 as the second argument to
        /// WELVOLIN.Utils.Net.Ping.
        /// </summary>
        public bool Ping(string strIP)
        {
            return WELVOLIN.Utils.Net.Ping(strIP,120);
        }
        /// <summary>
        /// Initialize and Finalize bracket each operation above.
        /// </summary>
        [DllImport("AclasSDK.dll")]
        public static extern bool AclasSDK_Initialize(Pointer Adjuct = null);
        [DllImport("AclasSDK.dll")]
        public static extern void AclasSDK_Finalize();
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern bool AclasSDK_GetDevicesInfo(uint Addr, uint Port, uint ProtocolType, ref TASSDKDeviceInfo DeviceInfo);
        [DllImport("AclasSDK.dll", CharSet = CharSet.Ansi)]
        public static extern int AclasSDK_GetNetworkSectionDevicesInfo(uint Addr, uint Port, uint ProtocolType, IntPtr lpDeviceInfos, uint dwCount);
        /// <summary>
        /// No CharSet is set, so FileName is marshaled as an ANSI string by DllImport's default,
        /// and the path must be representable in the system code page. The returned handle is
        /// passed to AclasSDK_WaitForTask.
        /// </summary>
        [DllImport("AclasSDK.dll")]
        public static extern IntPtr AclasSDK_ExecTaskA(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);
        [DllImport("AclasSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AclasSDK_ExecTask(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);
        [DllImport("AclasSDK.dll")]
        public static extern IntPtr AclasSDK_ExecTaskW(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, Pointer lpUserData);
        [DllImport("AclasSDK.dll")]
        public static extern int AclasSDK_GetLastTaskError();
        [DllImport("AclasSDK.dll")]
        public static extern void AclasSDK_StopTask(IntPtr TaskHandle);
        /// <summary>
        /// Each operation reads _intErrorCode only after this returns.
        /// </summary>
        [DllImport("AclasSDK.dll")]
        public static extern void AclasSDK_WaitForTask(IntPtr TaskHandle);

        #endregion Public Methods

        #region Private Methods and Structs
        private uint MakeHostToDWord(string sHost)
        {
            int intLoop;
            string[] ipStr;
            uint returnVal = 0;

            ipStr = sHost.Split('.');
            if (ipStr.Length != 4)
            {
                return returnVal;
            }

            for (intLoop = 0; intLoop < ipStr.Length; intLoop++)
            {
                if (Convert.ToUInt32(ipStr[intLoop]) > 255)
                {
                    return returnVal;
                }

                // Part 0 is shifted by 24 bits, part 1 by 16, part 2 by 8 and part 3 by 0.
                returnVal += Convert.ToUInt32(Convert.ToUInt32(ipStr[intLoop]) << ((3 - intLoop) * 8));
            }
            return returnVal;
        }


        /// <summary>
        /// 委托事件
        /// </summary>
        /// <param name="nErrorCode"></param>
        /// <param name="Index"></param>
        /// <param name="Total"></param>
        /// <param name="lpUserData"></param>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TASSDKOnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData);

        /// <summary>
        /// Sequential with Pack=1, so the fields are laid out with no padding and must match the
        /// native record byte for byte. The ByValArray sizes fix the inline arrays at 16, 12, 4, 4
        /// and 155 bytes. Of the fields filled by AclasSDK_GetDevicesInfo, only ProtocolType, Addr
        /// and Port are read, to address AclasSDK_ExecTaskA.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TASSDKDeviceInfo
        {

            public uint ProtocolType;
            public uint Addr;
            public uint Port;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Name;
            public uint ID;
            public uint Version;
            public byte Country;
            public byte DepartmentID;
            public byte KeyType;
            public ulong PrinterDot;
            public Int64 PrnStartDate;
            public uint LabelPage;
            public uint PrinterNo;
            public ushort PLUStorage;
            public ushort HotKeyCount;
            public ushort NutritionStorage;
            public ushort DiscountStorage;
            public ushort Note1Storage;
            public ushort Note2Storage;
            public ushort Note3Storage;
            public ushort Note4Storage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] FirmwareVersion;
            public byte DefaultProtocol;
            public byte LFCodeLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DeviceId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] StockId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 155)]
            public byte[] Adjunct;
        }
        #endregion Private Methods and Structs
    }
}
