/*
 * Runs a file update on a background thread while the form shows a blinking wait animation and
 * progress text. Down fetches an XML file list from the server and keeps entries with a positive
 * value that resolve inside the UpdateJCongtemp folder. It compares each entry with a local list
 * in the same XML layout and downloads only those missing locally or with a smaller local value.
 * After downloading, it saves the server XML and calls downEndAction, which the constructor sets
 * to ReplaceFiles. SetProcess moves every label and progress change onto the UI thread, and the
 * load handler closes the form once Down returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Updater.Properties;
using System.Net.Http;

namespace Updater
{
    public partial class FrmUpdate : FrmBase
    {
        public FrmUpdate()
        {
            this.InitializeComponent();
            // Down runs this after every download has succeeded and the server list has been
            // saved.
            downEndAction = ReplaceFiles;
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            // Down blocks on network calls, so it runs off the UI thread; Close must then be
            // marshalled back with BeginInvoke.
            Thread t = new Thread(() =>
            {
                Down();
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    this.Close();
                }));
            });
            // A background thread does not keep the process alive if the form is closed some other
            // way.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Returns the URL unchanged; the only effect is process-wide.
        /// </summary>
        private string CheckIsXP(string strUrl)
        {
            bool isxp = false;
            // Windows version 5.1 is XP, so other versions (5.0, 6.x) skip this.
            if (Environment.OSVersion.Version.Major == 5)
            {
                if (Environment.OSVersion.Version.Minor == 1)
                {
                    isxp = true;
                }
            }
            if (isxp)
            {
                if (strUrl.StartsWith(Settings.Default.UpdateXPUrl))
                {
                    // The OR adds TLS 1.2 to the enabled protocols for every later request in the
                    // process and keeps any protocols already set.
                    System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                }
            }
            return strUrl;

        }

        //下载
        public void Down()
        {
            // IsShowRect gates every status message; only the progress maximum at the start of
            // downloading is set regardless.
            if (IsShowRect)
            {
                this.SetProcess(Resources.CheckUpdate, null, null);
            }
            try
            {
                try
                {
                    // Clears files left in the temp folder by an earlier run; a failed delete is
                    // ignored so the update still proceeds.
                    if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "UpdateJCongtemp"))
                    {
                        Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "UpdateJCongtemp", true);
                    }
                }
                catch { }
                string strUrl = Resources.UpdateUrl;
                strUrl = this.CheckIsXP(strUrl);
                string text = AppDomain.CurrentDomain.BaseDirectory + "update/updateconfig.xml";
                // A non-empty /root/listpath in update/updateconfig.xml overrides the built-in
                // list URL.
                if (File.Exists(text))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(text);
                    XmlNode xmlNode = xmlDocument.SelectSingleNode("/root/listpath");
                    if (xmlNode != null)
                    {
                        if (!string.IsNullOrEmpty(xmlNode.InnerText))
                        {
                            strUrl = xmlNode.InnerText;
                        }
                    }
                }

                string x = HttpMethods.HttpGet(strUrl, null);
                // An HTML page instead of the XML list is turned into an exception, so the catch
                // below shows and logs its body.
                if (x.Contains("<html>"))
                {
                    throw new Exception(x);
                }
                Dictionary<string, long> serverFileList = new Dictionary<string, long>();
                string updateByUrl = string.Empty;
                XmlDocument xmlDocument2 = new XmlDocument();
                // A null resolver stops the XML loader from fetching external DTDs or entities
                // named in the server response.
                xmlDocument2.XmlResolver = null;
                if (!string.IsNullOrEmpty(x))
                {
                    xmlDocument2.LoadXml(x);
                    XmlElement xmlElement = xmlDocument2.DocumentElement;
                    string text2 = xmlElement.SelectSingleNode(Resources.VersionPath).InnerText;
                    // On a version mismatch nothing is downloaded or saved, though the finally
                    // block still waits before the form closes.
                    if (text2 != Resources.VersionUrl)
                    {
                        if (IsShowRect)
                        {
                            this.SetProcess(Resources.Error + xmlElement.SelectSingleNode(Resources.ErrorInfoPath).InnerText, null, null);
                        }
                        return;
                    }
                    XmlNodeList xmlNodeList = xmlElement.SelectNodes(Resources.DownPath);
                    if (xmlNodeList.Count > 0)
                    {
                        foreach (XmlNode xmlNode2 in xmlNodeList)
                        {
                            string key = xmlNode2.SelectSingleNode(Resources.LastPath).InnerText;
                            string value = xmlNode2.SelectSingleNode(Resources.FilePath).InnerText;
                            long num = 0L;
                            // A value that does not parse stays 0 and the entry is skipped by the
                            // next check.
                            long.TryParse(value, out num);
                            if (num <= 0L)
                            {
                                continue;
                            }
                            if (key.EndsWith(Resources.UpdateFileListPath) || key.EndsWith(Resources.DATMath))
                            {
                                continue;
                            }
                            // Drops any entry that would be written outside the temp folder, such
                            // as "../x.dll" or a path beginning with "..".
                            if (!IsInsideFolder(AppDomain.CurrentDomain.BaseDirectory + "UpdateJCongtemp", key))
                            {
                                continue;
                            }
                            long time = 0L;
                            long.TryParse(xmlNode2.SelectSingleNode(Resources.SizePath).InnerText, out time);
                            // Server keys keep their case here, so the first of two identical keys
                            // wins.
                            if (!serverFileList.ContainsKey(key))
                            {
                                serverFileList[key] = time;
                            }
                        }
                    }
                    // The text of this node is the base URL for downloads; it is cleared so the
                    // copy saved later does not keep it.
                    XmlNode xmlNode3 = xmlElement.SelectSingleNode(Resources.ValuePath);
                    updateByUrl = xmlNode3.InnerText;
                    xmlNode3.InnerText = string.Empty;
                }
                updateByUrl = this.CheckIsXP(updateByUrl);

                //本地文件表
                Dictionary<string, long> localFileList = new Dictionary<string, long>();
                string path = AppDomain.CurrentDomain.BaseDirectory + Resources.UpdateFileListPath;
                if (File.Exists(path))
                {
                    XmlDocument xmlDocument3 = new XmlDocument();
                    xmlDocument3.Load(path);

                    foreach (XmlNode fileNode in xmlDocument3.DocumentElement.SelectNodes(Resources.DownPath))
                    {
                        // Local keys are lowercased so the lookup below matches server names
                        // regardless of case.
                        string key = fileNode.SelectSingleNode(Resources.LastPath).InnerText.ToLower();
                        long num = 0L;
                        long.TryParse(fileNode.SelectSingleNode(Resources.FilePath).InnerText, out num);
                        if (num <= 0L)
                        {
                            continue;
                        }
                        long time = 0L;
                        long.TryParse(fileNode.SelectSingleNode(Resources.SizePath).InnerText, out time);

                        if (!localFileList.ContainsKey(key))
                        {
                            localFileList[key] = time;
                        }
                    }
                }

                List<string> list = new List<string>();

                //计算出需要下载的文件列表
                foreach (KeyValuePair<string, long> pair in serverFileList)
                {
                    // Example: server value 5 against local value 3 adds the file; a local value
                    // of 5 or more skips it, as does no local entry at all being absent (it is
                    // then added).
                    if (((localFileList.ContainsKey(pair.Key.ToLower())) && (localFileList[pair.Key.ToLower()] >= pair.Value)) || list.Contains(pair.Key.ToLower()))
                    {
                        continue;
                    }
                    list.Add(pair.Key);
                }

                if (list.Count > 0)
                {
                    string path3 = AppDomain.CurrentDomain.BaseDirectory + "UpdateJCongtemp";
                    if (!Directory.Exists(path3))
                    {
                        Directory.CreateDirectory(path3);
                    }
                    // An empty title leaves the label text unchanged, so this call only sets the
                    // progress maximum to the file count.
                    this.SetProcess("", null, list.Count);
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (IsShowRect)
                        {
                            this.SetProcess(Resources.Down + list[i], i + 1, null);
                        }
                        // Each file goes to temp/<name> under the base URL from the server list;
                        // if a download throws, the catch skips both saving the list and running
                        // downEndAction.
                        HttpMethods.DownloadFile(updateByUrl + list[i], path3 + "/" + list[i], null, ""
                            , "", "", null, "", "");
                    }
                    // Saving after every download means the local list records the new values only
                    // once all files have arrived.
                    xmlDocument2.Save(AppDomain.CurrentDomain.BaseDirectory + Resources.UpDateXML);
                    if (downEndAction != null)
                    {
                        if (IsShowRect)
                        {
                            this.SetProcess(Resources.Replace, null, null);
                        }
                        downEndAction();
                    }
                    if (IsShowRect)
                    {
                        this.SetProcess(Resources.UPXEnd, null, null);
                    }
                }
                else if (IsShowRect)
                {
                    this.SetProcess(Resources.FilesAlreadyExist, null, null);
                }
            }
            catch (Exception ex)
            {
                if (IsShowRect)
                {
                    this.SetProcess(Resources.Error + ex.Message, null, null);
                }
                Log.WriteLog(ex.ToString());
            }
            finally
            {
                // Keeps the final message on screen for two seconds, since the load handler closes
                // the form as soon as Down returns.
                System.Threading.Thread.Sleep(2000);
            }
        }
        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="value"></param>
        /// <param name="maxValue"></param>
        private void SetProcess(string strTitle, int? value, int? maxValue = null)
        {
            // Called from the worker thread, so all control changes are queued to the UI thread.
            lblMsg.BeginInvoke(new MethodInvoker(delegate ()
            {
                // The maximum is applied before the value so the percentage uses the new range.
                if (maxValue != null)
                    processExt.MaxValue = (int)maxValue;
                if (value != null)
                {
                    processExt.Value = (int)value;
                    // Example: value 2 of maximum 3 gives 66.67, formatted as "67%".
                    lblPercent.Text = ((double)processExt.Value / (double)processExt.MaxValue * 100).ToString("0") + "%";
                }
                if (!string.IsNullOrEmpty(strTitle))
                    lblMsg.Text = strTitle;
            }));
        }
        /// <summary>
        /// Overrides the base form's hook with an empty body, so on this form it does nothing.
        /// </summary>
        protected override void DoEsc()
        {
        }

        private static bool IsInsideFolder(string baseFolder, string relativePath)
        {
            // Ending the root with exactly one separator stops a sibling such as
            // "UpdateJCongtemp2" from passing the prefix test.
            string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Leading slashes are trimmed so Path.Combine does not treat the entry as rooted and
            // discard the base folder; GetFullPath then resolves any ".." parts.
            string full = Path.GetFullPath(Path.Combine(baseFolder, relativePath.TrimStart('/', '\\')));
            // The comparison ignores case, as Windows paths do.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void FrmUpdate_VisibleChanged(object sender, EventArgs e)
        {
            // The animation timer runs only while the form is visible.
            timer1.Enabled = Visible;
        }

        //等待动态效果
        private void timer1_Tick(object sender, EventArgs e)
        {
            // panel1 blinks on every tick.
            panel1.Visible = !panel1.Visible;
            // Next(3, 6) yields 3, 4 or 5, and each case hides exactly one of panel2, panel3 and
            // panel4.
            int num = random.Next(3, 6);
            if (num == 3)
            {
                panel2.Visible = false;
                panel3.Visible = true;
                panel4.Visible = true;
            }
            else if (num == 4)
            {
                panel2.Visible = true;
                panel3.Visible = false;
                panel4.Visible = true;
            }
            else
            {
                panel2.Visible = true;
                panel3.Visible = true;
                panel4.Visible = false;
            }
        }

        //定义变量
        private Random random = new Random();
        /// <summary>
        /// Set in the constructor; Down invokes it only when at least one file was downloaded.
        /// </summary>
        private Action downEndAction;
        /// <summary>
        /// Starts false, which suppresses the status texts and per-file progress in Down.
        /// </summary>
        private bool IsShowRect = false;
    }
}
