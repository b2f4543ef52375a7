/*
 * Runs the customer-facing second-screen form, which shows one page of shopping-cart rows, rotates
 * a set of images on a timer, and keeps the window on the second monitor. When the pager changes
 * page, the row that was selected is found again by its data object, and the selection moves by
 * the step held in NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM. A second timer moves the form back onto
 * the second screen if it drifts. If this form becomes active, that timer hands focus back to the
 * cash dialog or the main POS form.
 */
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#nullable disable
namespace WELVOLIN.POS.Forms
{
  public partial class FrmDisplay : FrmBase
  {
    /// <summary>
    /// Receives the items of the newly shown page, rebuilds the cart list from them, and then
    /// restores or moves the selection.
    /// </summary>
    private void ucPagerControl1_ShowChanged(List<object> currentSource)
    {
      this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source = currentSource.Cast<ShopingCartItemEntity>().ToList<ShopingCartItemEntity>();
      // The selected row's data object is captured before reloading, so the selection can be
      // matched again by object identity afterwards.
      ShopingCartItemEntity dataSource = (ShopingCartItemEntity) null;
      if (this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem != null)
        dataSource = this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem.DataSource;
      this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.ReloadSource();
      // With nothing selected before, the row bound to the page's first item is selected.
      if (dataSource == null)
      {
        foreach (Control control in this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
        {
          if (((UCShopingCartItemBase) control).DataSource == this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[0])
          {
            this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem((UCShopingCartItemBase) control);
            break;
          }
        }
      }
      else if (!this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Contains(dataSource))
      {
        // The previous item is not on this page. A value of 1 selects the first visible row bound
        // to the page's first item, -1 selects the first child control, and any other value
        // returns without changing the selection.
        if (this.NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM == 1)
        {
          foreach (Control control in this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
          {
            if (control.Visible && ((UCShopingCartItemBase) control).DataSource == this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[0])
            {
              this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem((UCShopingCartItemBase) control);
              break;
            }
          }
        }
        else
        {
          if (this.NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM != -1)
            return;
          this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem((UCShopingCartItemBase) this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls[0]);
        }
      }
      else
      {
        // The previous item is still on the page, so its index is found and used as the base for
        // the relative move below.
        for (int index = 0; index < this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count; ++index)
        {
          if (this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[index] == dataSource)
          {
            foreach (Control control in this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
            {
              // Selects the row that sits the field's value away from the previous selection. For
              // example, with the previous item at index 2 and a value of 1, the row for index 3
              // is chosen; at either end of the page the previous item stays selected.
              if (((UCShopingCartItemBase) control).DataSource == this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[Math.Min(Math.Max(index + this.NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM, 0), this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count - 1)])
              {
                this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem((UCShopingCartItemBase) control);
                break;
              }
            }
            // Stops the outer search once the previous item's index has been handled.
            break;
          }
        }
      }
    }

    /// <summary>
    /// Does nothing with fewer than two screens; otherwise opens a new instance at the top-left
    /// corner of the second entry in Screen.AllScreens.
    /// </summary>
    public static void ShowDisplay()
    {
      Screen[] allScreens = Screen.AllScreens;
      if (allScreens.Length < 2)
        return;
      FrmDisplay frmDisplay = new FrmDisplay();
      frmDisplay.StartPosition = FormStartPosition.Manual;
      frmDisplay.Location = new Point(allScreens[1].Bounds.Left, allScreens[1].Bounds.Top);
      frmDisplay.Show();
    }

    /// <summary>
    /// Advances the image index and wraps to 0 at the end of the list; with three images the index
    /// goes 2, then 0.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      ++this.CABKKPAMENMJGBJMGLBHBIBMBDDDGHLHMMON;
      if (this.CABKKPAMENMJGBJMGLBHBIBMBDDDGHLHMMON >= this.LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK.Count)
        this.CABKKPAMENMJGBJMGLBHBIBMBDDDGHLHMMON = 0;
      this.GDLGCKBLMJLLHGLLMADLONCFPNMPNCOFNOCJ.BackgroundImage = (Image) this.LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK[this.CABKKPAMENMJGBJMGLBHBIBMBDDDGHLHMMON];
    }

    private string CheckIsXP(string strUrl)
    {
      if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1 && strUrl.Contains("http"))
        strUrl = "file:///" + strUrl.Substring(5);
      return strUrl;
    }

    /// <summary>
    /// Runs eh through ControlHelper.ThreadRunExt for this form, with no follow-up callback and 200
    /// as the final argument.
    /// </summary>
    public void RestartAdv()
    {
      ControlHelper.ThreadRunExt((Control) this, new System.Action(this.eh), (System.Action<object>) null, new Control[0], false, (string) null, 200);
    }

    /// <summary>
    /// The timer runs only while the form is visible, so it does not tick while the form is hidden.
    /// </summary>
    private void FrmDisplay_VisibleChanged(object sender, EventArgs e)
    {
      this.HAOOJCEJHLHBFJDDOENPKKJFNMKJJJMDKLGI.Enabled = this.Visible;
    }

    /// <summary>
    /// Checks whether the form sits left of or above the second screen's origin. It is set to
    /// Normal before moving so the new Location takes effect, then maximized again on that screen.
    /// </summary>
    private void timer2_Tick(object sender, EventArgs e)
    {
      Screen[] allScreens = Screen.AllScreens;
      if (allScreens.Length >= 2)
      {
        Point location = this.Location;
        if (location.X < allScreens[1].Bounds.Left || location.Y < allScreens[1].Bounds.Top)
        {
          this.WindowState = FormWindowState.Normal;
          this.Location = new Point(allScreens[1].Bounds.Left, allScreens[1].Bounds.Top);
          this.WindowState = FormWindowState.Maximized;
        }
      }
      // When this display has taken focus, focus goes back to the cash dialog if it is shown,
      // otherwise to the POS form.
      if (Form.ActiveForm != this)
        return;
      if (AppStaticObject.CashDlg != null && !AppStaticObject.CashDlg.IsDisposed && AppStaticObject.CashDlg.Visible)
      {
        AppStaticObject.CashDlg.Activate();
        return;
      }
      if (AppStaticObject.FrmPos != null && !AppStaticObject.FrmPos.IsDisposed && AppStaticObject.FrmPos.Visible)
        AppStaticObject.FrmPos.Activate();
    }

    /// <summary>
    /// Left empty so the Esc key has no effect on this form.
    /// </summary>
    protected override void DoEsc()
    {
    }

    /// <summary>
    /// Left empty so the Enter key has no effect on this form.
    /// </summary>
    protected override void DoEnter()
    {
    }

    /// <summary>
    /// The extra field is disposed only on the explicit disposing path, before the base form
    /// releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null)
        this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
      base.Dispose(disposing);
    }
  }
}
