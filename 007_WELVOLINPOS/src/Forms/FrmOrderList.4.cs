/*
 * Sets up the order-list form, sizing and placing it by screen width, and re-reads the order list
 * each time the form becomes visible. Screens 1440 pixels wide or narrower get a popup pinned to
 * its owner's screen area. Wider screens get a centred window. Callers learn of order choices and
 * button presses through two events, which this form raises only when someone has subscribed.
 */
using WELVOLIN.Controls.Controls;
using WELVOLIN.Utils;
using WELVOLIN.Common;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Controls.Helper;
using WELVOLIN.POS.Base;
using WELVOLIN.POS.Bll;
using WELVOLIN.POS.Datas;
using WELVOLIN.DataAccess.Models;
using WELVOLIN.DataAccess.Global;
using System;
using System.Windows.Forms;
using fastJSON;
using WELVOLIN.DataAccess.Models.Tables;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmOrderList : FrmTemp1
    {
        public delegate void OrderSelectedHandler(object sender, string deskid, string orderid);
        public event OrderSelectedHandler OrderSelected;
        public void HandleOrderSelected(object sender, string deskid, string orderid)
        {
            // Raising an event with no subscribers would throw, so it is raised only when a
            // handler exists.
            if (OrderSelected != null)
                OrderSelected(sender, deskid, orderid);
        }
        public delegate void ButtonClickHandler(object sender, string btnname);
        public event ButtonClickHandler ButtonClick;
        public void HandleButtonClick(object sender, string btnname)
        {
            if (ButtonClick != null)
                ButtonClick(sender, btnname);
        }

        public FrmOrderList()
        {
            InitializeComponent();           

            InitOrderList();

            var screenSize = ScreenHelper.GetWindowBounds();
            // Narrow screens get a shorter form, 658 pixels tall, against 836 on wide screens, so
            // the list keeps its 600-pixel height in both.
            if (screenSize.Width <= 1440)
            {
                FormHelper.InitFormPopup<FrmOrderList>(this, 386,  658);
                this.FrmTitle = "";

                this.selectOrderList.DataNameWidth = this.selectOrderList.Width = 384;
                this.selectOrderList.Height = 600;
                this.Height = 658;
            }
            else
            {
                FormHelper.InitFormCenter<FrmOrderList>(this, 386, 836);

                this.selectOrderList.Height = 600;
                this.selectOrderList.Width = 384;
            }

            // Runs the placement step once before subscribing; it moves the form only if the form
            // is already visible.
            FrmDeskOrderList_VisibleChanged(null, null);
            this.VisibleChanged += FrmDeskOrderList_VisibleChanged;
            // This handler runs after the placement handler, so the list refreshes once the form
            // has moved.
            this.VisibleChanged += (s, e) => { if (this.Visible) FrmOrderList_Shown(s, e); };

            ucShowConverage.Visible = false;
        }

        private void FrmOrderList_Shown(object sender, EventArgs e)
        {
            this.selectOrderList.RefreshOrderList();
        }

        private void FrmDeskOrderList_VisibleChanged(object sender, EventArgs e)
        {
            var screenRec = ScreenHelper.GetWindowBounds();
            if (screenRec.Width > 1440)
                return;

            if (this.Visible)
            {
                var dockRec = LocationHelper.GetOwnerScreen(this);
                // Lines up the form's right edge with the dock area's right edge. With X=1000,
                // width 300 and a form 386 wide, x becomes 914, giving a right edge of 1300.
                var locationx = dockRec.X - (this.Width - dockRec.Width);
                this.Location = new System.Drawing.Point(locationx, dockRec.Y);
            }
        }
    }
}
