/*
 * Event handlers for a peripheral settings panel covering the cash box, the weighing barcode type,
 * electronic scales and the customer display. Each setting change builds a dictionary keyed by the
 * name of a SystemParas member and hands it to SavePara with a null second argument. The scale
 * buttons read the WELVOLIN_WeightScale bound to the current row of dataGridView2 and open an
 * edit, download or hotkey dialog. After that dialog they write a database log entry under the
 * logged-in user's name, and the add, edit and delete buttons then refresh the grid with
 * LoadWeight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WELVOLIN.Models;
using WELVOLIN.Bll;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Common;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCPeripheral : System.Windows.Forms.UserControl
    {
        #region 打印机
        /// <summary>
        /// Although this runs on every text change, it saves the combo's SelectedValue, not the
        /// typed text.
        /// </summary>
        private void cboBoxBaud_TextChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> para = new Dictionary<string, string>();
            para[nameof(WELVOLIN.Common.Sys.SystemParas.Print_CashBoxBaudRate)] = cboBoxBaud.SelectedValue;
            SavePara(para, null); 
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Only a default file name is preset here; the dialog is not limited to any folder or
            // file type.
            dlg.FileName = "PrintTemplate/TicketTemp";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // Only the bare file name is kept, in both the text box and the saved parameter; for
            // example, picking ".../TicketTemp.xml" stores "TicketTemp".
            txtFileCash.Text = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
            Dictionary<string, string> para = new Dictionary<string, string>();
            para[nameof(WELVOLIN.Common.Sys.SystemParas.Print_CashBoxProcessFile)] = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
            SavePara(para, null); 
        }

        private void btnTestCash_BtnClick(object sender, EventArgs e)
        {
            // Opens the drawer directly, without saving anything first, so it tests whatever
            // settings are already in effect.
            WELVOLIN.Common.Printer.CashBox.OpenCashBox();
        }
        #endregion

        #region 称重司码

        private void rdoBalanceCode_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> para = new Dictionary<string, string>();
            // The first checked radio in this order decides the code string; if none is checked,
            // the dictionary stays empty and SavePara still receives it.
            if (rdoBalanceCodeDAU.Checked)
                para[nameof(WELVOLIN.Common.Sys.SystemParas.BalanceCodeType)] = "DAU";
            else if (rdoBalanceCodeYB.Checked)
                para[nameof(WELVOLIN.Common.Sys.SystemParas.BalanceCodeType)] = "YB";
            else if (rdoBalanceCodeMETTLER.Checked)
                para[nameof(WELVOLIN.Common.Sys.SystemParas.BalanceCodeType)] = "METTLER";
            else if (rdoBalanceCodeMETTLER2.Checked)
                para[nameof(WELVOLIN.Common.Sys.SystemParas.BalanceCodeType)] = "METTLER2";
            else if (rdoBalanceCodeDAU2.Checked)
                para[nameof(WELVOLIN.Common.Sys.SystemParas.BalanceCodeType)] = "DAU2";
            else if (rdoBalanceCodeAoy.Checked)
                para[nameof(WELVOLIN.Common.Sys.SystemParas.BalanceCodeType)] = "AOY";
            SavePara(para, null);
        }
        #endregion

        #region 电子秤
        private void btnAddWeight_BtnClick(object sender, EventArgs e)
        {
            // A null model makes the edit dialog create a new scale rather than edit one.
            FrmWeightEdit frm = new FrmWeightEdit(null);
            // Logging and reloading happen only when the dialog returns OK, so a cancelled edit
            // leaves the grid untouched.
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            LogFactory.DBLoger.Write("电子秤-新增电子秤", "电子秤", WELVOLIN.POS.Helpers.Common.LoginUser?.UseName);
            LoadWeight();
        }

        private void btnModelWeight_BtnClick(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow == null)
            {
                FrmTips.ShowTipsInfo(FindForm(), "请选择电子秤！");
                return;
            }
            // The cast relies on the grid being bound to WELVOLIN_WeightScale items; the selected
            // row's object is passed to the dialog as is.
            WELVOLIN_WeightScale _model = (WELVOLIN_WeightScale)dataGridView2.CurrentRow.DataBoundItem;
            FrmWeightEdit frm = new FrmWeightEdit(_model);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            LogFactory.DBLoger.Write("电子秤-编辑电子秤", "电子秤", WELVOLIN.POS.Helpers.Common.LoginUser?.UseName);
            LoadWeight();
        }

        private void btnDeleteWeight_BtnClick(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow == null)
            {
                FrmTips.ShowTipsInfo(FindForm(), "请选择电子秤！");
                return;
            }
            WELVOLIN_WeightScale _model = (WELVOLIN_WeightScale)dataGridView2.CurrentRow.DataBoundItem;
            // The delete runs only after the user confirms the prompt, which shows the scale's
            // name; the log entry and grid reload follow the delete.
            if (FrmDialog.ShowDialog(this, "确认要删除电子秤【" + _model.WeightScaleName + "】吗？") != System.Windows.Forms.DialogResult.OK) return;
            dbWeight.Delete(_model);
            LogFactory.DBLoger.Write("电子秤-删除电子秤", "电子秤", WELVOLIN.POS.Helpers.Common.LoginUser?.UseName);
            LoadWeight();
        }

        private void btnDownloadWeight_BtnClick(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow == null)
            {
                FrmTips.ShowTipsInfo(FindForm(), "请选择电子秤！");
                return;
            }
            WELVOLIN_WeightScale scale = (WELVOLIN_WeightScale)dataGridView2.CurrentRow.DataBoundItem;
            FrmDownWeightScale frm = new FrmDownWeightScale(scale);
            // The result of the download dialog is ignored, so the log entry is written even if
            // the user closes it without sending anything.
            frm.ShowDialog(this);
            LogFactory.DBLoger.Write("电子秤-下发商品", "电子秤", WELVOLIN.POS.Helpers.Common.LoginUser?.UseName);
        }
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Only the column at index 4 is converted; its stored value, as a member name or a
                // number, is parsed into BarCodeWeightScaleBrand and shown as the member name, so
                // a stored "1" shows the name of the member whose value is 1.
                if (e.ColumnIndex != 4) return;
                // A null cell value or an unknown brand throws here; the catch logs it and the
                // cell keeps its raw value.
                e.Value = Enum.Parse(typeof(WELVOLIN.Common.WeightScale.BarCodeWeightScaleBrand), e.Value.ToString()).ToString();
            }
            catch (Exception ex)
            { LogFactory.FileLoger.WriteError("波特", ex); }
        }
        private void btnSetHotKey_BtnClick(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow == null)
            {
                FrmTips.ShowTipsInfo(FindForm(), "请选择电子秤！");
                return;
            }
            WELVOLIN_WeightScale scale = (WELVOLIN_WeightScale)dataGridView2.CurrentRow.DataBoundItem;
            // HotKeyCount is held as text, so a non-integer value stops the action before the
            // hotkey dialog opens.
            if (!int.TryParse(scale.HotKeyCount, out int hotKeyCount))
            {
                FrmTips.ShowTipsError(FindForm(), "热键数量必须是整数！");
                return;
            }
            FrmWeightHotkey frm = new FrmWeightHotkey(scale);
            frm.ShowDialog(this);
            // The log entry is written however the hotkey dialog was closed.
            LogFactory.DBLoger.Write("电子秤-设置热键", "电子秤", WELVOLIN.POS.Helpers.Common.LoginUser?.UseName);
        }
        private void btnTestDisplay_BtnClick(object sender, EventArgs e)
        {
            // Defaults to Price, so when no type radio is checked the test still runs.
            WELVOLIN.Common.CustomerDispiay.CustomerDispiayType type = WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.Price;
            // The first checked radio in this order decides the mode, overriding the Price
            // default.
            if (display_rdoType1.Checked)
            { type = WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.Price; }
            else if (display_rdoType2.Checked)
            { type = WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.Total; }
            else if (display_rdoType3.Checked)
            { type = WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.Recive; }
            else if (display_rdoType4.Checked)
            { type = WELVOLIN.Common.CustomerDispiay.CustomerDispiayType.Change; }
            // Sends the line-one text, converted with ToInt, to the display in the chosen mode as
            // a test.
            WELVOLIN.POS.Helpers.Common.ShowCustomerDisplay(type, display_txtLine1.Text.ToInt(), true);
        }

        #endregion

        #region 客显
        private void display_cboCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> para = new Dictionary<string, string>();
            // Saves the port name, which the customer display opens.
            para[nameof(WELVOLIN.Common.Sys.SystemParas.CustomerDisplayCom)] = display_cboCom.SelectedValue;
            SavePara(para, null);
        }
        private void display_cboRate_TextChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> para = new Dictionary<string, string>();
            para[nameof(WELVOLIN.Common.Sys.SystemParas.CustomerDisplayBaudRate)] = display_cboRate.SelectedValue;
            SavePara(para, null);
        }
        private void display_chbType_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> para = new Dictionary<string, string>();
            string str = "";
            // Builds four 0/1 flags separated by commas from the check boxes; for example, with
            // the first and third boxes checked it saves "1,0,1,0".
            object[] strArray = new object[]{Convert.ToInt32(display_chbType1.Checked), ",",
                Convert.ToInt32(display_chbType2.Checked), ",", Convert.ToInt32(display_chbType.Checked), ",",
                Convert.ToInt32(display_chbType4.Checked)};
            str = string.Concat(strArray);
            para[nameof(WELVOLIN.Common.Sys.SystemParas.CustomerDisplayShowType)] = str;
            SavePara(para, null);
        }
        private void display_rdoType_CheckedChanged(object sender, EventArgs e)
        {
            WELVOLIN.Controls.Controls.UCRadioButton rbn = sender as WELVOLIN.Controls.Controls.UCRadioButton;
            // Only the radio that became checked acts, because CheckedChanged also fires on the
            // one being unchecked.
            if (rbn.Checked)
            {
                Random rand = new Random();
                // Fills in a random sample amount for the display test: Next(10000, 99999) yields
                // 10000 to 99998, which divided by 100 gives 100.00 to 999.98, shown with one
                // decimal; for example, 12346 gives 123.46 and then "123.5".
                display_txtLine1.Text=(rand.Next(10000, 99999)/100.00M).ToString("0.0");
            }
        }
        #endregion

        private void btnDownloadWeightAll_BtnClick(object sender, EventArgs e)
        {
            GoodsBll bll = new GoodsBll();
            // Fetches the goods whose IsDelete is 0, with no other filter, to push to the scales
            // in one batch.
            var result = bll.Search("IsDelete=0", null, null);
            // A failed search returns without any message to the user, and nothing is sent.
            if (result.ResultCode != ResultCode.Successful) return;
            FrmDownWeightScale.AutoDownToScale(result.Result, FindForm());
        }
    }
}
