using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// Devices as the program joins them (issue 12): the settings stubs/Devices/start.sh writes, read by
    /// 007's Common.Init* at start, and the main screen's own loops, against devices.py on a pty pair.
    /// </summary>
    public class DevicesE2ETests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-e2e-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> m_devices = new List<Process>();

        public DevicesE2ETests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            Common.LoadParameters();
        }

        public void Dispose()
        {
            Common.StopAutoWightResult();
            m_devices.ForEach(p => { p.Kill(); p.WaitForExit(); });
        }

        static string Root([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));

        static void Wait(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }

        [Fact]
        public void ScaleWeightShowsOnTheMainScreensWeightLabel()
        {
            string dev = Path.Combine(m_dir, "scale"), weight = Path.Combine(m_dir, "weight");
            File.WriteAllText(weight, "1.234");
            m_devices.Add(Process.Start(new ProcessStartInfo("python3", $"\"{Root()}/stubs/Devices/devices.py\" scale --dev {dev} --brand DaHua_Asc30AB --weight-file {weight}") { UseShellExecute = false }));
            Wait(() => File.Exists(dev));
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "CustomerDisplayCom", "" }, { "WeightScale_Name", "DaHua_Asc30AB" }, { "WeightScale_COM", dev },
                { "WeightScale_BaudRate", "9600" }, { "WeightScale_DataLength", "8" }, { "WeightScale_StopLength", "1" }, { "WeightScale_Parity", "0" }, { "WeightScale_Time", "100" }, { "WeightScale_AutoGetWeight", "1" } });
            new Goods_CategoryBll().SaveCategory(new List<WELVOLIN_Goods_Category> { new WELVOLIN_Goods_Category { CategoryID = "c1", CategoryName = "Fruit" } });
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> { new WELVOLIN_Goods { ID = "g1", Code = "6900000000008", Name = "Mango", Category_Id = "c1", Price_unit = 9.9m } });
            using (var frm = new FrmMain())
            {
                frm.CreateControl(); // a handle for the loop's Invoke (Show would run the order recovery, FrmMain.5)
                frm.LoadRootClass();
                Common.InitWeightScale();
                Common.StartAutoWightResult();
                var label = (Label)typeof(FrmMain).GetField("labScaleWeigh", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                Wait(() => label.Text == "重量：1.23");
                Assert.Equal("重量：1.23", label.Text);
                Common.StopAutoWightResult();
                Thread.Sleep(300);
            }
        }
    }
}
