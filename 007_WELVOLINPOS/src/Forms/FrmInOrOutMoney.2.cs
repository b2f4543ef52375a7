/*
 * Records cash taken into or paid out of the till, lists the entries for a date range with summary
 * totals, and prints one entry or the whole list. The in and out handlers validate the reason and
 * amount, then fill a WELVOLIN_InOrOutMoney record and hand it to AddOrUpdate. A positive base.id
 * makes them load and overwrite that stored record instead of creating one. Query fills dgvList
 * and its SummaryText for the half-open day range taken from dtpStart and dtpEnd; QueryReset
 * decides whether it reports its outcome. HotActionContext maps function keys onto these same
 * handlers.
 */
namespace WELVOLIN.POS.Forms
{
    using WELVOLIN.Bll;
    using WELVOLIN.Common;
    using WELVOLIN.Common.Exceptions;
    using WELVOLIN.Controls;
    using WELVOLIN.Controls.Controls;
    using WELVOLIN.Controls.Forms;
    using WELVOLIN.Controls.Helpers;
    using WELVOLIN.Controls.Models;
    using WELVOLIN.Dal;
    using WELVOLIN.Models;
    using WELVOLIN.POS.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmInOrOutMoney : FrmWithTitle
    {
        private void btnIn_BtnClick(object sender, EventArgs e)
        {
            // Validation and saving go ahead only when ActiveFormControl returns false for the
            // reason, bank account, amount and remark controls.
            if (!this.ActiveFormControl(true, this.txtOutReason, this.cbxBankAccount, this.txtInput, this.txtRemark))
            {
                decimal inputMoney;
                if (string.IsNullOrWhiteSpace(this.txtOutReason.Text))
                {
                    this.ShowWarnMessage("请填写收取原因！");
                    this.txtOutReason.Focus();
                }
                else if (!decimal.TryParse(this.txtInput.Text, out inputMoney) || inputMoney <= 0M)
                {
                    this.ShowWarnMessage("收取金额必须大于0！");
                    this.txtInput.Focus();
                }
                else
                {
                    WELVOLIN_InOrOutMoney entity = new WELVOLIN_InOrOutMoney();
                    ResultInfo info = new ResultInfo();
                    info.success = true;
                    // With a positive id the stored record is loaded and its fields overwritten.
                    // If the load fails the method returns without saving or closing the form.
                    if (base.id > 0)
                    {
                        info = new InOrOutMoneyBll().GetEntity(base.id);
                        if (!info.success)
                        {
                            return;
                        }
                        entity = (WELVOLIN_InOrOutMoney) info.result;
                    }
                    entity.DatabaseID = Config.Model.ConnectToDBName;
                    entity.RecType = Config.User.RecType;
                    entity.CorpId = Config.User.CorpId;
                    entity.OrgId = Config.User.OrgId;
                    entity.StoreId = Config.User.StoreId;
                    entity.POSID = Config.Model.POSId;
                    entity.PosSerno = Config.Model.POSName;
                    // The time is set to now even when an existing record is being edited, so
                    // editing moves the entry to the current moment.
                    entity.InOrOutTime = DateTime.Now;
                    entity.UserGuid = Config.User.UserGuid;
                    // Takings are stored as the positive amount as entered; btnOut_BtnClick stores
                    // the same kind of record with the sign flipped.
                    entity.InOrOutMoney = new decimal?(inputMoney);
                    entity.OnLine = Config.Model.IsAllowUploadOnline;
                    entity.Status = true;
                    entity.InOrOutType = new int?((int) this.InOrOutType);
                    entity.InOrOutDesc = this.txtOutReason.Text;
                    // A bank account combo with no data gives card id 0.
                    entity.InOrOutBankCardId = this.cbxBankAccount.IsHaveData() ? this.cbxBankAccount.SelectedValue.ToInt() : 0;
                    entity.InOrOutRemark = this.txtRemark.Text;
                    if (entity.id > 0)
                    {
                        info = this.BLL.AddOrUpdate(entity);
                    }
                    else
                    {
                        info = this.BLL.AddOrUpdate(entity);
                    }
                    if (info.success)
                    {
                        // Only a successful save raises the local data change and closes the form;
                        // on failure the form stays open with the entered values.
                        this.InvokeLocalDataChange(false);
                        base.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors btnIn_BtnClick step for step but records a payout. The differences are the
        /// warning texts and the sign of the stored amount.
        /// </summary>
        private void btnOut_BtnClick(object sender, EventArgs e)
        {
            if (!this.ActiveFormControl(true, this.txtOutReason, this.cbxBankAccount, this.txtInput, this.txtRemark))
            {
                decimal inputMoney;
                if (string.IsNullOrWhiteSpace(this.txtOutReason.Text))
                {
                    this.ShowWarnMessage("请填写支出原因！");
                    this.txtOutReason.Focus();
                }
                else if (!decimal.TryParse(this.txtInput.Text, out inputMoney) || inputMoney <= 0M)
                {
                    this.ShowWarnMessage("支出金额必须大于0！");
                    this.txtInput.Focus();
                }
                else
                {
                    WELVOLIN_InOrOutMoney entity = new WELVOLIN_InOrOutMoney();
                    ResultInfo info = new ResultInfo();
                    info.success = true;
                    if (base.id > 0)
                    {
                        info = new InOrOutMoneyBll().GetEntity(base.id);
                        if (!info.success)
                        {
                            return;
                        }
                        entity = (WELVOLIN_InOrOutMoney) info.result;
                    }
                    entity.DatabaseID = Config.Model.ConnectToDBName;
                    entity.RecType = Config.User.RecType;
                    entity.CorpId = Config.User.CorpId;
                    entity.OrgId = Config.User.OrgId;
                    entity.StoreId = Config.User.StoreId;
                    entity.POSID = Config.Model.POSId;
                    entity.PosSerno = Config.Model.POSName;
                    entity.InOrOutTime = DateTime.Now;
                    entity.UserGuid = Config.User.UserGuid;
                    // Payouts are stored negative, so an entered 50 is saved as -50. The summary
                    // query in Query tells takings from payouts by this sign alone.
                    entity.InOrOutMoney = new decimal?(inputMoney * -1M);
                    entity.OnLine = Config.Model.IsAllowUploadOnline;
                    entity.Status = true;
                    entity.InOrOutType = new int?((int) this.InOrOutType);
                    entity.InOrOutDesc = this.txtOutReason.Text;
                    entity.InOrOutBankCardId = this.cbxBankAccount.IsHaveData() ? this.cbxBankAccount.SelectedValue.ToInt() : 0;
                    entity.InOrOutRemark = this.txtRemark.Text;
                    if (entity.id > 0)
                    {
                        info = this.BLL.AddOrUpdate(entity);
                    }
                    else
                    {
                        info = this.BLL.AddOrUpdate(entity);
                    }
                    if (info.success)
                    {
                        this.InvokeLocalDataChange(false);
                        base.Close();
                    }
                }
            }
        }

        private void btnOut_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints nothing unless a row is current; Query clears the current cell after binding, so
        /// the user must pick a row first.
        /// </summary>
        private void btnPrint_BtnClick(object sender, EventArgs e)
        {
            if (this.dgvList.CurrentRow != null)
            {
                // The current row's bound item is a DataRowView, because the grid is bound to the
                // DataTable returned by Query().
                int inOrMoneyId = Convert.ToInt32(((DataRowView) this.dgvList.CurrentRow.DataBoundItem).Row["id"]);
                this.InvokePrint(inOrMoneyId);
            }
        }

        private void btnPrintList_BtnClick(object sender, EventArgs e)
        {
            Config.UpdatePrintTitle();
            // The end date gets one day added, so the list covers every time on the end day. Start
            // and end both on today give the range today to tomorrow.
            DataTable inOutMoneyList = new InOrOutMoneyDao().GetInOutMoneyList(this.dtpStart.Value.ToDateString(), this.dtpEnd.Value.AddDays(1.0).ToDateString());
            DataSet inData = new DataSet();
            // A DataTable can belong to only one DataSet, so a copy of the fetched table is what
            // gets added to the print DataSet.
            inData.Tables.Add(inOutMoneyList.Copy());
            VipPrint.Open(this, 1, inData, null);
        }

        private void btnQuery_BtnClick(object sender, EventArgs e)
        {
            this.Query();
        }

        private void btnReset_BtnClick(object sender, EventArgs e)
        {
            // Both pickers go to today's date, so the follow-up query covers only today.
            this.dtpStart.Value = DateTime.Now.Date;
            this.dtpEnd.Value = DateTime.Now.Date;
            // Setting QueryReset makes Query show a message for its outcome, whether empty, failed
            // or updated.
            this.QueryReset = true;
            this.Query();
        }

        private void cbxCollectPay_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void cbxISCountAllMoney_BtnClick(object sender, EventArgs e)
        {
            this.IsCountAllMoney = !this.IsCountAllMoney;
        }

        private void FrmInOrOutMoney_Load(object sender, EventArgs e)
        {
            // The list is loaded before focus moves, so the grid is filled when the user starts
            // typing an amount.
            this.Query();
            this.txtInput.Focus();
        }

        /// <summary>
        /// Loads entries from the start date up to but not including the day after the end date. An
        /// empty table still gets bound, and its summary gets fixed zero text. A null result leaves
        /// the grid and summary as they were. Otherwise the grid is bound and a second, aggregate
        /// query over the same range builds the summary.
        /// </summary>
        private void Query()
        {
            DataTable dataSource = new InOrOutMoneyDao().GetInOutMoneyList(this.dtpStart.Value.ToDateString(), this.dtpEnd.Value.AddDays(1.0).ToDateString());
            if ((dataSource != null) && (dataSource.Rows.Count == 0))
            {
                if (this.QueryReset)
                {
                    this.ShowInfoMessage("当前查询日期没有数据！");
                }
                this.dgvList.DataSource = dataSource;
                // The summary is fixed text here because there are no rows to total.
                this.dgvList.SummaryText = "189:(含券)应收:0,实际:0 - 自主:0，实际:0";
            }
            else if (dataSource == null)
            {
                if (this.QueryReset)
                {
                    this.ShowInfoMessage("查询失败，请重试！");
                }
            }
            else
            {
                if (this.QueryReset)
                {
                    this.ShowInfoMessage("查询成功，数据已更新！");
                }
                this.dgvList.DataSource = dataSource;
                // Clearing both the selection and the current cell leaves CurrentRow null, which
                // keeps btnPrint_BtnClick from printing a row the user did not choose.
                this.dgvList.ClearSelection();
                this.dgvList.CurrentCell = null;
                // YS_IN totals the positive amounts (takings) and YS_OUT the negative ones
                // (payouts). Rows of +100, -30 and +20 give cnt 3, YS_IN 120 and YS_OUT -30. XS_IN
                // adds the amounts that are not positive, and xs_out those that are not negative.
                string str2 = @"select COUNT(id) as cnt, SUM(CASE WHEN InOrOutMoney > 0 THEN InOrOutMoney ELSE 0 END) AS YS_IN, SUM(CASE WHEN InOrOutMoney < 0 THEN InOrOutMoney ELSE 0 END) AS YS_OUT,
                            SUM(CASE WHEN InOrOutMoney > 0 THEN 0 ELSE InOrOutMoney END) AS XS_IN ,Sum(CASE WHEN InOrOutMoney < 0 THEN 0 ELSE InOrOutMoney END) AS xs_out, SUM(null) as ScanMoney, SUM([CashOriginVoucherMoney]) from WELVOLIN_InOrOutMoney where InOrOutTime >= @startTime and InOrOutTime < @endTime";
                // The bounds are the same day-based, half-open range passed to GetInOutMoneyList,
                // so the totals cover the rows shown in the grid.
                SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@startTime", this.dtpStart.Value.ToDateString()),
                    new SqlParameter("@endTime", this.dtpEnd.Value.AddDays(1.0).ToDateString())
                };
                IDataReader reader = new SqlHelper().ExecuteReader(System.Data.CommandType.Text, str2, parameters);
                try
                {
                    // An aggregate query with no GROUP BY returns exactly one row, so the summary
                    // text is set once.
                    while (reader.Read())
                    {
                        object obj2 = reader["cnt"];
                        object obj3 = reader["YS_IN"];
                        object obj4 = reader["YS_OUT"];
                        object obj5 = reader["XS_IN"];
                        object obj6 = reader["XS_OUT"];
                        object[] args = new object[] { obj2, obj3, obj4, obj5, obj6 };
                        this.dgvList.SummaryText = string.Format("共 {0} 条数据，实收:{1}, 实支:{2}, 自主收:{3}, 自主支:{4}", args);
                    }
                }
                finally
                {
                    // Closing in finally releases the reader even if reading a column or
                    // formatting the text throws.
                    reader.Close();
                }
            }
        }

        private void txtInput_ClickIconRight(object sender, EventArgs e)
        {
            // Clears the amount box from its right-hand icon, then calls ActiveFormControl with
            // only that box.
            this.txtInput.Text = string.Empty;
            this.ActiveFormControl(true, new Control[] { this.txtInput });
        }

        /// <summary>
        /// Carries one hotkey name and the form it acts on. Execute turns the key into a focus
        /// change, a button action or the hotkey help display.
        /// </summary>
        private sealed class HotActionContext
        {
            public string strHotAction;
            public FrmInOrOutMoney form;

            public void Execute()
            {
                string action = this.strHotAction;
                // A null key name does nothing.
                if (action == null)
                {
                    return;
                }
                switch (action)
                {
                    case "F2":
                        // The composite control becomes active first and then its inner text box,
                        // so the caret lands in the editable field.
                        this.form.ActiveControl = this.form.txtInput;
                        this.form.ActiveControl = this.form.txtInput.txtInput;
                        break;

                    case "F5":
                        this.form.ActiveControl = this.form.txtOutReason;
                        this.form.ActiveControl = this.form.txtOutReason.txtInput;
                        break;

                    case "F3":
                        // The button handlers do not use their sender or event arguments, so null
                        // is passed for both.
                        this.form.btnIn_BtnClick(null, null);
                        break;

                    case "F1":
                        this.form.btnOut_BtnClick(null, null);
                        break;

                    case "F7":
                        this.form.btnPrintList_BtnClick(null, null);
                        break;

                    case "F12":
                    {
                        // Each tip is anchored to the on-screen rectangle of the control its key
                        // acts on. The two input boxes get their tip moved 100 pixels to the left.
                        List<HotKeyTipsEntity> list = new List<HotKeyTipsEntity>();
                        list.Add(new HotKeyTipsEntity {
                            Keys = new List<string> { "F2" },
                            TipLocation = AnchorTipsLocation.BottomRight,
                            Rect = this.form.txtInput.RectangleToScreen(this.form.txtInput.ClientRectangle),
                            Offset = new Point(-100, 0)
                        });
                        list.Add(new HotKeyTipsEntity {
                            Keys = new List<string> { "F5" },
                            TipLocation = AnchorTipsLocation.BottomRight,
                            Rect = this.form.txtOutReason.RectangleToScreen(this.form.txtOutReason.ClientRectangle),
                            Offset = new Point(-100, 0)
                        });
                        list.Add(new HotKeyTipsEntity {
                            Keys = new List<string> { "F3" },
                            TipLocation = AnchorTipsLocation.TopRight,
                            Rect = this.form.btnIn.RectangleToScreen(this.form.btnIn.ClientRectangle)
                        });
                        list.Add(new HotKeyTipsEntity {
                            Keys = new List<string> { "F1" },
                            TipLocation = AnchorTipsLocation.TopRight,
                            Rect = this.form.btnOut.RectangleToScreen(this.form.btnOut.ClientRectangle)
                        });
                        list.Add(new HotKeyTipsEntity {
                            Keys = new List<string> { "F7" },
                            TipLocation = AnchorTipsLocation.TopRight,
                            Rect = this.form.btnPrintList.RectangleToScreen(this.form.btnPrintList.ClientRectangle)
                        });
                        WELVOLIN.POS.Helpers.Common.ShowHotkeyHelper(list, "收取支出快捷键");
                        Rectangle rectangle = this.form.dgvList.RectangleToScreen(this.form.dgvList.ClientRectangle);
                        // A second tip over the grid lists the same keys in text. It is shown for
                        // 5000 in whatever unit ShowTips uses.
                        FrmAnchorTips.ShowTips(rectangle, "F1 输入金额【支出】\r\nF3 输入金额【收入】\r\nF5 支出原因\r\nF7 打印列表", AnchorTipsLocation.TopRight, null, null, 10, 5000, null);
                        break;
                    }
                }
            }
        }

        private sealed partial class EntityContext
        {
            /// <summary>
            /// Holds one in/out money record.
            /// </summary>
            public WELVOLIN_InOrOutMoney entity;
        }
    }
}
