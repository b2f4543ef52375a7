/*
 * Records cash that the logged-in user puts into or takes out of the till, and lists that user's
 * records for the current shift. The In and Out buttons check the amount and pass it to Save with
 * a direction of 1 or -1. Save inserts the record, writes log entries, reloads the grid through
 * LoadData, calls Print and resets the inputs for the next entry. LoadData also runs when the form
 * loads, and the list it binds to the grid is what the print-list button prints on a background
 * thread.
 */
using fastJSON;
using WELVOLIN.Bll;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmInOrOutMoney : FrmWithTitle
    {
        /// <summary>
        /// Shared by Save for inserts and by LoadData for searches.
        /// </summary>
        private BaseBll<WELVOLIN_InOrOutMoney> bllInOrOutMoney = new BaseBll<WELVOLIN_InOrOutMoney>();
        private Label label2;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colCreateTime;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colMoneyAdded;
        private DataGridViewTextBoxColumn colRemark;

        public FrmInOrOutMoney()
        {
            InitializeComponent();
            // Tab order and initial focus put the amount box first and the remark second.
            this.txtInput.txtInput.TabIndex = 0;
            this.txtRemark.txtInput.TabIndex = 1;
            this.ActiveControl = this.txtInput;
            this.dataGridView2.AutoGenerateColumns = false;
            HotKeys = Helpers.Common.HotKeys;

            this.HotKeyDown += new WELVOLIN.Controls.Forms.FrmBase.HotKeyEventHandler(FrmInOrOutMoney_HotKeyDown);

            // The inner text boxes send key presses to the base form handler, so keys typed in
            // them are handled the same way as keys on the form.
            this.txtInput.txtInput.KeyDown += new KeyEventHandler(base.FrmBase_KeyDown);
            this.txtRemark.txtInput.KeyDown += new KeyEventHandler(base.FrmBase_KeyDown);
        }

        #region   热键设置初始化
        /// <summary>
        /// 热键初始化方法
        /// </summary>
        private bool FrmInOrOutMoney_HotKeyDown(string strHotKey)
        {
            // The action is looked up under "charge"; an empty result returns false, which leaves
            // the key unhandled.
            string strHotAction = Helpers.Common.GetHotKeyAction("charge", strHotKey);
            if (string.IsNullOrEmpty(strHotAction))
            {
                return false;
            }
            // Closing is marshalled through Invoke onto the form's UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                this.Close();
            }));
            return true;
        }
        #endregion

        #region 按钮操作
        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOut_BtnClick(object sender, EventArgs e)
        {
            decimal decMoney;
            // Text that is not a number, zero or a negative amount such as "-5" shows the tip and
            // saves nothing.
            if (!decimal.TryParse(this.txtInput.txtInput.Text, out decMoney) || decMoney <= 0)
            {
                FrmTips.ShowTipsInfo(this, "请输入金额！");
                return;
            }
            // The direction -1 marks money taken out; CellFormatting shows any value other than 1
            // as a withdrawal.
            Save(decMoney, txtRemark.txtInput.Text, -1);
        }

        private void btnIn_BtnClick(object sender, EventArgs e)
        {
            decimal decMoney;
            if (!decimal.TryParse(this.txtInput.txtInput.Text, out decMoney) || decMoney <= 0)
            {
                FrmTips.ShowTipsInfo(this, "请输入金额！");
                return;
            }
            Save(decMoney, txtRemark.txtInput.Text, 1);
        }

        private void Save(decimal decMoney , string strRemark, int intType)
        {
            #region 添加记录               
            var entity = new WELVOLIN_InOrOutMoney();
            entity.ChangeMoney = decMoney;
            // This zero-padded, year-first text sorts in the same order as the time it holds,
            // which LoadData's ordinal string comparison relies on.
            entity.ChangeTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity.InOrOut = intType;
            entity.Remark = strRemark;
            entity.UserName = Helpers.Common.LoginUser.UseName;
            entity.UserID = Helpers.Common.LoginUser.UserPhone;
            // The attempt is logged before the insert, so it appears in the log even if the insert
            // fails.
            LogFactory.DBLoger.Write((intType == 1 ? "存钱" : "取钱") + decMoney, "存取钱", entity.UserName, null);
            var msg = bllInOrOutMoney.Insert(entity);
            if (msg.Code != ResultCode.Success)
            {
                // On failure the inputs are kept, so the user can retry.
                MessageBox.Show(this , "保存失败。" + msg.Msg);
            }
            else
            {
                LogFactory.DBLoger.Write("保存记录成功：" + JSON.ToJSON(entity), "操作日志", entity.UserName, null);
                FrmTips.ShowTipsSuccess(this, "保存成功！");
                //刷新下边数据列表
                LoadData();
                Print(entity);
                this.txtInput.txtInput.Clear();
                this.txtRemark.txtInput.Clear();
                this.ActiveControl = this.txtInput;
                // Focus moves to the composite control and then to its inner text box, so the
                // caret lands where typing goes.
                this.ActiveControl = this.txtInput.txtInput;
            }
            #endregion
        }
        #endregion

        private void FrmInOrOutMoney_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        #region 加载数据列表
        private void LoadData()
        {
            // All records are read; the grid keeps this user's records since the shift's login time.
            var list = bllInOrOutMoney.Search("", null, null);
            if (list.Code == ResultCode.Success)
            {
                // If Shifts is null, the comparison is made against null, which sorts below any
                // non-null string, so all of the user's records pass. Ids are sorted descending,
                // so the newest records come first.
                this.dataGridView2.DataSource = list.Result.Where(c => c.UserID == Helpers.Common.LoginUser.UserPhone && string.CompareOrdinal(c.ChangeTime, Helpers.Common.LoginUser.Shifts?.UserLoginTime) >= 0).OrderByDescending(c=>c.id).ToList();
            }
        }
        #endregion

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // The stored time text is parsed again; text that is not a date throws.
                e.Value = DateTime.Parse(("" + e.Value)).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (e.ColumnIndex == 2)
            {
                if (Convert.ToString(e.Value) == "1")
                {
                    e.Value = "存钱";
                }
                else
                {
                    e.Value = "取钱";
                }
            }
            else if (e.ColumnIndex == 3)
            {
                // For example, 12.5 is shown as "12.50".
                e.Value = Convert.ToDecimal(e.Value).ToString("0.00");
            }
        }

        private void btnPrintList_BtnClick(object sender, EventArgs e)
        {
            // When the printer flag is off, the button does nothing.
            if (WELVOLIN.Common.Sys.SystemParas.Instance.Operation_UsePrinter.ToBool())//自动打印小票判断
            {
                // The cast holds because LoadData binds a List; before any successful load the
                // DataSource is null and the tip is shown instead.
                var lst = (List<WELVOLIN_InOrOutMoney>)this.dataGridView2.DataSource;
                if (lst != null && lst.Count > 0)
                {
                    // Print runs on a worker thread with the list captured at click time.
                    this.ThreadRunExt(() =>
                    {
                        Print(lst);
                    }, null, this, true, null, 200);
                }
                else
                {
                    FrmTips.ShowTipsInfo(this, "没有交班记录打印！");
                }
            }
        }

    }
}
