/*
 * Sends product records and hotkey tables to a networked barcode weighing scale through a native
 * library. Each public operation first pings the address and returns false if that check fails. It
 * then writes a GB2312 text file into the application base directory and passes that file's path,
 * as an unmanaged zero-terminated string, to a native download function together with the `_Type`
 * value. Afterwards it deletes the work files and turns known negative result codes into
 * exceptions. `_Type` is shared state: it picks the record layout in `CreateINI_PLU`, the slot
 * count in `CreateINI_Hotkey`, and the `iFB` argument of both native calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    
    public class Taico : IBarCodeWeightScale
    {
        /// <summary>
        /// The constructor always overwrites this initial value. The value is used unchanged both
        /// as the native `iFB` argument and as the selector for the text layouts written below.
        /// </summary>
        private int _Type = 3;
        
        /// <summary>
        /// Native import for downloading the product file. `FileName` must point to the
        /// zero-terminated path built by `mallocIntptr(string)`. `DownSource` passes `downstyle` 1
        /// and `ClearSource` passes 0. The returned code goes through `CheckError`.
        /// </summary>
        [DllImport("ACS_FBt.dll")]
        public static extern int DownPLU(string addr, IntPtr FileName, int iFB = 4, int sm = 0, int downstyle = 1);
        
        /// <summary>
        /// Native import for downloading the hotkey file built by `CreateINI_Hotkey`, with the same
        /// path and return-code handling as `DownPLU`.
        /// </summary>
        [DllImport("ACS_FBt.dll")]
        public static extern int DownShort(string addr, IntPtr FileName, int iFB = 4, int sm = 0);
        
        public Taico(int intType)
        {
            this._Type = intType;
        }
        
        /// <summary>
        /// Returns false only when the ping fails. If the native call gives one of the codes
        /// `CheckError` knows, an exception is thrown; any other code, including other negatives,
        /// ends in true.
        /// </summary>
        public bool DownSource(System.Collections.Generic.List<DownSourceEntity> lstSource, string strIP, int intPort = 0)
        {
            if ((Ping(strIP) != true))
            {
                return false;
            }
            // The file must be on disk before the native call, because the library is given only
            // its path.
            CreateINI_PLU(lstSource, this._Type);
            int errorCode = DownPLU(strIP, mallocIntptr((Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "welvolin.dds"))), this._Type, 0, 1);
            // `ClearFile` runs before `CheckError`, so the work file is already deleted when an
            // error exception is thrown.
            ClearFile();
            CheckError(errorCode);
            return true;
        }
        
        /// <summary>
        /// Instead of emptying the scale directly, this downloads one fixed placeholder record with
        /// `downstyle` 0. Its `BarcodeType1` of 7 is written as "1" in every layout, and its price
        /// of 0.01 is formatted as "0.01".
        /// </summary>
        public bool ClearSource(string strIP, int intPort = 0)
        {
            if ((this.Ping(strIP) != true))
            {
                return false;
            }
            List<DownSourceEntity> lstSource = new List<DownSourceEntity>();
            DownSourceEntity entity = new DownSourceEntity();
            // The embedded "\0" characters go into the file unchanged. `PadLeft(2, '0')` leaves
            // "7\0" as it is because it is already two characters long.
            entity.DepartmentID = "7\0";
            entity.BarcodeType1 = 7;
            entity.Flow = 1;
            entity.ItemCode = "618\0";
            entity.Name1 = "";
            entity.Price = 0.01f;
            lstSource.Add(entity);
            this.CreateINI_PLU(lstSource, this._Type);
            // This path points at the same file that `CreateINI_PLU` writes, but it is built by
            // string concatenation rather than `Path.Combine`.
            int errorCode = DownPLU(strIP, mallocIntptr((System.AppDomain.CurrentDomain.BaseDirectory + "welvolin.dds")), this._Type, 0, 0);
            this.ClearFile();
            this.CheckError(errorCode);
            return true;
        }
        
        /// <summary>
        /// Each dictionary key is a hotkey slot number and each value is the text stored in that
        /// slot; the slot range depends on `_Type`.
        /// </summary>
        public bool SetHotkey(System.Collections.Generic.Dictionary<int, string> lstHotKeys, string strIP, int intPort = 0)
        {
            if ((Ping(strIP) != true))
            {
                return false;
            }
            CreateINI_Hotkey(lstHotKeys, this._Type);
            int errorCode = DownShort(strIP, mallocIntptr((Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "short.ini"))), this._Type, 0);
            ClearFile();
            CheckError(errorCode);
            return true;
        }
        
        public bool ClearHotkey(string strIP, int intPort = 0)
        {
            if ((this.Ping(strIP) != true))
            {
                return false;
            }
            // An empty dictionary makes `CreateINI_Hotkey` write every slot for the current type
            // with no text.
            this.CreateINI_Hotkey(new Dictionary<int, string>(), this._Type);
            int errorCode = DownShort(strIP, mallocIntptr((System.AppDomain.CurrentDomain.BaseDirectory + "short.ini")), this._Type, 0);
            this.ClearFile();
            this.CheckError(errorCode);
            return true;
        }
        
        /// <summary>
        /// Builds one record per item, with fields separated by "\r". `AppendLine` separates
        /// records only between them, so the file has no trailing line break, and an empty list
        /// writes an empty file. Type 4, type 3 and type 2 each have their own field order, and
        /// every other type value reuses the type 2 order.
        /// </summary>
        private void CreateINI_PLU(List<DownSourceEntity> lstSource, int intType)
        {
            StringBuilder strb = new StringBuilder();
            int i = 0;
            while ((i < lstSource.Count))
            {
                DownSourceEntity item = lstSource[i];
                // Type 4 layout: the item code twice, then the department padded to two digits
                // ("5" becomes "05"), then name and price. Price uses the format "0.00" under the
                // current culture, so 12.5 becomes "12.50".
                if ((intType == 4))
                {
                    strb.Append(item.ItemCode).Append("\r");
                    strb.Append(item.ItemCode).Append("\r");
                    strb.Append(item.DepartmentID.PadLeft(2, '0')).Append("\r");
                    strb.Append(item.Name1).Append("\r");
                    strb.Append(item.Price.ToString("0.00")).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(1).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    strb.Append(0).Append("\r");
                    // Barcode type mapping, repeated in each layout: 2 gives "0", 7 gives "1", and
                    // any other value gives "2".
                    if ((item.BarcodeType1 == 2))
                    {
                        strb.Append("0\r");
                    }
                    else
                    {
                        if ((item.BarcodeType1 == 7))
                        {
                            strb.Append("1\r");
                        }
                        else
                        {
                            strb.Append("2\r");
                        }
                    }
                    strb.Append(0).Append("\r");
                    strb.Append("0.000\r");
                    strb.Append(0).Append("\r");
                    // The last field of a record has no "\r" after it, so records end cleanly
                    // before the separator line break.
                    strb.Append("0");
                }
                else
                {
                    // Type 3 layout has no department field. The name comes third, and an extra
                    // "0" sits before the price.
                    if ((intType == 3))
                    {
                        strb.Append(item.ItemCode).Append("\r");
                        strb.Append(item.ItemCode).Append("\r");
                        strb.Append(item.Name1).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(item.Price.ToString("0.00")).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(1).Append("\r");
                        if ((item.BarcodeType1 == 2))
                        {
                            strb.Append("0\r");
                        }
                        else
                        {
                            if ((item.BarcodeType1 == 7))
                            {
                                strb.Append("1\r");
                            }
                            else
                            {
                                strb.Append("2\r");
                            }
                        }
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append(0).Append("\r");
                        strb.Append("0.000\r");
                        strb.Append(0);
                    }
                    else
                    {
                        // Type 2 layout puts the department after the price and five zero fields.
                        if ((intType == 2))
                        {
                            strb.Append(item.ItemCode).Append("\r");
                            strb.Append(item.ItemCode).Append("\r");
                            strb.Append(item.Name1).Append("\r");
                            strb.Append(item.Price.ToString("0.00")).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(item.DepartmentID.PadLeft(2, '0')).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(1).Append("\r");
                            if ((item.BarcodeType1 == 2))
                            {
                                strb.Append("0\r");
                            }
                            else
                            {
                                if ((item.BarcodeType1 == 7))
                                {
                                    strb.Append("1\r");
                                }
                                else
                                {
                                    strb.Append("2\r");
                                }
                            }
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0);
                        }
                        else
                        {
                            // Any other type value, for example 1, lands here and writes exactly
                            // the same fields as type 2.
                            strb.Append(item.ItemCode).Append("\r");
                            strb.Append(item.ItemCode).Append("\r");
                            strb.Append(item.Name1).Append("\r");
                            strb.Append(item.Price.ToString("0.00")).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(item.DepartmentID.PadLeft(2, '0')).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(1).Append("\r");
                            if ((item.BarcodeType1 == 2))
                            {
                                strb.Append("0\r");
                            }
                            else
                            {
                                if ((item.BarcodeType1 == 7))
                                {
                                    strb.Append("1\r");
                                }
                                else
                                {
                                    strb.Append("2\r");
                                }
                            }
                            strb.Append(0).Append("\r");
                            strb.Append(0).Append("\r");
                            strb.Append(0);
                        }
                    }
                }
                // The separator is added only when another record follows, so a single record
                // produces a single line.
                if ((i < (lstSource.Count - 1)))
                {
                    strb.AppendLine();
                }
                i = (i + 1);
            }
            string filePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "welvolin.dds");
            // The file is written in GB2312 so that Chinese product names reach the scale in that
            // encoding. Records are separated from each other by a line break.
            File.WriteAllText(filePath, strb.ToString(), Encoding.GetEncoding("Gb2312"));
        }
        
        /// <summary>
        /// Writes one line per slot, each ending with `AppendLine`. Keys outside the written range
        /// are ignored.
        /// </summary>
        private void CreateINI_Hotkey(Dictionary<int, string> lstHotKeys, int intType)
        {
            StringBuilder strb = new StringBuilder();
            // Type 4 writes slots 1 to 168. Each line starts with a flag, "1" when a text exists
            // and "0" when it does not, instead of the slot number.
            if ((intType == 4))
            {
                for (int i = 1; (i <= 168); i++)
                {
                    if (lstHotKeys.ContainsKey(i))
                    {
                        strb.Append(1).Append("\r").AppendLine(lstHotKeys[i]);
                    }
                    else
                    {
                        strb.Append(0).Append("\r").AppendLine();
                    }
                }
            }
            else
            {
                int H10;
                // Type 1 writes 176 slots and all other types write 196. Each line starts with its
                // slot number, so {3:"abc"} produces the line "3\rabc" while slot 4 produces
                // "4\r".
                if ((intType == 1))
                {
                    H10 = 176;
                }
                else
                {
                    H10 = 196;
                }
                for (int i = 1; (i <= H10); i++)
                {
                    if (lstHotKeys.ContainsKey(i))
                    {
                        strb.Append(i).Append("\r").AppendLine(lstHotKeys[i]);
                    }
                    else
                    {
                        strb.Append(i).Append("\r").AppendLine();
                    }
                }
            }
            string filePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "short.ini");
            File.WriteAllText(filePath, strb.ToString(), Encoding.GetEncoding("Gb2312"));
        }
        
        /// <summary>
        /// Maps the native codes -1, -2, -3, -5 and -6 to exceptions with fixed messages. Code -4,
        /// zero and all other values return normally, so the caller reports success.
        /// </summary>
        private void CheckError(int intValue)
        {
            int num = intValue;
            if ((num == -1))
            {
                throw new Exception("打开数据文件出错");
            }
            else
            {
                if ((num == -2))
                {
                    throw new Exception("welvolin.dds文件不存在");
                }
                else
                {
                    if ((num == -3))
                    {
                        throw new Exception("目标ＩＰ地址或通讯端口不正确，秤之间无法建立通讯");
                    }
                    else
                    {
                        if ((num == -5))
                        {
                            throw new Exception("welvolin.dds文件异常");
                        }
                        else
                        {
                            if ((num == -6))
                            {
                                throw new Exception("设置新编码方式失败");
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Deletes both work files whichever operation ran. Any error is swallowed so that a failed
        /// delete cannot replace the native result handling that follows.
        /// </summary>
        private void ClearFile()
        {
            try
            {
                string filePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "welvolin.dds");
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                filePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "short.ini");
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Encodes the text with `Encoding.Default` and allocates one byte more on the unmanaged
        /// heap. It zero-fills the block, then copies the text over it, so the last byte stays as
        /// the terminator. An 8-byte path gets 9 bytes, with byte 8 set to zero.
        /// </summary>
        private static IntPtr mallocIntptr(string strData)
        {
            byte[] buf = Encoding.Default.GetBytes(strData);
            IntPtr memPtr = Marshal.AllocHGlobal(buf.Length + 1);
            byte[] tmpBuf = new byte[(buf.Length + 1)];
            Marshal.Copy(tmpBuf, 0, memPtr, tmpBuf.Length);
            Marshal.Copy(buf, 0, memPtr, buf.Length);
            return memPtr;
        }
        
        /// <summary>
        /// Allocates `length + 1` unmanaged bytes, all zero. Both copies write only zeros.
        /// </summary>
        private static IntPtr mallocIntptr(int length)
        {
            IntPtr memPtr = default(IntPtr);
            byte[] tmpBuf = new byte[(length + 1)];
            memPtr = Marshal.AllocHGlobal(length + 1);
            Marshal.Copy(tmpBuf, 0, memPtr, tmpBuf.Length);
            Marshal.Copy(tmpBuf, 0, memPtr, length);
            return memPtr;
        }
        
        /// <summary>
        /// Every public operation calls this first and returns false without touching any files
        /// when it fails. The check is delegated, with the fixed value 120 passed alongside the
        /// address.
        /// </summary>
        public bool Ping(string strIP)
        {
            return WELVOLIN.Utils.Net.Ping(strIP, 120);
        }
    }
}
