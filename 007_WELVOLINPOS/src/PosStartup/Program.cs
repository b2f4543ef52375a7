/*
 * Starts the point-of-sale program as a single instance, using a named mutex to decide whether
 * this process runs or brings an already running copy to the front. The first instance registers
 * exception and exit handlers and opens the file log. Unless it was launched with the upgrade
 * argument, it runs the upgrade executable and waits for it. It then deletes leftover temporary
 * files and shows a loading dialog whose background action prepares the database, parameters and
 * devices. Only after that dialog closes does it show the display form, start the mouse hook and
 * run the login form as the main message loop.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.DBUpdater;
using WELVOLIN.POS.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using WELVOLIN.Utils.Player;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace PosStartup
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>

        [MethodImplAttribute(MethodImplOptions.NoInlining)][STAThread]
        static void Main(string[] args)
        {
            try
            {
                bool isAppRunning;
                // The mutex is named after the product name and requested with initial ownership,
                // and the out flag is true only when this call created it. A second launch
                // therefore takes the else branch.
                Mutex mutex = new Mutex(true, Application.ProductName, out isAppRunning);
                if (isAppRunning)
                {
                    try
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        ValidBuyHelper.InitWaterMark();
                        // The handlers are attached before any startup work, so an exception on
                        // the UI thread or another thread during loading still reaches the file
                        // log.
                        Application.ThreadException += Application_ThreadException;
                        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                        Application.ApplicationExit += Application_ApplicationExit;
                        LogFactory.FileLoger.InitLog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ISR_POS.Resource.Resources.Log));
                        // The upgrade step runs on every start except when one of the arguments
                        // equals the upgrade resource string.
                        if (args == null || args.Length <= 0 || !args.ToList().Contains(ISR_POS.Resource.Resources.Upgrade))
                        {
                            Process p = Process.Start(AppDomain.CurrentDomain.BaseDirectory + ISR_POS.Resource.Resources.Upgrade, ISR_POS.Resource.Resources.DontShowWindow);//启动程序
                            // The rest of startup is blocked until the upgrader process exits.
                            p.WaitForExit();
                        }
                        // Files matching the search pattern are checked again by a regex on the
                        // name without its extension. A file that cannot be deleted, for example
                        // because it is locked, is left in place without any error.
                        var files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, ISR_POS.Resource.Resources.ClearTmpFile);
                        foreach (var file in files)
                        {
                            var fileName = Path.GetFileNameWithoutExtension(file);
                            if (Regex.IsMatch(fileName, ISR_POS.Resource.Resources.MatchTmpFile))
                            {
                                try
                                {
                                    File.Delete(file);
                                }
                                catch { }
                            }
                        }

						FrmLoading frmLoading = new FrmLoading();
                        // Step order matters here: the database log hook, the SQL upgrade and
                        // parameter loading all need InitDB to have succeeded. The auto-check-time
                        // flag is read from SystemParas only after LoadParameters has filled it.
                        frmLoading.BackgroundWorkAction = new System.Action(() =>
                        {
                            #region 数据库操作
                            try
                            {
                                // If the database cannot be initialised, a message is shown and
                                // the process is killed outright, so no later step or form ever
                                // runs.
                                if (!CommonHelper.InitDB(AppDomain.CurrentDomain.BaseDirectory))
                                {
                                    Thread.Sleep(1000);//工作线程休眠1秒
                                    MessageBox.Show(ISR_POS.Resource.Resources.DBLogMsg);
                                    Process.GetCurrentProcess().Kill();
                                    return;
                                }
                                // Once subscribed, every database log insert calls
                                // Common.StartUpdateLog.
                                LogFactory.DBLoger.InsertLoged += DBLoger_InsertLoged;
                                // A failed upgrade or parameter load kills the process without
                                // showing any message.
                                if (!Common.UpgradeSql())//把数据库升级到较新版本
                                    Process.GetCurrentProcess().Kill();
                                if (!Common.LoadParameters())//加载配置文件
                                    Process.GetCurrentProcess().Kill();
                                ////1.操作设置
                                if (SystemParas.Instance.Operation_AutoCheckTime.ToBool())
                                    Common.InitLochostTime();
                                


                                //快捷键
                                Common.InitHotKey();

                                //打印机初始化
                                Common.InitPrinter();
                                Common.InitLabelPrinter();
                                Common.InitWeightScale();

                                //启动线程轮循读取重量
                                Common.StartAutoWightResult();

                                //检查网络
                                Common.InitTestNet();

                                Common.CheckScalePriceTimeOut();

                                Common.CleateData();
                                //检查自启动
                                Common.CheckAutoRun();

                                //播放声音
                                Mp3Player.PlayMp3(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ISR_POS.Resource.Resources.MusicDir, "welcome.mp3"));
                            }
                            catch (Exception ex)
                            {
                                // Each failure writes its own timestamped error file in the base
                                // directory before the message is shown and the process is killed.
                                string errorFileName = AppDomain.CurrentDomain.BaseDirectory + "Error_" + DateTime.Now.ToString("yyyyMMddhhssmm") + ".txt";
                                LogFactory.FileLoger.WriteError(errorFileName, ex);
                                MessageBox.Show(ex.Message);
                                Application.Exit();
                                Process.GetCurrentProcess().Kill();
                            }
                            #endregion
                        });
                        // ShowDialog blocks until the loading form closes, so by then the
                        // background action has either finished or killed the process.
                        frmLoading.ShowDialog();
                        //开始加载主窗体

                        FrmDisplay.ShowDisplay();
                        try
                        {
                            // A failure to install the mouse hook is ignored, and startup
                            // continues without it.
                            MouseHook.Start();
                        }
                        catch { }
                        // The login form is stored in Common.FrmLogin and becomes the main form.
                        // Application.Run returns only when the message loop ends.
                        Application.Run(Common.FrmLogin = new FrmLogin());
                    }
                    catch (Exception ex)
                    {
                        LogFactory.FileLoger.WriteError(ISR_POS.Resource.Resources.Error, ex);
                        FrmDialog.ShowDialog(null, ex.Message, ISR_POS.Resource.Resources.TipsMsg);
                    }
                    finally
                    {
                        // This runs after the message loop ends or after a startup error has been
                        // shown.
                        mutex.ReleaseMutex();
                    }
                }
                else
                {
                    // The first process found by product name has its main window brought to the
                    // front. If no process is found, a dialog with the running message is shown
                    // instead.
                    Process[] processes = Process.GetProcessesByName(Application.ProductName);//顺利打开,获取进程
                    if (processes != null && processes.Length > 0)
                    {
                        ControlHelper.SetForegroundWindow(processes[0].MainWindowHandle);//激活进程
                    }
                    else
                    {
                        FrmDialog.ShowDialog(null, ISR_POS.Resource.Resources.RunningMsg, ISR_POS.Resource.Resources.TipsMsg);
                    }
                    Application.Exit();
                }
            }
            catch(Exception ex)
            {
                // Exceptions here, including those from the mutex or the else branch, are only
                // logged, and Main then returns.
                LogFactory.FileLoger.WriteError(ISR_POS.Resource.Resources.Error, ex);
            }
		}

        /// <summary>
        /// 数据库写入日志事件写入的时候得开启一个线程，不然有可能卡顿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]private static void DBLoger_InsertLoged(object sender, EventArgs e)
        {
            Common.StartUpdateLog();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            // This stops the mouse hook that Main started, whenever the application exits.
            MouseHook.Stop();
        }

        /// <summary>
        /// 捕获线程内未捕获异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is cast with as, so an object that is not an Exception reaches the
            // logger as null.
            LogFactory.FileLoger.WriteError(ISR_POS.Resource.Resources.UnhandledMsg, e.ExceptionObject as Exception);
        }

        /// <summary>
        /// 捕获UI线程内未捕获异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Because a handler is attached, Windows Forms does not show its default error dialog,
            // and the exception is only written to the log.
            LogFactory.FileLoger.WriteError(ISR_POS.Resource.Resources.UnhandledMsg, e.Exception);
        }
    }
}
