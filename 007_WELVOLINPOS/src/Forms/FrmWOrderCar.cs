/*
 * Runs a point-of-sale cart screen for a work order. The constructor builds the goods and order
 * business objects, stores the order, shows its memo and wires the pager, hot-key and input
 * events. Enter in the input box or a hot key leads to the search click handler. Search turns
 * scanned text into a cart line for AddGoods: it first looks the text up as a goods code and adds
 * it with quantity 1. Failing that, input of the scale barcode length is split into a goods code
 * plus a quantity or price decoded per the configured format, and anything else shows a dialog.
 */
using WELVOLIN.Bll;
using WELVOLIN.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmWOrderCar : FrmTemp1
    {
        /// <summary>
        /// Direction of the last pager click: the right-hand click sets 1, the left-hand click sets
        /// -1.
        /// </summary>
        int pageRowCount = 1;
        GoodsBll goodsBll = null;
        OrderBll OrderBLL = null;
        List<object> lst = new List<object>(); 
        /// <summary>
        /// Work order passed to the constructor; its Memo is formatted into lblMemo there, so it
        /// must not be null.
        /// </summary>
        WOrderEntity worder = null;

        private System.Windows.Forms.Panel panel1;
        private UCBtnExt ucBtnExt1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private UCShopingCart ucShopingCart1;
        private System.Windows.Forms.Panel panel4;
        private UCPagerControl ucPagerControl1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private UCSplitLine_H ucSplitLine_H1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private UCSplitLine_H ucSplitLine_H2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;

        /// <summary>
        /// Readable from outside the form but settable only from within it.
        /// </summary>
        public WELVOLIN.Models.WELVOLIN_Order m_currentOrder { get; private set; }

        public FrmWOrderCar(WOrderEntity worder)
        {
            // The business objects are created before InitializeComponent and InitForm run, so
            // they already exist during both calls.
            goodsBll = new GoodsBll();
            OrderBLL = new OrderBll();
            this.worder = worder;
            InitializeComponent();
            InitForm();
            lblMemo.Text = this.worder.Memo.ToString("MemoExample");
            ucPagerControl1.RightClick += new UCPagerControl.PageClickEvent(ucPagerControl1_RightClick);
            ucPagerControl1.LeftClick += new UCPagerControl.PageClickEvent(ucPagerControl1_LeftClick);
            this.HotKeyDown += new HotKeyEventHandler(FrmMain_HotKeyDown);
            // The inner text box's PreviewKeyDown and the form's KeyDown go to the base form's
            // handlers, while Enter in the text box is handled by txtInput_KeyDown.
            txtInput.txtInput.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(base.FrmBase_PreviewKeyDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(base.FrmBase_KeyDown);
            txtInput.txtInput.KeyDown += txtInput_KeyDown;
            this.HotKeys = Helpers.Common.HotKeys;

            txtInput.txtInput.TextChanged += new EventHandler(txtInput_TextChanged);
         }

        void ucPagerControl1_RightClick(List<object> currentSource)
        {
            pageRowCount = 1;
        }

        void ucPagerControl1_LeftClick(List<object> currentSource)
        {
            pageRowCount = -1;
        }

        private bool FrmMain_HotKeyDown(string strHotKey)
        {
            // A hot key is ignored, returning false, when CheckKeysValid refuses it.
            if (!this.CheckKeysValid()) return false;

            string strHotAction = string.Format("HotKey_{0}", strHotKey);

            if (string.IsNullOrEmpty(strHotAction)) return false;

            // BeginInvoke queues the search on the UI message loop, so it runs after this handler
            // has returned true rather than inside the key processing.
            this.BeginInvoke((MethodInvoker  )delegate() {
                txtSearch_SearchClick(null, null);
            });

            return true;
        }

          

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // An asterisk typed as the last character empties the whole box, so "123*" becomes
            // empty.
            if (txtInput.txtInput.Text.EndsWith("*"))
            {
                txtInput.txtInput.Clear();
            }
        }
          
        void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the search button, with null sender and arguments.
            if (e.KeyCode == Keys.Return)
            {
                 txtSearch_SearchClick(null,null); 
            }
        }

        private void Search(string strValue)
        {
            WELVOLIN.Utils.ExcuteResultMsg<WELVOLIN_Goods> res = null;

            string value = string.Empty;
            decimal PriceValue = 0;
            decimal Num = 0;
            decimal UnitPrice = 0;
            ShopingCartItemEntity Value = null;

            WELVOLIN.Utils.ExcuteResultMsg<WELVOLIN_Goods> sourceReturn = null;

            // The whole input is tried as a goods code before any scale barcode decoding.
            res = goodsBll.SearchGoods(strValue);

            if (res != null && res.Result != null)
            {
              ShopingCartItemEntity itemEntity = new ShopingCartItemEntity();
              itemEntity.Code = res.Result.Code;
              itemEntity.GoodsName = res.Result.Name;
              itemEntity.Num = 1;  
              itemEntity.OriginalPrice = (res.Result.Price_unit ?? 0).ToString("MemoExample");
              // While Is_promotion is 1 and the promotion end date has not passed, the promotion
              // price is used, and a null promotion price yields 0 through GetValueOrDefault.
              // Price and TotalPrice are equal because the quantity is 1.
              itemEntity.Price = ((res.Result.Is_promotion == 1 && res.Result.Promotion_endtime.ToDate() >= DateTime.Now) ? res.Result.Promotion_price : res.Result.Price_unit).GetValueOrDefault().ToString("MemoExample");
              itemEntity.TotalPrice = ((res.Result.Is_promotion == 1 && res.Result.Promotion_endtime.ToDate() >= DateTime.Now) ? res.Result.Promotion_price : res.Result.Price_unit).GetValueOrDefault().ToString("MemoExample");
              itemEntity.Index = lst.Count + 1;
              itemEntity.Print = res.Result;
              
              AddGoods(itemEntity, null);
              return;
            }

            // The scale path is tried only when the input has the same length as the configured
            // ScaleBarcodeFormat string. The five characters from index 2, positions 2 to 6, are
            // then used as the goods code.
            if (Helpers.Common.ScaleBarcodeFormat.Length == strValue.Length)
            {
                value = strValue.Substring(2, 5);
                sourceReturn = goodsBll.SearchGoods(value);

                // Only a Success result with a non-null goods record builds a cart line; otherwise
                // control falls through to the not-found dialog.
                if (sourceReturn.ResultCode == ResultCode.Success && sourceReturn.Result != null)
                {
                    Value = new ShopingCartItemEntity();
                    Value.Code = sourceReturn.Result.Code;
                    Value.GoodsName = sourceReturn.Result.Name;
                    Value.OriginalPrice = (sourceReturn.Result.Price_unit ?? 0).ToString("MemoExample");
                    Value.Price = ((sourceReturn.Result.Is_promotion == 1 && sourceReturn.Result.Promotion_endtime.ToDate() >= DateTime.Now) ? sourceReturn.Result.Promotion_price : sourceReturn.Result.Price_unit).GetValueOrDefault().ToString("MemoExample");
                    Value.Index = lst.Count + 1;
                    Value.Print = sourceReturn.Result;

                    if (Helpers.Common.ScaleBarcodeFormat == "ScaleFormatA" && strValue.Length == 13)
                    {
                        // Characters 7 to 11 hold a total price, split after the third digit by
                        // inserting the mark string before parsing.
                        PriceValue = Helpers.Common.ConvertDecimalValue(strValue.Substring(7, 5).Insert(3, "DecimalMark"));
                        Value.TotalPrice = PriceValue.ToString("MemoExample");

                        // This unit price takes the promotion price while the promotion runs and
                        // has a value, as the Price shown does.
                        if (sourceReturn.Result.Is_promotion == 1 && sourceReturn.Result.Promotion_endtime.ToDate() >= DateTime.Now && sourceReturn.Result.Promotion_price.HasValue)
                        {
                            UnitPrice = sourceReturn.Result.Promotion_price.Value;
                        }
                        else
                        {
                            UnitPrice = sourceReturn.Result.Price_unit ?? 0;
                        }

                        // Quantity is total divided by unit price, so a total of 12.50 at a unit
                        // price of 5 gives 2.5. A zero unit price gives 0 instead of dividing by
                        // zero.
                        if (UnitPrice == 0)
                        {
                            Value.Num = 0;
                        }
                        else
                        {
                            Value.Num = PriceValue / UnitPrice;
                        }
                    }
                    else if (Helpers.Common.ScaleBarcodeFormat == "ScaleFormatB" && strValue.Length == 13)
                    {
                        // Here the same five characters are a quantity split after the second
                        // digit, and the total is unit price times quantity, so 1.5 at 8 gives 12.
                        // A null promotion price during a promotion counts as 0.
                        Num = Helpers.Common.ConvertDecimalValue(strValue.Substring(7, 5).Insert(2, "DecimalMark"));
                        Value.Num = Num;

                        UnitPrice = ((sourceReturn.Result.Is_promotion == 1 && sourceReturn.Result.Promotion_endtime.ToDate() >= DateTime.Now) ? sourceReturn.Result.Promotion_price : sourceReturn.Result.Price_unit).GetValueOrDefault();
                        Value.TotalPrice = (UnitPrice * Num).ToString("MemoExample");
                    }
                    else if (Helpers.Common.ScaleBarcodeFormat == "ScaleFormatC" && strValue.Length == 18)
                    {
                        // The 18-character form carries both values: characters 7 to 11 are the
                        // quantity, split after two digits, and characters 12 to 16 are the total
                        // price, split after three.
                        Num = Helpers.Common.ConvertDecimalValue(strValue.Substring(7, 5).Insert(2, "DecimalMark"));
                        PriceValue = Helpers.Common.ConvertDecimalValue(strValue.Substring(12, 5).Insert(3, "DecimalMark"));
                        Value.Num = Num;
                        Value.TotalPrice = PriceValue.ToString("MemoExample");
                    }

                    // The quantity is formatted with NumFormat and parsed back, so it keeps only
                    // that format's precision; the long fraction from 10 divided by 3 is cut down
                    // this way.
                    Value.Num = Helpers.Common.ConvertDecimalValue(Value.Num.ToString("NumFormat"));

                    // Each found item goes through AddGoods and returns, so the dialog below is
                    // reached only when neither lookup succeeded.
                    AddGoods(Value, null);
                    return;
                }
            }

            // The dialog quotes the unmatched input between brackets.
            WELVOLIN.Controls.Forms.FrmDialog.ShowDialog(this, "没有相关商品 】【" + strValue + "】【", "提示信息", false);
        }
    }
}
