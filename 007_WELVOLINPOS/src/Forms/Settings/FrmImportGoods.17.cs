/*
 * Loads goods rows from an Excel file the user picks into the grid, then passes them to
 * BllPosInDB.tb_GoodsInfo.ImportGoods once the column mapping passes its checks. btnSelect_Click
 * sets dataGridView1.DataSource to a DataTable, and btnExport_Click needs that table, so a file
 * must be selected before importing. The mapping comes from ucCode, ucName, ucPrice and the combo
 * boxes inside txtbin. strTableName and blnReplace are shared with the import call. Outcomes are
 * reported through FrmTips warnings.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.Utils;
using WELVOLIN.Utils.Excel;
using WELVOLIN.POS.Forms.OtherSale;
using WELVOLIN.POS.PubClass;
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1 {

        /// <summary>
        /// 导入excel
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string strFile = string.Empty;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strFile = this.openFileDialog1.FileName;
                // The read and the grid assignment run inside ThreadInvokerControl. A failed read
                // is caught, so its only effect is the warning below and the grid keeps its
                // previous data.
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    bool blnSuccess = false;
                    try
                    {
                        // The file path and strTableName choose what is read. The result replaces
                        // the grid's data source only if no exception was raised.
                        var dt = NPOIExcel.ImportExceltoDt(strFile, this.strTableName, -1, 50);
                        blnSuccess = true;
                        ControlHelper.ThreadInvokerControl(this, () => { this.dataGridView1.DataSource = dt; });
                    }
                    catch (Exception)
                    {
                        blnSuccess = false;
                    }
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        if (!blnSuccess)
                        {
                            FrmTips.ShowTipsWarning(this, "读取文件失败");
                        }
                    });
                });
            }
        }

        private void btnExport_Click(object sender, EventArgs e) {
            // Stops an import before btnSelect_Click has loaded a file.
            if (this.dataGridView1.DataSource == null) {
                FrmTips.ShowTipsWarning(this, "未选择要导入的文件");
                return;
            }
            // The cast relies on btnSelect_Click having bound a DataTable.
            DataTable dt = (DataTable)this.dataGridView1.DataSource;
            if (dt.Rows.Count == 0) {
                FrmTips.ShowTipsWarning(this, "表格数据为空");
                return;
            }
            // Pads the grid to at least 12 columns with blank-header columns named from the
            // current count. For example, a sheet with 9 columns gets newCol9, newCol10 and
            // newCol11.
            while (dataGridView1.Columns.Count < 12) {
                dataGridView1.Columns.Add("newCol" + dataGridView1.Columns.Count.ToString(), "");
            }
            #region 校验导入的数据
            string strCodeCom = string.Empty;
            string strNameCom = string.Empty;
            string strPriceCom = string.Empty;
            int intWidth = 0;
            // Sums the widths of txtbin's child controls. If they do not fit within txtbin's own
            // width, the mapping is rejected before any other check.
            this.txtbin.Controls.ForeachAllChildrenControl((p) => { intWidth += p.Width; });
            if (intWidth > this.txtbin.Width) {
                FrmTips.ShowTipsWarning(this, "匹配项目超出范围");
                return;
            }
            // Each selection stays an empty string when nothing is picked, and ImportGoods
            // receives that empty value.
            if (this.ucCode.SelectedValue != null) {
                strCodeCom = this.ucCode.SelectedValue.ToString();
            }
            if (this.ucName.SelectedValue != null) {
                strNameCom = this.ucName.SelectedValue.ToString();
            }
            if (this.ucPrice.SelectedValue != null) {
                strPriceCom = this.ucPrice.SelectedValue.ToString();
            }
            //有重复的列不导入
            if (this.txtbin.Controls.VerifyRepeat((p) => {
                return ((string)((UCComboBox)p).SelectedValue == (string)this.ucCode.SelectedValue);
            })) { return; }
            if (this.txtbin.Controls.VerifyRepeat((p) => {
                return ((string)((UCComboBox)p).SelectedValue == (string)this.ucName.SelectedValue);
            })) { return; }
            if (this.txtbin.Controls.VerifyRepeat((p) => {
                return ((string)((UCComboBox)p).SelectedValue == (string)this.ucPrice.SelectedValue);
            })) { return; }
            #endregion
            ControlHelper.ThreadInvokerControl (this, () => {
                try {
                    string strIP = ConfigurationManager.AppSettings[BssPubInfo.SAAS_IP];
                    string strCheckType = ConfigurationManager.AppSettings["strCheckType"];
                    string strUserName = ConfigurationManager.AppSettings["strUserName"];
                    string strPassword = ConfigurationManager.AppSettings["strPassword"];
                    string strDb = ConfigurationManager.AppSettings["strDb"];
                    // txtbin converts the grid table using strTableName parsed as an integer. The
                    // result is passed with the three key columns and blnReplace.
                    ReturnValue result = BllPosInDB.tb_GoodsInfo.ImportGoods(
                        txtbin.ConvertToGridview(dt, strTableName.ConvertToInt32()),
                        strTableName,
                        strCodeCom,
                        strNameCom,
                        strPriceCom,
                        blnReplace);
                    // The grid is cleared after the call whether it succeeded or not, so a retry
                    // needs the file to be selected again.
                    ControlHelper.ThreadInvokerControl(this.dataGridView1, () => {
                        this.dataGridView1.DataSource = null;
                    });

                    ControlHelper.ThreadInvokerControl(this, () => {
                        if (result.Success) {
                            FrmTips.ShowTipsWarning(this, GetLangByKey(LangConst.COMMON_6));
                        } else {
                            FrmTips.ShowTipsWarning(this, result.Msg);
                        }
                    });
                } catch (Exception ex) {
                    // An exception from the import leaves the grid data in place and shows only
                    // the generic COMMON_9 text. The exception details are not shown.
                    ControlHelper.ThreadInvokerControl(this, () => {
                        FrmTips.ShowTipsWarning(this, GetLangByKey(LangConst.COMMON_9));
                    });
                }
            });
        }
    }
}
