/*
 * Passes each window message of the main POS form to a card-reader handler, runs registered global
 * hotkeys, and redraws the current order after an order operation or a fast payment. Both redraw
 * paths clear the cart and the current order and reset the pager in the same order before calling
 * Calculation.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using System.Linq;
using ActionCommand = WELVOLIN.Controls.Controls.ActionEventArgs.ActionCommand;
using WELVOLIN.Utils;
using WELVOLIN.Common.Loger;
using WELVOLIN.Common;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// This form is the POS's main window 
    /// </summary>
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// While this is set, DefWndProc hands it every message, and any exception it throws is
        /// shown as a reader error tip.
        /// </summary>
        private MWinnerHandler mw;

        /// <summary>
        /// to filter message and process it
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            if (mw != null)
            {
                try
                {
                    mw.ProcessWndProc(ref m);
                }
                catch (Exception ex)
                {
                    // The tip is shown through ControlHelper.ThreadInvokerControl on this form.
                    ControlHelper.ThreadInvokerControl(this, () =>
                    {
                        FrmTips.ShowTipsInfo(this, string.Concat("读卡器错误:", ex.Message));
                    });
                }
            }

            //快捷键消息
            if (WinMessageHelper.WM_HOTKEY == m.Msg)
            {
                // For WM_HOTKEY the high word of LParam is the virtual key and the low word is the
                // modifier flags.
                uint vKey = (uint)m.LParam >> 16;//高位是VK值
                uint fsModifiers = (uint)m.LParam & 0xFFFF;//低位
                // Rebuilds the lookup key as (vKey << 16) + modifiers, e.g. vKey 0x70 with
                // modifiers 2 gives 0x00700002, which must match the key used in OnKeyEventDict.
                int value = (int)(vKey << 16) + (int)fsModifiers;//转换为id值.
                Tuple<int, int, EventHandler> tt;
                WinMessageHelper.OnKeyEventDict.TryGetValue(value, out tt);
                if (tt != null)
                {
                    tt.Item3(this, null);
                    // A handled hotkey returns here, so base.DefWndProc never sees it.
                    return;
                }
            }

            base.DefWndProc(ref m);
        }

        #region 刷新当前订单

        /// <summary>
        /// 根据订单操作结果刷新当前订单视图
        /// </summary>
        private void ApplyOrderResult(ExcuteResultMsg<WELVOLIN_Order2> result)
        {
            try
            {
                // The pager goes back to index 0 before the reload so the view does not stay on an
                // old page.
                if (result.Code == ResultCode.Success)
                {
                    LogFactory.DBLoger.Write("", "", Helpers.Common.LoginUser.UseName, null);
                    FrmTips.ShowTipsSuccess(this, "");
                    m_cartItems.Clear();
                    m_currentOrder = null;
                    SetCurrentOrder(null);
                    ucPager.StartIndex = 0;
                    ucShopingCart.ReloadSource();
                    ucPager.Reload();
                    Calculation();
                    LoadHangUPCount();
                }
                else
                {
                    FrmTips.ShowTipsError(this, string.Concat("", result.ErrorMsg));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 快速结账后重新读取当前订单，已结单则刷新界面
        /// </summary>
        private void FastPayAndReload(FrmPay frm)
        {
            frm.FastPay();
            // Looks the order up again by its ID to learn whether FastPay finished it, so
            // m_currentOrder must not be null here.
            var result = m_orderSearcher.SearchOrder(string.Concat("", m_currentOrder.OrderID, ""), null);
            if (result.Code == ResultCode.Success && result.Result.Count > 0)
            {
                m_currentOrder = result.Result[0];
                ControlHelper.ThreadInvokerControl(this, () =>
                {
                    // Only a finished order clears the view; otherwise m_currentOrder keeps the
                    // record just fetched.
                    if (m_currentOrder.IsFinish == 1)
                    {
                        FrmTips.ShowTipsSuccess(this, "");
                        m_cartItems.Clear();
                        m_currentOrder = null;
                        SetCurrentOrder(null);
                        ucPager.StartIndex = 0;
                        ucShopingCart.ReloadSource();
                        ucPager.Reload();
                        Calculation();
                        LoadLastOrder();
                    }
                });
                GC.Collect();
            }
        }

        #endregion
    }
}
