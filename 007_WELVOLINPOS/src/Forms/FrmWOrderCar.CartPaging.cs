/*
 * Keeps a paged shopping-cart view in step with the current order. When the pager shows a page,
 * ucPagerControl1_ShowChanged loads that page into OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO and
 * restores a selection, moving it by NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM when possible. When a
 * cart line changes, ucShopingCart1_SourceChanged updates the matching order detail's operation
 * flag, drops lines whose quantity is zero or less from NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK,
 * renumbers Sort, recalculates and reloads the pager once the page is empty. A timer repeatedly
 * returns focus to the input box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Models;
using WELVOLIN.Bll;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderCar : Controls.Forms.FrmTemp1
    {
 
        /// <summary>
        /// currentSource must hold only ShopingCartItemEntity objects, since Cast throws on any
        /// other type; selection is later matched by reference between a line control's DataSource
        /// and Source entries.
        /// </summary>
        void ucPagerControl1_ShowChanged(List<object> currentSource)
        {
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source = (from s in currentSource.Cast<ShopingCartItemEntity>() select s).ToList();
            // The old selection is read before ReloadSource so it can be searched for in the new
            // page afterwards.
            ShopingCartItemEntity oldselItem = null;
            if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem != null) oldselItem = OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SelectItem.DataSource;
            OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.ReloadSource();
            if (oldselItem == null)
            {
                //ÈÄâÊã©Á¨¨‰∏ÄÊù°
                foreach (UCShopingCartItemLine item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
                {
                    // Indexes Source[0] directly, so the new page is assumed to hold at least one
                    // entry.
                    if (item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[0])
                    {
                        OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                        break;
                    }
                }
            }
            else
            {
                if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Contains(oldselItem))
                {
                    // Finds the old selection's index i so the offset can be applied; for example,
                    // index 2 with an offset of -1 selects the entry at index 1.
                    for (var i = 0; i < OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count; i++)
                    {
                        if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[i] == oldselItem)
                        {
                            foreach (UCShopingCartItemLine item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
                            {
                                // Picks the control for the entry offset by
                                // NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM from the previous
                                // selection, so a value of 1 moves one line down and -1 one line
                                // up. At either end of Source the old item stays selected.
                                if (item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[Math.Min(Math.Max(i + NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM, 0), OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count - 1)])
                                {
                                    OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                                    break;
                                }
                            }
                            // Stops the outer scan once the old item's index has been handled.
                            break;
                        }
                    }
                }
                else
                {
                    //ÈúÄÈúÄË¶ÅÁ¨¨‰∏ÄÈ°µÂèØËÉΩÊÄßÊúÄÂ§ß,Ê≠£Â∫èÈÄâÁ¨¨‰∏ÄÊù°,ÂÄíÂ∫èÈÄâÊúÄÂêé‰∏ÄÊù°
                    if (NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM == 1)
                    {
                        // Moving forward onto a page without the old item selects the visible line
                        // showing the page's first entry.
                        foreach (UCShopingCartItemLine item in OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls)
                        {
                            if (item.Visible && item.DataSource == OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source[0])
                            {
                                OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(item);
                                break;
                            }
                        }
                    }
                    else if (NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM == -1)
                    {
                        // Moving backward takes Controls[0] without matching against Source; any
                        // offset other than 1 or -1 changes nothing.
                        OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.SetSelectItem(OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Controls[0] as UCShopingCartItemLine);
                    }
                }
            }
        }
        void ucShopingCart1_SourceChanged(object sender, EventArgs e)
        {
            // The line is matched to an order detail by comparing DetailID with the string form of
            // SourceData; with no match nothing is updated or recalculated.
            var entity = m_currentOrder.LstDetails.Find(s => s.DetailID == ((ShopingCartItemEntity)(((UCShopingCartItemLine)sender).DataSource)).SourceData.ToString());
            if (entity == null)
                return;
            if (((UCShopingCartItemLine)sender).DataSource.Quantity <= 0)
            {
                // Details only inserted locally are removed outright, while existing ones are
                // flagged Delete so the removal can be persisted.
                if (entity.Identify == DBOperationType.Insert)
                    m_currentOrder.LstDetails.Remove(entity);
                else
                    entity.Identify = DBOperationType.Delete;
                // The entity is removed by reference from the full list, and ResetSort then closes
                // the gap in Sort numbers.
                NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.RemoveAll(s => ((UCShopingCartItemLine)sender).DataSource == s);
                ResetSort();
            }
            else if (entity.Identify != DBOperationType.Insert)
            {
                // A detail already flagged Insert keeps that flag instead of becoming Update.
                entity.Identify = DBOperationType.Update;
            }
            Calculation();
            if (OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count <= 0)
            {
                // Source.Count is zero here, so StartIndex becomes the full list count; for
                // example, 7 entries give 7.
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.StartIndex = NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count - OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO.Source.Count;
                NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC.Reload();
            }
        }

        /// <summary>
        /// ÈáçÊñ∞ÂØπÊï∞ÊçÆÂàóË°®ËøõË°åÊéíÂ∫è
        /// </summary>
        private void ResetSort()
        {
            // Sort values are 1-based and follow list order, so three entries get 1, 2 and 3.
            for (int i = 0; i < NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK.Count; i++)
            {
                ((ShopingCartItemEntity)NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK[i]).Sort = i + 1;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Focus goes to the container first and then to its txtInput, on every tick.
            this.ActiveControl = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO;
            this.ActiveControl = IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO.txtInput;
        }

        protected override void Dispose(bool disposing)
        {
            // OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC is released only during managed disposal, while
            // base.Dispose runs in both cases.
            if (disposing && (OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null))
            {
                OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
