using System;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// Names the scan-pay charge (FrmPay.OrderSaving DoSaveOrder) uses that no built part declares, joined to
    /// the pay screen's own members; and the network level that FrmPay.Keypad's Pay and FrmMain.OrderRecovery's
    /// order recovery read, measured on FrmMain's designer timer.
    /// </summary>
    public partial class FrmPay
    {
        /// <summary>The order of the pay screen.</summary>
        private WELVOLIN_Order currentOrder
        {
            get { return pg_order; }
            set { pg_order = value; }
        }

        private OrderBll OrderPOS
        {
            get { return order_bll; }
        }

        /// <summary>清空订单</summary>
        private void explorerBar1_Click(object sender, EventArgs e)
        {
            FrmMain.ClearOrder();
        }
    }

    /// <summary>
    /// 聚合支付确认：查询次数用完时，收银员确认顾客是否已输入密码完成支付（确定 = 已支付）。
    /// </summary>
    internal class FrmConfirmJuHePayPassword
    {
        public DialogResult ShowDialog(IWin32Window owner)
        {
            return FrmDialog.ShowDialog(owner, "未查询到支付结果，顾客是否已输入密码完成支付？", "聚合支付确认", true);
        }
    }

    public partial class FrmMain
    {
        /// <summary>
        /// 测网：云端接口的延迟定出网络等级（3/2/1，0 = 不通）
        /// </summary>
        private void timerPing_Tick(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(s => Helpers.Common.NetLevel = APIHelper.TestNet());
        }
    }
}

namespace WELVOLIN.POS.Helpers
{
    public partial class Common
    {
        /// <summary>刷新主界面的上一笔订单</summary>
        public static void RefreshOrderList()
        {
            Forms.FrmMain main = FrmMain;
            if (main != null && !main.IsDisposed && main.IsHandleCreated)
                main.BeginInvoke(new Action(main.LoadLastOrder));
        }
    }
}
