/*
 * Exercises FrmMain without user input. Each test gets a fresh database in its own temp folder,
 * one saved cashier who is logged in, and two goods. It also gets a form whose Load handler has
 * already run. Private handlers are invoked through Call and private members are read through Get
 * by reflection, so renaming any of them breaks these tests at run time, not at compile time. The
 * current order is read from m_currentOrder after each step, and a null order is taken as the sign
 * that the cart was cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Bll;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Controls.Goods;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Forms;
using Xunit;

namespace WELVOLIN.Tests
{
    using Common = WELVOLIN.POS.Helpers.Common;

    /// <summary>
    /// The selling screen's own jobs (FrmMain.GoodsPush/.BarcodeSearch/.OrderRecovery/.ShoppingCart/.Toolbar/.HotActions) on a new database each: goods by tap and by
    /// code, weighed goods from the scale, a quantity step, hang-up, the hot-key map, the empty-cart refusal.
    /// </summary>
    public class MainScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own database folder.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "welvolin-main-" + Guid.NewGuid().ToString("N"));
        readonly FrmMain m_frm;

        public MainScreenTests()
        {
            Directory.CreateDirectory(m_dir);
            Assert.True(CommonHelper.InitDB(m_dir));
            new UserInfoBll().SaveUser(new List<WELVOLIN_UserInfo> { new WELVOLIN_UserInfo { UseID = "u1", UseName = "Cashier", UserPhone = "13800000001", UsePassword = "123456" } });
            Common.LoginUser = new UserInfoBll().Login("13800000001").Result;
            // The pole display port is left empty here, so no customer display is configured on
            // the selling screen.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "CustomerDisplayCom", "" } });
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> {
                new WELVOLIN_Goods { ID = "g014", Code = "6900000000014", Name = "Cola", Category_Id = "c2", Price_unit = 3m },
                new WELVOLIN_Goods { ID = "g008", Code = "6900000000008", Name = "Mango", Category_Id = "c1", Price_unit = 9.9m } });
            // The form is never shown, so FrmMain_Load is invoked by hand with the usual sender
            // and EventArgs.
            m_frm = new FrmMain();
            Call("FrmMain_Load", null, EventArgs.Empty);
        }

        public void Dispose()
        {
            // Handlers can open further forms such as the pay screen, tips or dialogs; disposing
            // every open form keeps them out of the next test.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            m_frm.Dispose();
            // An IOException, for example from a database file still held open, is swallowed so
            // that cleanup never fails a test that passed.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Looks the method up by name alone; an overloaded name would throw
        /// AmbiguousMatchException, and an unknown one a NullReferenceException.
        /// </summary>
        object Call(string name, params object[] args) =>
            typeof(FrmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(m_frm, args);

        T Get<T>(string name)
        {
            const BindingFlags b = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var p = typeof(FrmMain).GetProperty(name, b);
            // A property of that name is preferred; otherwise the field is read, so a name that is
            // neither throws.
            return (T)(p != null ? p.GetValue(m_frm) : typeof(FrmMain).GetField(name, b).GetValue(m_frm));
        }

        WELVOLIN_Order Order => m_frm.m_currentOrder;

        void Scan(string code)
        {
            Get<TextBox>("txtSearch").Text = code;
            // The handler takes its code from txtSearch and empties it afterwards, which the first
            // test checks; sender and args are passed as null.
            Call("txtSearch_SearchClick", null, null);
        }

        /// <summary>
        /// Up to 200 polls 25 ms apart, about 5 seconds, pumping the message loop each time so that
        /// timers and Invoke calls on the form can run.
        /// </summary>
        static void Wait(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); } }

        [Fact]
        public void CodeTypedInTheCodeBoxAddsTheGoodsToTheOrder()
        {
            Scan("6900000000014");
            Assert.Equal("6900000000014", Order.LstDetails.Single().GoodsCode);
            Assert.Equal(3m, Order.OrderMoney);
            Assert.Single(Get<UCShopingCart>("ucShopingCart").Source);
            Assert.Equal("", Get<TextBox>("txtSearch").Text);
            // a money-coded scale barcode (11.40) of goods whose promotion has ended is counted at the ordinary price
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "BalanceCodeType", "FFWWWWWEEEEEC" } });
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> { new WELVOLIN_Goods { ID = "g003", Code = "10003", Name = "Banana", Price_unit = 3.8m, Is_promotion = 1, Promotion_price = 3m, Promotion_endtime = "2020-01-01 00:00:00" } });
            // With Banana's ordinary price of 3.80, the money value 11.40 gives a quantity of
            // 11.40 / 3.80 = 3; the ended promotion price of 3 would have given 3.8.
            Scan("2010003011400");
            // The format is cleared again at once because SystemParas is process-wide and later
            // tests would otherwise parse their scans with it.
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "BalanceCodeType", "" } });
            Assert.Equal(3m, Order.LstDetails.Last().SaleNum);
        }

        [Fact]
        public void TappedGoodsQuantityStepRecomputesTheOrder()
        {
            // SearchGoods loads Mango, priced 9.9, from the database so the tile carries the
            // stored goods row.
            var tile = new UCTouchGoodsItem { DataSource = new GoodsListItemEntity { CurGoods = new GoodsBll().SearchGoods("6900000000008").Result } };
            Call("ucGoods_SelectedItemEvent", tile, EventArgs.Empty);
            // One + tap on the only cart line: the quantity becomes 2 and the money 2 × 9.9 =
            // 19.8.
            Get<UCShopingCart>("ucShopingCart").ItemControls.First().NumAddClick();
            Assert.Equal(2m, Order.LstDetails.Single().SaleNum);
            Assert.Equal(19.8m, Order.OrderMoney);
            // a category with goods that have no price, or a promotion that has ended, lists them at their own price
            new GoodsBll().SaveGoods(new List<WELVOLIN_Goods> {
                new WELVOLIN_Goods { ID = "g009", Code = "6900000000009", Name = "Lemon", Category_Id = "c1" },
                new WELVOLIN_Goods { ID = "g010", Code = "6900000000010", Name = "Kiwi", Category_Id = "c1", Price_unit = 1.5m, Is_promotion = 1, Promotion_price = 1m, Promotion_endtime = "2020-01-01 00:00:00" } });
            Call("ucCategory1_SelectedItemEvent", new UCHorizontalListItem { DataSource = new KeyValuePair<string, string>("c1", "Fruit") }, EventArgs.Empty);
            var tiles = Get<List<object>>("listRightSource").Cast<GoodsListItemEntity>().ToList();
            // Category c1 now holds Mango, Lemon and Kiwi, giving three tiles; Cola is in c2 and
            // is left out.
            Assert.Equal(3, tiles.Count);
            // Kiwi's promotion has ended, so the tile shows 1.5 in the current culture's currency
            // format rather than the promotion price of 1.
            Assert.Equal(1.5m.ToString("C"), tiles.Single(g => g.GoodName == "Kiwi").CurUnitPrice);
        }

        [Fact]
        public void WeighedGoodsFromTheScaleTakeThePromotionPrice()
        {
            string weight = Path.Combine(m_dir, "weight");
            File.WriteAllText(weight, "1.234");
            // The scale library reads its weight from the file named here; InitWeightScale then
            // builds the Aclas_PS1 scale from the parameters set on the next line.
            Environment.SetEnvironmentVariable("SCALE_WEIGHT", weight);
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "WeightScale_Name", "Aclas_PS1" }, { "WeightScale_COM", "COM3" }, { "WeightScale_Type", "" } });
            Common.InitWeightScale();
            var banana = new WELVOLIN_Goods { ID = "g003", Code = "10003", Name = "Banana", Price_unit = 3.8m, Measurement_unit_Old = "kg", Is_promotion = 1, Promotion_price = 3m, Promotion_endtime = "2030-12-31 23:59:59" };
            // CreateControl gives the form a window handle, which Invoke calls into the form need
            // before they can run.
            m_frm.CreateControl();
            Call("ucGoods_SelectedItemEvent", new UCTouchGoodsItem { DataSource = new GoodsListItemEntity { CurGoods = banana } }, EventArgs.Empty);
            // The weighed line is added asynchronously after the scale is read, hence the wait.
            Wait(() => Order != null && Order.LstDetails.Count > 0);
            // The shared scale is dropped at once so that no later test reads from it.
            Common.CurrentWeightScale = null;
            Assert.Equal(3m, Order.LstDetails.Single().GoodsPrice);
            // The promotion is still running, so 1.234 × 3 = 3.702 rather than 1.234 × 3.8.
            Assert.Equal(3.702m, Order.LstDetails.Single().GoodsMoney);
        }

        [Fact]
        public void HangingUpParksTheOrderAndEmptiesTheCart()
        {
            Scan("6900000000014");
            Scan("6900000000008");
            Call("btnHangUpOrder_BtnClick", null, EventArgs.Empty);
            Wait(() => Order == null);
            // Cola at 3 plus Mango at 9.9 gives 12.9, parked as one order; Single fails if the
            // hang-up saved none or more than one.
            var parked = new Order2Bll().Search("", null).Result.Single();
            Assert.Equal(12.9m, parked.OrderMoney);
            Assert.Empty(Get<UCShopingCart>("ucShopingCart").Source);
        }

        [Fact]
        public void HotKeyActionClearsTheCart()
        {
            Scan("6900000000014");
            // The hot-key name is passed as it appears in the map; the checks show that this
            // action clears both the order and the cart list.
            Call("ExecuteHotAction", "HotAction11");
            Assert.Null(Order);
            Assert.Empty(Get<List<object>>("listLeftSource"));
        }

        [Fact]
        public void FastPayPaysTheCartInThePayScreenAndEmptiesTheCart()
        {
            // A recording printer is set so that paying prints nowhere else.
            Common.CurrentPrinter = new SalesTests.Printer();
            Scan("6900000000014");
            // The ID is kept because the current order is null once payment completes.
            string id = Order.OrderID;
            // the cashier confirms the amount due on the pay screen that 快速结算 opens
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            // A WinForms timer ticks on the UI thread even inside the pay screen's modal loop, so
            // it can find the visible FrmPay and call its private Pay; it stops itself first so
            // that Pay runs only once.
            t.Tick += (s, e) => Application.OpenForms.OfType<FrmPay>().Where(f => f.Visible).ToList().ForEach(f => { t.Stop(); f.GetType().GetMethod("Pay", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null }); });
            t.Start();
            // This call returns only after the pay screen closes, which the timer above brings
            // about.
            Call("btnFastPay_BtnClick", null, EventArgs.Empty);
            t.Dispose();
            Assert.Equal(1, new OrderBll().SelectEntity(id).IsFinish);
            Assert.Null(Order);
            Assert.Empty(Get<List<object>>("listLeftSource"));
        }

        [Fact]
        public void LockOpensOnlyForTheCashiersPassword()
        {
            // the login reply gives the password as an MD5 hex
            Common.LoginUser.UsePassword = "E1DB6F0379E148A24BE84916D1457BD0";
            // The lock form is never shown; DoEnter is called directly and its result is read from
            // DialogResult, which stays None after a wrong password.
            var frm = new FrmLock();
            var box = (TextBox)typeof(FrmLock).GetField("txtPassword", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            MethodInfo enter = typeof(FrmLock).GetMethod("DoEnter", BindingFlags.Instance | BindingFlags.NonPublic);
            box.Text = "654321";
            enter.Invoke(frm, null);
            Assert.Equal(DialogResult.None, frm.DialogResult);
            box.Text = "123456";
            enter.Invoke(frm, null);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }

        [Fact]
        public void PayingAnEmptyCartIsRefused()
        {
            // With nothing scanned, paying opens no pay screen and writes no order.
            Call("btnPay_BtnClick", null, EventArgs.Empty);
            Assert.Empty(Application.OpenForms.OfType<FrmPay>());
            Assert.Empty(new OrderBll().Search("", null).Result);
        }
    }
}
