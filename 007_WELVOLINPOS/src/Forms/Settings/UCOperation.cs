/*
 * A WinForms settings panel that shows operating preferences held in the shared SystemParas
 * instance and writes each change back as soon as the user alters a control. The constructor fills
 * the combo-box choice lists, and the Load event then copies the stored values into the controls.
 * Each change handler builds a one-entry dictionary keyed by the SystemParas property name and
 * passes it to SavePara only when it differs from the stored value. The auto-run handler also adds
 * or removes a per-user Windows Run registry entry that points at the executable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Models;
using Microsoft.Win32;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Common.Sys;
using WELVOLIN.Common.Loger;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    /// <summary>
    /// 操作界面控件
    /// </summary>
    public partial class UCOperation : UserControl
    {
        #region 控件

        private IContainer components;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label3;
        private UCCheckBox chbAutoRunSystem;
        private UCCheckBox chbAutoCheckTime;
        private UCCheckBox chbIsShowPayTypeSelAfterDynamicPrice;
        private UCCheckBox chbAutoHandleOption2;
        private UCCheckBox chbIgnoreNegativeOnAmReport;
        private UCCheckBox chbAutoClearData;
        private UCCheckBox chbChangeParamensUse_Report_LastDateRule;
        private UCCheckBox chbAutoHandleOption1;
        private UCCheckBox chbAfterStocktakeOption1;
        private UCCheckBox chbAutoHandleOption3;
        private UCCheckBox chbAutoDynamicPrice;
        private UCCheckBox chbAfterStocktakeOption2;
        private UCRadioButton radAmReportSelf;
        private UCRadioButton radAmReportAuto;
        private UCComboBox cboAutoClearDataTime;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private UCComboBox cboAutoHandleDays;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Panel panel16;
        private UCBtnExt ucBtnExt1;
        private Panel panel17;
        private UCComboBox cboPeriodOptions;
        private Label label4;
        private UCCheckBox chkIsActiveIntervalReporting;
        private Panel panel18;
        private UCComboBox cboInterval;
        private Label label5;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCOperation()
        {
            // The designer-created controls must exist before any Source is assigned below, so
            // this call comes first.
            InitializeComponent();
            //清理数据时间
            List<KeyValuePair<string, string>> lstClearTime = new List<KeyValuePair<string, string>>();
            // Builds keys "1" to "6", each shown with the month suffix. For example, i = 3 gives
            // the key "3" and the text "3个月".
            for (int i = 1; i <= 6; i++)
            {
                lstClearTime.Add(new KeyValuePair<string, string>(i.ToString(), i + "个月"));
            }
            // The keys, not the display texts, become SelectedValue. They are therefore what
            // LoadData matches and what the change handler saves.
            cboAutoClearDataTime.Source = lstClearTime;
            //自动处理数据
            List<KeyValuePair<string, string>> lstDay = new List<KeyValuePair<string, string>>();
            // Builds keys "0" to "9" with a day suffix, so 0 days is a valid choice here.
            for (int i = 0; i <= 9; i++)
            {
                lstDay.Add(new KeyValuePair<string, string>(i.ToString(), i + "天"));
            }
            //分钟字典
            List<KeyValuePair<string, string>> lstPeriodOptions = new List<KeyValuePair<string, string>>();
            // The keys are minute counts as strings, for example "15" is shown as "15分钟".
            lstPeriodOptions.Add(new KeyValuePair<string, string>("5", "5分钟"));
            lstPeriodOptions.Add(new KeyValuePair<string, string>("10", "10分钟"));
            lstPeriodOptions.Add(new KeyValuePair<string, string>("15", "15分钟"));
            lstPeriodOptions.Add(new KeyValuePair<string, string>("20", "20分钟"));
            lstPeriodOptions.Add(new KeyValuePair<string, string>("30", "30分钟"));
            lstPeriodOptions.Add(new KeyValuePair<string, string>("60", "60分钟"));
            //整点操作
            List<KeyValuePair<string, string>> lstIntetvalTime = new List<KeyValuePair<string, string>>();
            // The keys are hour counts "1" to "9" as strings, with an hour suffix for display.
            lstIntetvalTime.Add(new KeyValuePair<string, string>("1", "1小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("2", "2小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("3", "3小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("4", "4小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("5", "5小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("6", "6小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("7", "7小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("8", "8小时"));
            lstIntetvalTime.Add(new KeyValuePair<string, string>("9", "9小时"));
            // Runs after the lists above are built, as the last step of construction.
            InitSources();
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCOperation_Load(object sender, EventArgs e)
        {
            // Loading happens on the Load event rather than in the constructor, so the controls
            // are filled from the parameters as they are when the panel is first shown.
            LoadData();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Every value is read from this single shared SystemParas instance, which the change
            // handlers also compare against before saving.
            SystemParas setbll = SystemParas.Instance;
            //开机自动运行
            chbAutoRunSystem.Checked = setbll.Operation_AutoRunSystem.ToBool();
            //自动校验时间
            chbAutoCheckTime.Checked = setbll.Operation_AutoCheckTime.ToBool();
            //处理销售数据
            cboAutoClearDataTime.SelectedValue = string.IsNullOrEmpty(setbll.Operation_AutoClearDataTime) ? "0" : setbll.Operation_AutoClearDataTime;
            // Boolean settings are stored as text and turned into check states with ToBool.
            chbStandbyMoney.Checked = setbll.Operation_StandbyMoney.ToBool();
            chbUsePrinter.Checked = setbll.Operation_UsePrinter.ToBool();
            chbAutoDownScale.Checked = setbll.Operation_AutoDownScale.ToBool();
            chbAutoDownNullGoods.Checked = setbll.Operation_AutoDownNullGoods.ToBool();
            // This option only applies when automatic scale download is on, so its enabled state
            // follows that checkbox.
            chbAutoDownNullGoods.Enabled = chbAutoDownScale.Checked;
            chbPlayOrderAudio.Checked = setbll.Operation_PlayOrderAudio.ToBool();
            chbPrintPayOne.Checked = setbll.Operation_PrintPayOne.ToBool();
            chbPayedClose.Checked = setbll.Operation_PayedClose.ToBool();
            cboPayedCloseTime.SelectedValue = setbll.Operation_PayedCloseTime;
            // The close-time choice is usable only while closing after payment is switched on.
            cboPayedCloseTime.Enabled = chbPayedClose.Checked;
            chbShiftClearHang.Checked = setbll.Operation_ShiftClearHang.ToBool();
            chbShiftToLogin.Checked = setbll.Operation_ShiftToLogin.ToBool();
            chbAutoAcceptWOrder.Checked = setbll.Operation_AutoAcceptWOrder.ToBool();
            // The car type is held as "1" or "2". Any other stored value leaves both radio buttons
            // unchecked.
            rdoCarType1.Checked = setbll.Operation_CarType == "1";
            rdoCarType2.Checked = setbll.Operation_CarType == "2";
            chbHandAutoSelect.Checked = setbll.HandAutoSelect.ToBool();
            cboHandAutoSelectTime.SelectedValue = setbll.HandAutoSelectTime;
            cboCheckPayTime.SelectedValue = setbll.CheckPayTime;
        }

        #endregion

        #region 执行设置
        /// <summary>
        /// 执行设置
        /// </summary>
        /// <param name="lst">参数设置</param>
        /// <param name="blnReload">是否重新加载数据</param>
        private void SavePara(Dictionary<string, string> lst, bool blnReload = false)
        {
            // Hands the parameter write to ControlHelper.ThreadRunExt, passing this control. The
            // blnReload argument is not read here.
            ControlHelper.ThreadRunExt(this, () =>
            {
                Helpers.Common.UpdateParameters(lst);
            });
        }
        #endregion

        #region “开机自动运行”复选框选择事件
        /// <summary>
        /// “开机自动运行”复选框选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbAutoRunSystem_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> lst = new Dictionary<string, string>();
            // Checked.ToString() yields "True" or "False", and that text is what gets stored and
            // compared.
            lst[nameof(SystemParas.Operation_AutoRunSystem)] = chbAutoRunSystem.Checked.ToString();
            // If the stored text already equals the new one, for example when LoadData sets the
            // box to its saved state, nothing is saved and the registry is left alone.
            if (SystemParas.Instance.Operation_AutoRunSystem == lst[nameof(SystemParas.Operation_AutoRunSystem)])
            {
                return;
            }
            // The parameter is saved before the registry is touched. A registry failure below
            // therefore leaves the saved setting as the user chose it.
            SavePara(lst);

            try
            {
                if (chbAutoRunSystem.Checked)
                {
                    // If the running executable's path no longer exists, the method returns
                    // without creating a Run entry, although the parameter was already saved.
                    string path = Application.ExecutablePath;
                    if (!File.Exists(path))
                    {
                        return;
                    }
                    RegistryKey rk = Registry.CurrentUser;
                    RegistryKey rk2 = rk.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    // The entry is only written when no value of that name exists. An existing
                    // entry pointing at another path is kept unchanged.
                    if (rk2.GetValue("HZCXPOS") == null)
                    {
                        rk2.SetValue("HZCXPOS", path);
                        rk.Close();
                    }
                }
                else
                {
                    RegistryKey rk = Registry.CurrentUser;
                    // The key is opened writable so the value can be deleted. When the key does
                    // not exist, rk2 is null and nothing is done.
                    RegistryKey rk2 = rk.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (rk2 != null)
                    {
                        try
                        {
                            // The empty catch swallows the exception that is raised when the value
                            // is absent, so unchecking works even if no Run entry was ever
                            // created.
                            rk2.DeleteValue("HZCXPOS");
                        }
                        catch
                        {
                        }
                        rk.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure in the registry steps is logged with this type's name and
                // shown to the user in an error tip owned by the parent form.
                LogFactory.DBLoger.Write("开机自启动失败", ex, GetType().FullName);
                FrmTips.ShowTipsError(FindForm(), "开机自启动失败：" + ex.Message);
            }
        }
        #endregion

        #region “自动校正时间”复选框选择事件
        /// <summary>
        /// “自动校正时间”复选框选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbAutoCheckTime_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> lst = new Dictionary<string, string>();
            // The same compare-then-save pattern is used here, with no side effect beyond storing
            // the parameter.
            lst[nameof(SystemParas.Operation_AutoCheckTime)] = chbAutoCheckTime.Checked.ToString();
            if (SystemParas.Instance.Operation_AutoCheckTime != lst[nameof(SystemParas.Operation_AutoCheckTime)])
            {
                SavePara(lst);
            }
        }
        #endregion

        #region “自动清理数据时间”下拉框选择事件
        /// <summary>
        /// “自动清理数据时间”下拉框选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAutoClearDataTime_SelectedChangedEvent(object sender, EventArgs e)
        {
            Dictionary<string, string> lst = new Dictionary<string, string>();
            // SelectedValue is one of the month keys "1" to "6" from the constructor, cast to
            // string and saved only when it differs from the stored value.
            lst[nameof(SystemParas.Operation_AutoClearDataTime)] = (string)cboAutoClearDataTime.SelectedValue;
            if (SystemParas.Instance.Operation_AutoClearDataTime != lst[nameof(SystemParas.Operation_AutoClearDataTime)])
            {
                SavePara(lst);
            }
        }
        #endregion
    }
}
