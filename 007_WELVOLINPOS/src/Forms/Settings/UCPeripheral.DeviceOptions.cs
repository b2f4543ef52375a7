/*
 * Builds the option lists for the peripheral settings page and binds some of them to the page's
 * controls. These cover the scanner, receipt printer, cash drawer, customer display and weight
 * scale. LoadWeight fills a data-bound control from a search call. The change handlers each put
 * one SystemParas key and its string value into a dictionary and pass it to SavePara. SavePara
 * hands the update to ControlHelper.ThreadRunExt and then runs an optional callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Common.WeightScale;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls;
namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 设置-外设
    /// </summary>
    public partial class UCPeripheral : UserControl
    {
        /// <summary>
        /// 初始化窗体各控件对象
        /// </summary>
        private void InitControls()
        {
            #region 扫描枪接口类型 
            // Each pair uses the same string as key and value, so the text a user picks and the
            // value it carries are identical.
            List<KeyValuePair<string, string>> lstScanType = new List<KeyValuePair<string, string>>();
            lstScanType.Add(new KeyValuePair<string, string>("USB", "USB"));
            lstScanType.Add(new KeyValuePair<string, string>("串口扫描枪", "串口扫描枪"));
            #endregion

            #region 小票打印数据源 
            List<KeyValuePair<string, string>> lstBill = new List<KeyValuePair<string, string>>();
            lstBill.Add(new KeyValuePair<string, string>("串口小票机", "串口小票机"));
            lstBill.Add(new KeyValuePair<string, string>("Windows打印机", "Windows打印机"));
            #endregion

            #region 小票打印端口
            List<KeyValuePair<string, string>> lstPrintCom = new List<KeyValuePair<string, string>>();
            // The loop runs from 1 to 10 inclusive, giving exactly ten fixed entries, COM1 through
            // COM10. The list is not built from the ports present on the machine.
            for (int i = 1; i <= 10; i++)
            {
                lstPrintCom.Add(new KeyValuePair<string, string>(string.Format("COM{0}", i), string.Format("COM{0}", i)));
            }
            #endregion

            #region 小票打印波特率
            // Baud rates are kept as strings, like every other entry, so all lists share the
            // KeyValuePair<string, string> shape that Source accepts.
            List<KeyValuePair<string, string>> lstPrintBaud = new List<KeyValuePair<string, string>>();
            lstPrintBaud.Add(new KeyValuePair<string, string>("2400", "2400"));
            lstPrintBaud.Add(new KeyValuePair<string, string>("4800", "4800"));
            lstPrintBaud.Add(new KeyValuePair<string, string>("9600", "9600"));
            lstPrintBaud.Add(new KeyValuePair<string, string>("19200", "19200"));
            #endregion

            #region 打印小票指令 
            List<KeyValuePair<string, string>> lstPrintCmd = new List<KeyValuePair<string, string>>();
            lstPrintCmd.Add(new KeyValuePair<string, string>("生迪", "生迪"));
            #endregion

            #region 钱箱驱动数据源
            List<KeyValuePair<string, string>> lstCashType = new List<KeyValuePair<string, string>>();
            lstCashType.Add(new KeyValuePair<string, string>("不开启", "不开启"));
            lstCashType.Add(new KeyValuePair<string, string>("串口打印机连接", "串口打印机连接"));
            lstCashType.Add(new KeyValuePair<string, string>("其他", "其他"));
            #endregion

            #region 钱箱接口端口
            List<KeyValuePair<string, string>> lstCashCom = new List<KeyValuePair<string, string>>();
            for (int i = 1; i <= 10; i++)
            {
                lstCashCom.Add(new KeyValuePair<string, string>(string.Format("COM{0}", i), string.Format("COM{0}", i)));
            }
            #endregion

            #region 钱箱接口波特率
            List<KeyValuePair<string, string>> lstCashBaud = new List<KeyValuePair<string, string>>();
            lstCashBaud.Add(new KeyValuePair<string, string>("2400", "2400"));
            lstCashBaud.Add(new KeyValuePair<string, string>("4800", "4800"));
            lstCashBaud.Add(new KeyValuePair<string, string>("9600", "9600"));
            lstCashBaud.Add(new KeyValuePair<string, string>("19200", "19200"));
            #endregion

            #region 钱箱打开指令
            List<KeyValuePair<string, string>> lstCashCmd = new List<KeyValuePair<string, string>>();
            for (int i = 1; i <= 10; i++)
            {
                // Unlike the other lists, display text and value differ here. For i = 3 the key is
                // "3号钱箱" and the value is "3", so a bound control can show the label while
                // carrying the bare number.
                lstCashCmd.Add(new KeyValuePair<string, string>(string.Format("{0}号钱箱", i), string.Format("{0}", i)));
            }
            #endregion

            #region 客显驱动类型数据源
            List<KeyValuePair<string, string>> lstScreenBrand = new List<KeyValuePair<string, string>>();
            lstScreenBrand.Add(new KeyValuePair<string, string>("不开启", "不开启"));
            lstScreenBrand.Add(new KeyValuePair<string, string>("奥通串口", "奥通串口"));
            #endregion

            #region 客显接口端口
            List<KeyValuePair<string, string>> lstScreenCom = new List<KeyValuePair<string, string>>();
            for (int i = 1; i <= 10; i++)
            {
                lstScreenCom.Add(new KeyValuePair<string, string>(string.Format("COM{0}", i), string.Format("COM{0}", i)));
            }
            #endregion

            #region 客显接口波特率
            List<KeyValuePair<string, string>> lstScreenBaud = new List<KeyValuePair<string, string>>();
            lstScreenBaud.Add(new KeyValuePair<string, string>("2400", "2400"));
            lstScreenBaud.Add(new KeyValuePair<string, string>("4800", "4800"));
            lstScreenBaud.Add(new KeyValuePair<string, string>("9600", "9600"));
            lstScreenBaud.Add(new KeyValuePair<string, string>("19200", "19200"));
            #endregion

            #region 称重器驱动数据源
            // GetDescription turns the ComWeightScaleBrand enum into key/value pairs. They are
            // copied one by one into a separate list, so the insert below changes only the copy
            // and not the list GetDescription returned.
            List<KeyValuePair<string, string>> lstWeightScaleBrand = ClassHelper.GetDescription<ComWeightScaleBrand>();
            List<KeyValuePair<string, string>> lstWeightScaleBrandExt = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < lstWeightScaleBrand.Count; i++)
            {
                lstWeightScaleBrandExt.Add(new KeyValuePair<string, string>(lstWeightScaleBrand[i].Key, lstWeightScaleBrand[i].Value));
            }
            // Inserting at index 0 after the copy puts the prompt entry first. With N brands the
            // bound list has N + 1 entries, and index 0 means no scale chosen.
            lstWeightScaleBrandExt.Insert(0, new KeyValuePair<string, string>("-请选择称重器-", "-请选择称重器-"));
            #endregion

            #region 串口端口
            List<KeyValuePair<string, string>> lstCom = new List<KeyValuePair<string, string>>();
            for (int i = 1; i <= 10; i++)
            {
                lstCom.Add(new KeyValuePair<string, string>(string.Format("COM{0}", i), string.Format("COM{0}", i)));
            }
            #endregion

            #region 波特率
            List<KeyValuePair<string, string>> lstBaud = new List<KeyValuePair<string, string>>();
            lstBaud.Add(new KeyValuePair<string, string>("2400", "2400"));
            lstBaud.Add(new KeyValuePair<string, string>("4800", "4800"));
            lstBaud.Add(new KeyValuePair<string, string>("9600", "9600"));
            lstBaud.Add(new KeyValuePair<string, string>("19200", "19200"));
            #endregion

            #region 钱箱开启方式
            List<KeyValuePair<string, string>> lstCashType1 = new List<KeyValuePair<string, string>>();

            lstCashType1.Add(new KeyValuePair<string, string>("自动开启", "自动开启"));
            #endregion

            #region 打开钱箱指令
            List<KeyValuePair<string, string>> lstOpenBoxCmd = new List<KeyValuePair<string, string>>();
            for (int i = 1; i <= 10; i++)
            {
                // Built the same way as lstCashCmd: label "n号钱箱" as key and the bare number n as
                // value, for n from 1 to 10.
                lstOpenBoxCmd.Add(new KeyValuePair<string, string>(string.Format("{0}号钱箱", i), string.Format("{0}", i)));
            }
            #endregion

            #region 顾客屏设置
            List<KeyValuePair<string, string>> lstPeripheralSettingBaud = new List<KeyValuePair<string, string>>();
            #endregion

            #region 数据源绑定
            // Assigning Source is what gives each control its items. Lists built above but not
            // assigned here have no effect on the page.
            CPGIDNFCIKCFMEELJLFODNACIAGKHGCBPNHJ.Source = lstCashType;
            #region 打印数据源
            LMDJIBPBOLFDPLGKCGHMGNPHHCPGLMELDBJN.Source = lstPrintCom;
            KEPDFMOOPIJMPJMPOMCBDHOBFLHHNIOKGLKO.Source = lstPrintBaud;
            #endregion
            #region 钱箱数据源
            AKGPOGNKIJHBEPEPNGEHMGPAJHFBFEMAHLCH.Source = lstCashCom;
            ANCMIAGCILINCHMCFKDEPKFKAENHCCKGOBAP.Source = lstCashBaud;
            #endregion
            #region 扫描枪数据源
            CBCNNJLFCLBBAOAJNLDMFMJJDLICCMLPLBNA.Source = lstOpenBoxCmd;
            #endregion
            #region 称重器数据源
            AGNKGEMCNFOBOIJCLBAEKPGDOAMMMOMHKAPF.Source = lstWeightScaleBrandExt;
            IMKNLHHAFGEOABNDOGOKIFEEOBDHGLFGBFLP.Source = lstBaud; 
            #endregion
            #region 客显数据源
            FKPOFMOLMOINJPAGAPKGDAIIGNANAEPACHDM.Source = lstScreenCom;
            HDFBLANJFDGJADABBCEFGHDFAJMEEGLCNFDD.Source = lstScreenBaud; 
            #endregion
            #endregion
        }

        /// <summary>
        /// 加载称重计量器地址表
        /// </summary>
        private void LoadWeight()
        {
            // The search is called with an empty string and two nulls. On any code other than
            // ResultCode.Success the method returns early, leaving whatever the control already
            // showed.
            var resp = DDGFNGLOGLHDKHBHKFGODOHDFBHEIDOJGJGC.Search("", null, null);
            if (resp.Code != ResultCode.Success)
            {
                return;
            }
            // Resetting to null first makes the next assignment a real change of value, even when
            // resp.Result is the same instance that was bound before.
            LNPBFPNKOMDHHLOAFIBNGANIOPCMOBBPFKKI.DataSource = null;
            LNPBFPNKOMDHHLOAFIBNGANIOPCMOBBPFKKI.DataSource = resp.Result;
        }

        /// <summary>
        /// 独立保存参数线程
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="afterAction"></param>
        private void SavePara(Dictionary<string, string> lst, Action afterAction = null)
        {
            // lst and afterAction are captured by the lambda. The dictionary is read when the work
            // runs, so callers should not change it after SavePara returns.
            WELVOLIN.Controls.ControlHelper.ThreadRunExt(this, () =>
            {
                foreach (var item in lst.Keys)
                {
                }
                // The parameter rows and SystemParas are written once for all keys.
                WELVOLIN.POS.Helpers.Common.UpdateParameters(lst);

                // afterAction runs only after UpdateParameters has returned, inside the same
                // lambda. With the default null, nothing extra happens.
                if (afterAction != null)
                {
                    afterAction();
                }

            }, null, new Control[0], false, null, 200);
        }

        private void chbAfterPrintOpenCash_CheckedChanged(object sender, EventArgs e)
        {
            var dic = new Dictionary<string, string>();
            // nameof yields the property name as a string, here "Print_AfterPrintOpenCashBox",
            // which is used as the parameter key. The checkbox state is stored as "1" when checked
            // and "0" otherwise.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.Print_AfterPrintOpenCashBox)] = MAIIJLJIEPBEAFHNMNPAEBJCFJHOMGELDCPO.Checked ? "1" : "0";
            SavePara(dic);
        }

        /// <summary>
        /// 钱箱类型变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoCashType_CheckedChanged(object sender, EventArgs e)
        {
            var dic = new Dictionary<string, string>();
            // Both branches write the same Print_CashBoxCMD key, so each toggle overwrites the
            // stored command. The checked branch stores an empty string; the other stores the
            // current text of LJDMOIAADEGKNMDCABFBHKLDLCEPPMAIDKEK. The two Enabled assignments
            // are swapped between the branches, so exactly one of the two controls is enabled at a
            // time.
            if (EGMIGMBLPJGMMFGHJNJCHOECEIPOMJDLEDOO.Checked)
            {
                JKEFHHKNGNGOMKLMEHLMHOIBOOKPCOELEFJI.Enabled = false;
                MGOMCPGLKJFFEDKPLODGJOEOEPIHJHGEFAAF.Enabled = true;
                dic[nameof(WELVOLIN.Common.Sys.SystemParas.Print_CashBoxCMD)] = "";
            }
            else
            {
                JKEFHHKNGNGOMKLMEHLMHOIBOOKPCOELEFJI.Enabled = true;
                MGOMCPGLKJFFEDKPLODGJOEOEPIHJHGEFAAF.Enabled = false;
                dic[nameof(WELVOLIN.Common.Sys.SystemParas.Print_CashBoxCMD)] = LJDMOIAADEGKNMDCABFBHKLDLCEPPMAIDKEK.Text;
            }
            SavePara(dic);
        }

        /// <summary>
        /// 有向钱箱端口变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBoxCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            var dic = new Dictionary<string, string>();
            // The control's Text is stored, not a separate value, which is why the port list uses
            // identical key and value strings such as "COM3".
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.Print_CashBoxPort)] = CBCNNJLFCLBBAOAJNLDMFMJJDLICCMLPLBNA.Text;
            SavePara(dic);
        }

        /// <summary>
        /// 开启钱箱指令选项变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOpenBoxCmd_TextChanged(object sender, EventArgs e)
        {
            var dic = new Dictionary<string, string>();
            // TextChanged fires on every change to the text, so each edit or selection starts its
            // own SavePara call, and the last one to finish decides the stored Print_CashBoxCMD.
            dic[nameof(WELVOLIN.Common.Sys.SystemParas.Print_CashBoxCMD)] = HDFBLANJFDGJADABBCEFGHDFAJMEEGLCNFDD.Text;
            SavePara(dic);
        }
    }
}
