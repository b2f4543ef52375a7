/*
 * Downloads product records and hotkey layouts to a networked label scale, or clears them, through
 * the native MTScaleAPI.dll. Each public operation follows the same sequence. It pings the
 * address, then writes a data file (tldData.xml or tldModify.xml), the command file tldConfig.xml,
 * the device file tldDevice.xml and the task file tldTask.xml. It then starts the task
 * asynchronously with ExecuteTaskInFile, polls QueryTask until the task reports a finished state,
 * and reads tldOut.xml to decide success. Every file has a fixed name in the application base
 * directory, so operations must not overlap. DeleteConfig removes the files in each operation's
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using WELVOLIN.Utils;
using System.Xml;

namespace WELVOLIN.Common.WeightScale.BarCodeWeightScale
{
    /// <summary>
    /// Holds no state except the scale type chosen at construction; every operation rebuilds its
    /// files from scratch, so calls on one instance are independent as long as they run one after
    /// another.
    /// </summary>
    public class ToledoXML : IBarCodeWeightScale
    {
        /// <summary>
        /// 托利多秤类型
        /// </summary>
        public enum ToledoScaleType
        {
            /// <summary>
            /// RL00亚洲版
            /// </summary>
            _RL00,

            /// <summary>
            /// bCom
            /// </summary>
            _bCom,

            /// <summary>
            /// bPro
            /// </summary>
            _bPro,

            /// <summary>
            /// bPlus
            /// </summary>
            _bPlus,

            /// <summary>
            /// 8442
            /// </summary>
            _8442,

            /// <summary>
            /// bMobile
            /// </summary>
            _bMobile,

            /// <summary>
            /// bDrive
            /// </summary>
            _bDrive,

            /// <summary>
            /// i15
            /// </summary>
            _i15,

            /// <summary>
            /// bTwin 水果秤
            /// </summary>
            _bTwin,

            /// <summary>
            /// bHigh 高标
            /// </summary>
            _bHigh,
        }
        /// <summary>
        /// Set once in the constructor. Its ToString() gives the member name including the leading
        /// underscore (for example "_bTwin"), which CreateDeviceFile writes as the scale type;
        /// ClearSource also uses it to choose the clear command form.
        /// </summary>
        private ToledoScaleType toledoType;

        /// <summary>
        /// 18 物品码
        /// </summary>
        private const string strItemcode = "18";
        /// <summary>
        /// 19 物品名
        /// </summary>
        private const string strItemname = "19";
        /// <summary>
        /// 81 标签规格定义
        /// </summary>
        private const string strPageDef = "81";
        /// <summary>
        /// 88 内部单价便签
        /// </summary>
        private const string strUInternPrice = "88";
        #region API
        /// <summary>
        /// 在 MTScale API DLL 中执行指定的任务。
        /// </summary>
        /// <param name="szTaskID">欲执行任务的 ID</param>
        /// <param name="szInputFile">输入文件的完整路径</param>
        /// <param name="szOutputFile">输出文件的完整路径</param>
        /// <param name="bSynch">同步模式 ( TRUE ) 或异步 ( FALSE )</param>
        /// <returns></returns>
        [DllImport(@"MTScaleAPI.dll")]
        public static extern bool ExecuteTaskInFile(
                                             [MarshalAs(UnmanagedType.LPStr)] string szTaskID,
                                             [MarshalAs(UnmanagedType.LPStr)] string szInputFile,
                                             [MarshalAs(UnmanagedType.LPStr)] string szOutputFile,
                                             [MarshalAs(UnmanagedType.Bool)] bool bSynch);

        /// <summary>
        /// 从 MTScale API DLL 中获取当先以及任务列表
        /// </summary>
        /// <param name="szInput">欲查询的任务 ID : TASK_ID_ALL_ACTIVE , TASK_ID_STD , TASK_ID_EOC </param>
        /// <returns></returns>
        [DllImport(@"MTScaleAPI.dll")]
        public static extern IntPtr QueryTask([MarshalAs(UnmanagedType.LPStr)] string szInput);

        /// <summary>
        /// 释放 QueryTask 返回的指针
        /// </summary>
        /// <param name="p">IntPtr类型的指针</param>
        [DllImport(@"MTScaleAPI.dll")]
        public static extern void Free(IntPtr p);
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="type">秤类型</param>
        public ToledoXML(ToledoScaleType type)
        {
            toledoType = type;
        }


        /// <summary>
        /// 放置秤.exe的路径
        /// </summary>
        private string strExePath { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>
        /// 下传源数据
        /// </summary>
        /// <param name="lstSource">数据列表</param>
        public bool DownSource(List<DownSourceEntity> lstSource, string strIP, int intPort = 0)
        {
            // The try has no catch, so file or XML exceptions still reach the caller, but the
            // finally always runs DeleteConfig, on early false returns too.
            try
            {
                // An unreachable address returns false before any file is written; DeleteConfig
                // then deletes only files that exist, so nothing fails.
                if (!Ping(strIP))
                {
                    return false;
                }

                #region 创建生成任务文件
                // The data file is written before the command file, which names it; for a download
                // the command file holds text 18 (strItemcode), command Update, features false and
                // data file tldData.xml.
                CreatePLUFile(lstSource);
                CreateCommonFile(strItemcode, @"Update", false, @"tldData.xml");
                // With the default port 0, the device file gets port "0".
                CreateDeviceFile(toledoType.ToString(), strIP, intPort.ToString());
                // A fresh GUID per call is written into tldTask.xml, passed to ExecuteTaskInFile
                // and used by WaitTask, so the status query matches this run only.
                String strTaskID = Guid.NewGuid().ToString();
                CreateTaskFile(strTaskID);
                // bSynch is false, so the call returns before the scale has finished; this is why
                // WaitTask must poll before tldOut.xml is read.
                bool rel = ExecuteTaskInFile(strTaskID, Path.Combine(strExePath, "tldTask.xml"), Path.Combine(strExePath, "tldOut.xml"), false);
                // A false result returns at once, without waiting or reading tldOut.xml.
                if (!rel)
                {
                    return false;
                }
                // WaitTask returns only once the state is "desktop" or empty; CheckState then
                // decides success from the output file, not from the polled state.
                WaitTask(strTaskID);
                return CheckState();

                #endregion
            }
            finally
            {
                //删除秤配置
                DeleteConfig();
            }
        }

        /// <summary>
        /// 检验执行结果是否正确
        /// </summary>
        /// <returns></returns>
        private bool CheckState()
        {
            // The whole output file is read into memory; if tldOut.xml does not exist, the
            // StreamReader constructor throws FileNotFoundException, which passes through the
            // caller's finally.
            String strOut = "";
            using (StreamReader myStreamReader = new StreamReader(Path.Combine(strExePath, "tldOut.xml")))
            {
                strOut = myStreamReader.ReadToEnd();
                myStreamReader.Close();
            }

            // 从解析路径获得 XML 文件
            XmlDocument result = new XmlDocument();
            // With no resolver, the parser fetches no external DTDs or entities referenced by the
            // file.
            result.XmlResolver = null;
            // Empty or malformed output makes LoadXml throw XmlException rather than return false.
            result.LoadXml(strOut);
            //   获取状态
            if (result.SelectSingleNode("taskin") != null && result.SelectSingleNode("taskin").SelectSingleNode("state") != null)
            {
                // Success needs a root taskin element with a state child whose text is "desktop"
                // in any case. For example, <taskin><state>Desktop</state></taskin> gives true;
                // another state text, a missing state or another root gives false.
                if (result.SelectSingleNode("taskin").SelectSingleNode("state").InnerText.Equals("desktop", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 等待任务执行完毕
        /// </summary>
        /// <param name="strTaskID"></param>
        private static void WaitTask(String strTaskID)
        {
            // Polls the DLL for the status of one task, returning once it is finished.
            String pYourString;
            IntPtr pp;
            string sOut = "";
            while (true)
            {
                // The task ID is a GUID string of hex digits and hyphens, so it can go into the
                // attribute without escaping.
                pYourString = "<taskin TaskId=\"" + strTaskID + "\"><cmd>status</cmd></taskin>";
                // QueryTask returns a native ANSI string.
                pp = QueryTask(pYourString);
                // The text is copied into a managed string before Free releases the native buffer,
                // because the pointer must not be used after Free.
                sOut = Marshal.PtrToStringAnsi(pp);
                Free(pp);

                // 从解析路径获得 XML 文件
                XmlDocument result = new XmlDocument();
                result.XmlResolver = null;
                // A reply that is not well-formed XML throws here; the loop has no catch, so the
                // exception leaves WaitTask and the caller.
                result.LoadXml(sOut);
                // A reply without taskin/state counts as not finished, so the loop asks again.
                if (result.SelectSingleNode("taskin") != null && result.SelectSingleNode("taskin").SelectSingleNode("state") != null)
                {
                    String strState = result.SelectSingleNode("taskin").SelectSingleNode("state").InnerText;
                    if (strState.Equals("desktop", StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }
                    // An empty state text is treated as finished, like "desktop"; CheckState then
                    // reads tldOut.xml to judge the result.
                    if (strState.Equals("", StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }
                }
                // Sleeps 10 ms between queries; the loop has no count or time limit of its own and
                // ends only on the two states above.
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 清空下传源数据
        /// </summary>
        /// <param name="strIP">IP地址</param>
        public bool ClearSource(String strIP, int intPort = 0)
        {
            try
            {
                if (Ping(strIP))
                {
                    // A null list writes a data file whose MTScaleData element holds no records.
                    CreatePLUFile(null);
                    // For _bTwin and _bHigh, the command file uses Update with the features flag
                    // "true"; for every other type the command element is empty and the flag is
                    // "false".
                    if (toledoType == ToledoScaleType._bTwin || toledoType == ToledoScaleType._bHigh)
                    {
                        CreateCommonFile(strItemcode, @"Update", true, @"tldData.xml");
                    }
                    else
                    {
                        CreateCommonFile(strItemcode, @"", false, @"tldData.xml");
                    }
                    CreateDeviceFile(toledoType.ToString(), strIP, intPort.ToString());
                    String strTaskID = Guid.NewGuid().ToString();
                    CreateTaskFile(strTaskID);
                    bool rel = ExecuteTaskInFile(strTaskID, Path.Combine(strExePath, "tldTask.xml"), Path.Combine(strExePath, "tldOut.xml"), false);
                    if (!rel)
                    {
                        return false;
                    }
                    WaitTask(strTaskID);
                }
                else
                {
                    return false;
                }

                // Reached only after a successful ping and a task that was accepted and waited
                // for.
                return CheckState();
            }
            finally
            {
                //删除秤配置
                DeleteConfig();
            }
        }

        /// <summary>
        /// 创建PLU文件
        /// </summary>
        /// <param name="lstSource">数据列表</param>
        private void CreatePLUFile(List<DownSourceEntity> lstSource)
        {
            // Builds the item data file: an MTScale root holding one MTScaleData element, with one
            // record per list entry in list order.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<MTScale>");
            sb.AppendLine(@"<MTScaleData  EncType=""0"" Subfunction=""0"">");
            if (lstSource != null)
            {
                foreach (var item in lstSource)
                {
                    // Each entity becomes one record with ID 10, and ItemCode fills two fields: 18
                    // (strItemcode) and 2.
                    sb.AppendLine(@"<MTScaleRecord  ID=""10"">");
                    // The name is XML-escaped, so a name holding &, < or > still gives a valid file.
                    sb.AppendLine(@"<MTField ID=""" + strItemcode + @""">" + item.ItemCode + @"</MTField>");
                    sb.AppendLine(@"<MTField ID=""48"">1</MTField>");
                    sb.AppendLine(@"<MTField ID=""2"">" + item.ItemCode + @"</MTField>");
                    sb.AppendLine(@"<MTField ID=""3"">1</MTField>");
                    sb.AppendLine(@"<MTField ID=""4"">1</MTField>");
                    sb.AppendLine(@"<MTField ID=""" + strItemname + @""">" + System.Security.SecurityElement.Escape(item.Name1) + @"</MTField>");
                    sb.AppendLine(@"<MTField ID=""26"">0</MTField>");
                    sb.AppendLine(@"<MTField ID=""23"">10</MTField>");
                    // Two decimals with a point and no group separators in every culture, e.g.
                    // 1234.5 gives "1234.50".
                    sb.AppendLine(@"<MTField ID=""" + strUInternPrice + @""">" + item.Price.ToString(@"0.00", System.Globalization.CultureInfo.InvariantCulture) + @"</MTField>");
                    // These four empty lines add only whitespace inside the record.
                    sb.AppendLine(@"");
                    sb.AppendLine(@"");
                    sb.AppendLine(@"");
                    sb.AppendLine(@"");
                    sb.AppendLine(@"</MTScaleRecord>");
                }
            }
            sb.AppendLine(@"</MTScaleData>");
            sb.AppendLine(@"</MTScale>");

            String strFilePath = Path.Combine(strExePath, "tldData.xml");
            // Create followed by Close leaves an existing or new, empty file at the path, which
            // WriteAllText then fills.
            File.Create(strFilePath).Close();
            //使用字符串写入函数
            File.WriteAllText(strFilePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 创建通用文件
        /// </summary>
        /// <param name="strCommandText">转换</param>
        /// <param name="strControl">命令</param>
        /// <returns>生成文件</returns>
        private void CreateCommonFile(String strCommandText = @"Item", String strControl = @"Update", bool blnClear = false, String strDataFile = @"tldData.xml")
        {
            // Writes tldConfig.xml. The four arguments fill the command text (18 for items, 81 for
            // page definitions), the command, the features flag and the data file name.
            StringBuilder sb;
            String strFilePath;
            sb = new StringBuilder();
            sb.AppendLine(@"<MTScale>");
            sb.AppendLine(@"<MTScaleTask>");
            sb.AppendLine(@"");
            sb.AppendLine(@"<MTScaleCommandText ExitCode=""0"">" + strCommandText + @"</MTScaleCommandText>");
            // The wait timeout is the same 3000 as the device timeout in CreateDeviceFile.
            sb.AppendLine(@"<MTScaleWaitTimeOut>3000</MTScaleWaitTimeOut>");
            sb.AppendLine(@"<MTScaleCommand ExitCode=""0"">" + strControl + @"</MTScaleCommand>");
            //清除全部数据
            sb.AppendLine(@"<MTScaleFeatures>" + blnClear.ToString().ToLower() + @"</MTScaleFeatures>");
            sb.AppendLine(@"<MTScaleDataFile>" + strDataFile + @"</MTScaleDataFile>");
            sb.AppendLine(@"</MTScaleTask>");
            sb.AppendLine(@"</MTScale>");
            // Each call replaces tldConfig.xml, so only the last command written before
            // ExecuteTaskInFile applies to a task.
            strFilePath = Path.Combine(strExePath, "tldConfig.xml");
            //使用字符串写入函数

            File.Create(strFilePath).Close();
            File.WriteAllText(strFilePath, sb.ToString(), System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 创建秤设备文件
        /// </summary>
        /// <param name="strScaleType">秤类型</param>
        /// <param name="strIP">IP地址</param>
        /// <param name="strPort">端口</param>
        /// <returns>生成文件</returns>
        private void CreateDeviceFile(String strScaleType, String strIP, String strPort)
        {
            // Writes tldDevice.xml with the scale type name, the IP and port as given, and a
            // device Timeout attribute of 3000.
            StringBuilder sb;
            String strFilePath;
            sb = new StringBuilder();
            sb.AppendLine(@"<MTScale>");
            sb.AppendLine(@"");
            sb.AppendLine(@"");
            sb.AppendLine(@"");
            sb.AppendLine(@"");
            sb.AppendLine(@"<MTScaleType>" + strScaleType + @"</MTScaleType>");
            sb.AppendLine(@"<MTScaleDevice Timeout=""3000"">");
            sb.AppendLine(@"<network>");
            // IP and port are inserted as text, unchanged.
            sb.AppendLine(@"<ip>" + strIP + @"</ip><port>" + strPort + @"</port>");
            sb.AppendLine(@"</network>");
            sb.AppendLine(@"</MTScaleDevice>");
            sb.AppendLine(@"");
            sb.AppendLine(@"");
            sb.AppendLine(@"</MTScale>");
            strFilePath = Path.Combine(strExePath, "tldDevice.xml");

            File.Create(strFilePath).Close();
            //使用字符串写入函数
            File.WriteAllText(strFilePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 创建秤任务
        /// </summary>
        /// <param name="strTaskid">任务id</param>
        /// <returns>生成文件</returns>
        private void CreateTaskFile(String strTaskid)
        {
            // Writes tldTask.xml, which contains only the task ID and is the input file passed to
            // ExecuteTaskInFile.
            StringBuilder sb;
            String strFilePath;
            sb = new StringBuilder();
            sb.AppendLine(@"<MTScale>");
            sb.AppendLine(@"");
            sb.AppendLine(@"<MTScaleTask TaskId=""" + strTaskid + @""">");
            sb.AppendLine(@"</MTScaleTask>");
            sb.AppendLine(@"");
            sb.AppendLine(@"</MTScale>");
            strFilePath = Path.Combine(strExePath, "tldTask.xml");

            File.Create(strFilePath).Close();
            //使用字符串写入函数
            File.WriteAllText(strFilePath, sb.ToString(), Encoding.UTF8);
        }

        #region 热键
        /// <summary>
        /// 下传热键
        /// </summary>
        /// <param name="lstHotKeys">数据列表</param>
        public bool SetHotkey(Dictionary<int, string> lstHotKeys, String strIP, int intPort = 0)
        {
            // Same try/finally pattern as DownSource: files are deleted on every exit path, and
            // exceptions still propagate.
            try
            {
                if (!Ping(strIP))
                {
                    return false;
                }

                #region 创建生成任务文件
                // Hotkeys use their own data file, tldModify.xml, which the command file below
                // names together with command text 81 (strPageDef) and the features flag "true".
                CreateHotkeyFile(lstHotKeys);
                CreateCommonFile(strPageDef, @"Update", true, @"tldModify.xml");
                CreateDeviceFile(toledoType.ToString(), strIP, intPort.ToString());
                String strTaskID = Guid.NewGuid().ToString();
                CreateTaskFile(strTaskID);
                bool rel = ExecuteTaskInFile(strTaskID, Path.Combine(strExePath, "tldTask.xml"), Path.Combine(strExePath, "tldOut.xml"), false);
                if (!rel)
                {
                    return false;
                }
                WaitTask(strTaskID);
                return CheckState();

                #endregion
            }
            finally
            {
                //删除秤配置
                DeleteConfig();
            }
        }

        /// <summary>
        /// 清空热键
        /// </summary>
        /// <param name="strIP">IP地址</param>
        public bool ClearHotkey(String strIP, int intPort = 0)
        {
            try
            {
                if (Ping(strIP))
                {
                    // A null dictionary writes the nested record, table, page and row wrapper with
                    // no hotkey records inside.
                    CreateHotkeyFile(null);
                    CreateCommonFile(strPageDef, @"Update", true, @"tldModify.xml");
                    CreateDeviceFile(toledoType.ToString(), strIP, intPort.ToString());
                    String strTaskID = Guid.NewGuid().ToString();
                    CreateTaskFile(strTaskID);
                    bool rel = ExecuteTaskInFile(strTaskID, Path.Combine(strExePath, "tldTask.xml"), Path.Combine(strExePath, "tldOut.xml"), false);

                    if (!rel)
                    {
                        return false;
                    }
                    WaitTask(strTaskID);
                }
                else
                {
                    return false;
                }

                return CheckState();
            }
            finally
            {
                //删除秤配置
                DeleteConfig();
            }
        }


        /// <summary>
        /// 创建热键文件
        /// </summary>
        /// <param name="lstHotKeys">热键列表</param>
        private void CreateHotkeyFile(Dictionary<int, string> lstHotKeys)
        {
            // Builds the hotkey data file: one outer record (361) holding table 0, page 3026 and
            // row 16, with one inner record (20000) per dictionary entry.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<MTScale>");
            sb.AppendLine(@"<MTScaleData  EncType=""0"" Subfunction=""0"">");
            sb.AppendLine(@"<MTScaleRecord ID=""361"" Function=""2"">");
            sb.AppendLine(@"<MTScaleTable ID=""0"" Function=""2"">");
            sb.AppendLine(@"<MTScalePage ID=""3026"" Function=""2"">");
            sb.AppendLine(@"<MTScaleRow ID=""16"" Function=""2"">");
            if (lstHotKeys != null)
            {
                Int32 intMainType;
                Int32 intSubType;
                Int32 intSubType1;
                foreach (KeyValuePair<int, string> item in lstHotKeys)
                {
                    // The key is split into decimal parts. Key 10203 gives 1, 2 and 3; key 123456
                    // gives 12, 34 and 56. Because integer division truncates toward zero, -10203
                    // gives -1, -2 and -3.
                    intMainType = item.Key / 10000;
                    intSubType = (item.Key % 10000) / 100;
                    intSubType1 = (item.Key % 10000) % 100;
                    sb.AppendLine(@"<MTScaleRecord  ID=""" + @"20000" + @""">");
                    sb.AppendLine(@"");
                    sb.AppendLine(@"");
                    // The three parts go to fields 281, 282 and 283, field 284 is always 0, and
                    // the dictionary value goes to field 65.
                    sb.AppendLine(@"<MTField ID=""" + @"281" + @""">" + intMainType + @"</MTField>");
                    sb.AppendLine(@"<MTField ID=""" + @"282" + @""">" + intSubType + @"</MTField>");
                    sb.AppendLine(@"<MTField ID=""" + @"283" + @""">" + intSubType1 + @"</MTField>");
                    sb.AppendLine(@"<MTField ID=""" + @"284" + @""">0</MTField>");
                    sb.AppendLine(@"<MTField ID=""" + @"65" + @""">" + item.Value + @"</MTField> ");
                    sb.AppendLine(@"");
                    sb.AppendLine(@"</MTScaleRecord>");
                }
            }
            sb.AppendLine(@"</MTScaleRow>");
            sb.AppendLine(@"</MTScalePage>");
            sb.AppendLine(@"</MTScaleTable>");
            sb.AppendLine(@"</MTScaleRecord>");
            sb.AppendLine(@"</MTScaleData>");
            sb.AppendLine(@"</MTScale>");

            String strFilePath = Path.Combine(strExePath, "tldModify.xml");
            File.Create(strFilePath).Close();
            //使用字符串写入函数
            File.WriteAllText(strFilePath, sb.ToString(), Encoding.UTF8);
        }
        #endregion


        /// <summary>
        /// 删除生成文件
        /// </summary>
        private void DeleteConfig()
        {
            // Deletes the six fixed files (data, command, device, task, output and hotkey data) if
            // they exist, tldOut.xml included, after CheckState has read it.
            try
            {
                //删除秤配置
                String strFilePath = Path.Combine(strExePath, "tldData.xml");
                // File.Exists is checked first, so files an operation never wrote are skipped
                // without error.
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }

                strFilePath = Path.Combine(strExePath, "tldConfig.xml");
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }

                strFilePath = Path.Combine(strExePath, "tldDevice.xml");
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }

                strFilePath = Path.Combine(strExePath, "tldTask.xml");
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }
                // tldOut.xml is written by the DLL and not by this class, but it is deleted here
                // too so a later CheckState cannot read a stale result.
                strFilePath = Path.Combine(strExePath, "tldOut.xml");
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }
                strFilePath = Path.Combine(strExePath, "tldModify.xml");
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 用PING命令检查IP地址是否可用。
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public bool Ping(string strIP)
        {
            //设置ping的超时为120毫秒
            return WELVOLIN.Utils.Net.Ping(strIP, 120);
        }
    }
}
