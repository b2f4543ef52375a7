using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Controls.Controls;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// FrmWOrderCar's missing pieces: InitForm (called by the constructor after the designer's
    /// InitializeComponent) joins the names FrmWOrderCar.cs and FrmWOrderCar.CartCheckout/.CartPaging use to the
    /// designer's controls (cart, pager, pay button, totals), and CheckKeysValid.
    /// </summary>
    public partial class FrmWOrderCar
    {
        private UCShopingCart OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO;
        private UCPagerControl NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC;
        private List<object> NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK;
        private WOrderCarSource FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD;
        private UCTextBoxEx IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO;
        private int NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM;
        private System.Action<ShopingCartItemEntity> MILHAGECDJLBKFALCDHKNIKKNKHNJNGLDNCM;
        private Label ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF;
        private Label AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN;
        private Label OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI;
        private Label LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA;
        private Label CCAKPBPPJIMIGBKPBAFHLMJKNEFPMHPIBHKB;
        private GoodsBll FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK;
        private System.ComponentModel.IContainer OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC;

        private void InitForm()
        {
            this.ucShopingCart1 = this.OLLEDPCDHIHPMIEGIELPFLANEGOPCLJJLIBO = this.shoppingCart;
            this.ucPagerControl1 = this.NEIJFCMKDNFOJJGOOCGDNHJGHJLMHFHOAGLC = this.pgcXmLst;
            this.ucBtnExt1 = this.btnPay;
            this.IJCMKCJCNIBGNPOGGBODLBIAANBFMJIGPABO = this.txtInput;
            this.NHHCJOENPJICNNJGNKJAGMBNNLIKDCPGMINK = this.lst;
            this.FAHCPDEHOKMDLJAGHPOOLAKEFKCHOMANICJD = new WOrderCarSource { orderId = this.worder.OrderNO, payMoney = this.worder.Money, storeId = WELVOLIN.Common.Sys.SystemParas.Instance.Owner };
            this.NKMAHEMHICHJLEKCIBOLLFGABIKFCHBEOAOM = 1;
            this.ABNFPAACMMDHIJPCKHDDJAAFBBNGNOFKBPHF = this.lblPageValue1;
            this.AMIOFFIIHGMMHPEHKFMGOEFGIHMNJJJIDBDN = this.lblValue1;
            this.OMPOFBPJKMCMAGLGLPIABEGAAIJLBINJGCGI = this.lblValue2;
            this.LEBOBOPFMGGBFFNFMNFBFCMDFBCENAKJOELA = this.lblValue3;
            this.CCAKPBPPJIMIGBKPBAFHLMJKNEFPMHPIBHKB = this.lblPageValue2;
            this.FCLGKJDBFHAPHFPPLNKIHIGDENLAKLLNLACK = this.goodsBll;
            this.OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC = this.components;
            this.lblMemo = this.lblPageValue3;
        }

        /// <summary>Hot keys act only while this form is the active one.</summary>
        private bool CheckKeysValid()
        {
            return Form.ActiveForm == this;
        }
    }

    /// <summary>
    /// The online order FrmWOrderCar.CartCheckout picks and delivers, under the names it reads (the order
    /// number, the shop, the amount the customer paid, the order remark and invoice data); filled from
    /// the WOrderEntity the order list hands over (which carries no remark or invoice data).
    /// </summary>
    public class WOrderCarSource
    {
        public string orderId { get; set; }
        public string storeId { get; set; }
        public decimal payMoney { get; set; }
        public string remark { get; set; }
        public string taxNo { get; set; }
        public string invoiceTitle { get; set; }
    }
}
