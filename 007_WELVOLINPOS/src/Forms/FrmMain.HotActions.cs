/*
 * Turns a hotkey action identifier into the matching main-window operation. Depending on the
 * action, it opens a dialog through Helpers.Common.OpenForm with this form as owner, calls one of
 * the form's own button or panel handlers, or acts directly on the barcode box and the order grid.
 * Because it reuses those handlers, a hotkey runs the same code as its on-screen control. The
 * row-navigation actions write -1 or 1 into the shared m_intFocusMove field when the selection
 * leaves the grid for the barcode box. One action builds a list that pairs action identifiers with
 * control rectangles and passes it to the hotkey help display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Forms.Report;
using WELVOLIN.POS.Forms.Settings;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
        #region 热键注册
        /// <summary>
        /// 执行热键动作
        /// </summary>
        void ExecuteHotAction(string strHotAction)
        {
            // Matching is exact and case-sensitive. A null or unrecognized identifier matches no
            // case in a C# string switch, so it reaches default and does nothing.
            switch (strHotAction)
            {
                case "HotAction00":     //系统设置
                    Helpers.Common.OpenForm(new FrmSystemSetting(), this);
                    break;
                case "HotAction01":
                    // Writes a log entry carrying the logged-in user's name before the cash box
                    // opens, so each drawer opening from the keyboard leaves a record.
                    WELVOLIN.Common.Loger.LogFactory.DBLoger.Write("HotActionLog", "HotActionLog", Helpers.Common.LoginUser.UseName, null);
                    WELVOLIN.Common.Printer.CashBox.OpenCashBox();
                    break;
                case "HotAction02":     //商品管理
                    Helpers.Common.OpenForm(new FrmGoodsList(), this);
                    break;
                case "HotAction03":     //订单列表
                    Helpers.Common.OpenForm(new FrmOrderList(), this);
                    break;
                case "HotAction04":
                    ShowMemberManage();
                    break;
                case "HotAction05":
                    // The click handlers are invoked with null sender and event arguments, so the
                    // hotkey path runs exactly the logic the button runs.
                    btnPrintLabel_BtnClick(null, null);
                    break;
                case "HotAction06":     //标签打印
                    Helpers.Common.OpenForm(new FrmPrintLabel(), this);
                    break;
                case "HotAction07":     //挂单列表
                    Helpers.Common.OpenForm(new FrmWOrderList(), this);
                    break;
                case "HotAction08":
                case "HotAction09":
                    break;
                case "HotAction10":     //退出系统
                    panExit_MouseDown(null, null);
                    break;
                case "HotAction11":     //清空购物车
                    btnClearCar_BtnClick(null, null);
                    break;
                case "HotAction12":     //挂单
                    btnHangUpOrder_BtnClick(null, null);
                    break;
                case "HotAction13":     //快捷支付
                    btnFastPay_BtnClick(null, null);
                    break;
                case "HotAction14":     //确认支付
                    btnPay_BtnClick(null, null);
                    break;
                case "HotAction15":     //收入支出管理
                    Helpers.Common.OpenForm(new FrmInOrOutMoney(), this);
                    break;
                case "HotAction16":
                    txtBarCode.Focus();
                    break;
                case "HotAction17":
                    txtBarCode.SelectAll();
                    break;
                case "HotAction18":     //上一行
                    // Both checks guard the Source[0] access below, which would throw on a missing
                    // or empty list.
                    if (dgvOrderForms.Source == null)
                        break;
                    if (dgvOrderForms.Source.Count <= 0)
                        break;
                    // Compares the bound data object of the selected row with the first list item.
                    // While they differ, the selection moves up one row. Once the top item is
                    // reached, focus passes to the barcode box instead of staying in the grid.
                    if (dgvOrderForms.SelectRow.DataSource != dgvOrderForms.Source[0])
                    {
                        dgvOrderForms.SelectPrevRow();
                    }
                    else
                    {
                        // -1 marks that the selection left the grid upward; the down action stores
                        // 1 for the opposite direction.
                        m_intFocusMove = -1;
                        txtBarCode.Focus();
                    }
                    break;
                case "HotAction19":     //下一行
                    if (dgvOrderForms.Source == null)
                        break;
                    if (dgvOrderForms.Source.Count <= 0)
                        break;
                    // Controls[0] is the bottom row of the page (the cart adds each row in front,
                    // and Next moves toward index 0). As long as the selection is not on it, the
                    // action moves down; once it is, it selects the barcode text instead.
                    if (dgvOrderForms.SelectRow != dgvOrderForms.Controls[0])
                    {
                        dgvOrderForms.SelectNextRow();
                    }
                    else
                    {
                        // Leaving at the bottom selects the barcode text, while leaving at the top
                        // only focuses the box.
                        m_intFocusMove = 1;
                        txtBarCode.SelectAll();
                    }
                    break;
                case "HotAction20":
                    // Quantity changes apply only to the selected row, so with no selection the
                    // key is ignored. The same guard precedes the decrease action.
                    if (dgvOrderForms.SelectRow == null)
                        break;
                    dgvOrderForms.SelectRow.IncreaseCount();
                    break;
                case "HotAction21":
                    if (dgvOrderForms.SelectRow == null)
                        break;
                    dgvOrderForms.SelectRow.DecreaseCount();
                    break;
                case "HotAction22":     //删除
                    btnDelete_BtnClick(null, null);
                    break;
                case "HotAction23":     //锁定收银
                    panLock_MouseDown(null, null);
                    break;
                case "HotAction24":     //弹出快捷键提示
                    // Rectangles are taken in screen coordinates, the same space as every other
                    // rectangle in the tip list. The quick-menu rectangle is shifted 15 pixels
                    // right, so an X of 100 becomes 115. The grid rectangle is shifted 250 pixels
                    // left, so an X of 400 becomes 150.
                    Rectangle rect = panQuickMenu.RectangleToScreen(panQuickMenu.ClientRectangle);
                    rect.Offset(15, 0);
                    Rectangle rect1 = dgvOrderForms.RectangleToScreen(dgvOrderForms.ClientRectangle);
                    rect1.Offset(-250, 0);
                    // Each entry groups one or more action identifiers with the rectangle they
                    // describe and the side where their tip appears. The dialog-opening actions
                    // share one entry anchored below the quick menu. The row, quantity and barcode
                    // actions share one entry anchored right of the shifted grid rectangle. Every
                    // other action has its own entry on its button or panel.
                    List<Helpers.Common.HotKeyTipsEntity> tips = new List<Helpers.Common.HotKeyTipsEntity>()
                    {
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction00", "HotAction01", "HotAction02", "HotAction03", "HotAction04", "HotAction06", "HotAction07", "HotAction15" }, TipLocation = AnchorTipsLocation.Bottom, Rect = rect },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction10" }, TipLocation = AnchorTipsLocation.Right, Rect = panExit.RectangleToScreen(panExit.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction23" }, TipLocation = AnchorTipsLocation.Bottom, Rect = panLock.RectangleToScreen(panLock.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction22" }, TipLocation = AnchorTipsLocation.Top, Rect = btnDelete.RectangleToScreen(btnDelete.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction11" }, TipLocation = AnchorTipsLocation.Top, Rect = btnClearCar.RectangleToScreen(btnClearCar.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction12" }, TipLocation = AnchorTipsLocation.Top, Rect = btnHangUpOrder.RectangleToScreen(btnHangUpOrder.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction05" }, TipLocation = AnchorTipsLocation.Top, Rect = btnPrintLabel.RectangleToScreen(btnPrintLabel.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction26" }, TipLocation = AnchorTipsLocation.Top, Rect = btnSelectVIP.RectangleToScreen(btnSelectVIP.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction13" }, TipLocation = AnchorTipsLocation.Top, Rect = btnFastPay.RectangleToScreen(btnFastPay.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction14" }, TipLocation = AnchorTipsLocation.Top, Rect = btnPay.RectangleToScreen(btnPay.ClientRectangle) },
                        new Helpers.Common.HotKeyTipsEntity() { Keys = new List<string>() { "HotAction18", "HotAction19", "HotAction20", "HotAction21", "HotAction16", "HotAction17" }, TipLocation = AnchorTipsLocation.Right, Rect = rect1 }
                    };
                    // The whole tip list is handed over in one call, together with a title
                    // identifier.
                    Helpers.Common.ShowHotkeyHelper(tips, "HotkeyHelpTitle");
                    break;
                case "HotAction25":     //数据报表
                    Helpers.Common.OpenForm(new FrmReport(), this);
                    break;
                case "HotAction26":     //快速选择会员
                    // Selecting a member is also listed in the tip overlay, anchored above the
                    // member button.
                    btnSelectVIP_BtnClick(null, null);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
