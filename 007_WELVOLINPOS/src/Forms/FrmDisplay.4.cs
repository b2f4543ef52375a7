/*
 * Runs a display form whose left panel shows a shopping cart and payment amounts, and whose right
 * panel shows greeting text, a date line, a Gecko browser and a changing background of logo and
 * advert images. Callers push sale state in through the Set*Text and cart methods, and
 * AddShopingCart and SetShopingCart recompute the quantity and total labels from the cart after
 * each change. DisplayPicture and ShowLogoRow walk rows from the data layer, and each row's type
 * picks an image background, an HTML page, or expansion into the full ad picture set. They share
 * the isPlaying flag: clearing it stops DisplayPicture, and an image shown by ShowLogoRow clears
 * it. Background images are held in currentBackground, and each replacement disposes the one
 * before. The static helpers at the end cast object arguments to concrete types and set one
 * property or make one call; the designer code builds the layout with them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using WELVOLIN.Controls.Forms;
using System.IO;
using WELVOLIN.Controls;
using WELVOLIN.Models;
using WELVOLIN.Bll;
using WELVOLIN.Common.Printer;
using WELVOLIN.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Common.Loger;
using Gecko;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmDisplay : FrmBase
    {
        
        /// <summary>
        /// Blanks every amount label and empties the cart, then creates the Gecko browser only on
        /// the first call; later calls keep the existing browser and do not navigate it again.
        /// </summary>
        private void InitDisplay()
        {
            lblAlreadyPayAmount.Text = "";
            lblDiscountAmount.Text = "";
            lblPay.Text = "";
            lblShouldAmount.Text = "";
            lblTotalAmount.Text = "";
            lblchange.Text = "";
            lblAmount.Text = "";
            lblWaitChangeAmount.Text = "";
            myShopingCart1.ClearItems("");

            // nav stays null until this point, so HtmlControl returns null before the first
            // InitDisplay.
            if (nav == null)
            {
                nav = new GeckoWebBrowser();
                AddToControls(this.tlpRight.Controls, nav);
                SetDock(nav, System.Windows.Forms.DockStyle.Fill);
                SetLocation(nav, new System.Drawing.Point(3, 193));
                SetName(nav, "nav");
                SetSize(nav, new System.Drawing.Size(354, 572));
                SetTabIndex(nav, 2);
                // The page path is appBasePath joined directly with tip.html, so appBasePath must
                // end with a separator for this to name a file inside that folder.
                nav.Navigate((appBasePath + "tip.html"));
            }
        }

        /// <summary>
        /// 显示底部客显文
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="IsTop">是否显示在头部</param>
        public void ShowAdText(string msg, bool IsTop = false)
        {
            // strMsg keeps the last message, and StyleLabel2 receives it whichever value IsTop
            // has.
            strMsg = msg;
            if (IsTop)
            {
                StyleLabel2.Text = msg;
            }
            else
                StyleLabel2.Text = msg;
        }

        /// <summary>
        /// Shows the fixed greeting on StyleLabel1 when there is no first table or it has no rows;
        /// otherwise plays rows through ShowLogoRow from the last row to the first, skipping rows
        /// whose SHOP_LOGO_STATE reads as true.
        /// </summary>
        public void SetStartLogoText(DataSet ds)
        {
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1)
            {
                StyleLabel1.Text = "欢迎光临";
                return;
            }

            var rowCount = ds.Tables[0].Rows.Count;
            DataRow[] array = new DataRow[rowCount];
            // Rows are copied to an array so the loop indexes a fixed snapshot; index runs from
            // rowCount down to 1 and index - 1 addresses the row, e.g. 3 rows visit 2, 1, 0.
            ds.Tables[0].Rows.CopyTo(array, 0);
            for (var index = rowCount; index > 0; index--)
            {
                // BooleanConverter accepts True or False in any letter case; a value it cannot
                // parse, such as an empty or DBNull field, throws out of this method, since the
                // try in ShowLogoRow covers only the row's display.
                if (!(bool)TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(array[index - 1]["SHOP_LOGO_STATE"].ToString()))
                {
                    ShowLogoRow(array[index - 1]);
                }
            }
        }


        /// <summary>
        /// Clears isAnimalRunning first, then shows msg as text when GetLogoMode returns 1, or
        /// starts the bitmap animation for any other mode; a null msg throws in mode 1.
        /// </summary>
        public void LogoAnimalMsg(object msg)
        {
            isAnimalRunning = false;
            if (1 == GetLogoMode())
            {
                SetAnimalText(msg.ToString());
            }
            else
            {
                // A new list is filled through the ref parameter from animalPicturePath, and its
                // order is reversed before StartAnimal plays it.
                animalBitmaps = new List<System.Drawing.Bitmap>();
                new DisplayBll().GetAllDisplayPicture(animalPicturePath, ref animalBitmaps);
                animalBitmaps.Reverse();
                StartAnimal();
            }
        }

        /// <summary>
        /// Clears the flag before StopAnimal runs, the same order LogoAnimalMsg uses before
        /// starting.
        /// </summary>
        public void CloseAnimal()
        {
            isAnimalRunning = false;
            StopAnimal();
        }

        public void CloseAdverPicture()
        {
            HideAdverPicture();
        }

        /// <summary>
        /// Returns null until InitDisplay has created the browser.
        /// </summary>
        public GeckoWebBrowser HtmlControl
        {
            get { return nav; }
        }

        public void SetTableStyle()
        {
            SetTableLayoutStyle(tlpLeft, null, "10", "0", null);
        }

        /// <summary>
        /// Resizes tlpLeft and moves its first child, which in the designer layout is
        /// myShopingCart1, the first control added; a tlpLeft with no children throws on
        /// Controls[0].
        /// </summary>
        public void SetTableStyleAdjust(System.Drawing.Size size,Point loc)
        {
            SetSize(tlpLeft, size);
            SetLocation(tlpLeft.Controls[0] as Control, loc);
        }

        /// <summary>
        /// Takes ownership of img as the current background. A null image leaves the current
        /// background as it is. A later set of either kind, or RemoveBackGround, disposes it.
        /// </summary>
        public void SetBackGround(Image img)
        {
            if (img == null)
                return;
            Image previous = currentBackground;
            currentBackground = img;
            this.BackgroundImage = img;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // The identity check keeps a second call with the same image from disposing the image
            // that is now shown.
            if (previous != null && previous != img)
                previous.Dispose();
        }
        public void SetBackGround(string imgpath)
        {
            // A missing file returns before anything is disposed, so the current background stays.
            if (!File.Exists(imgpath))
                return;

            // The previous image is disposed before the new Bitmap is loaded.
            if (currentBackground != null)
            {
                currentBackground.Dispose();
                currentBackground = null;
            }
            // A Bitmap built from a path keeps that file open until the bitmap is disposed.
            currentBackground = new Bitmap(imgpath);
            this.BackgroundImage = currentBackground;
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 去除背景图片
        /// </summary>
        public void RemoveBackGround()
        {
            // Disposes the owned image and clears the form's BackgroundImage reference to it.
            if (currentBackground != null)
            {
                currentBackground.Dispose();
                currentBackground = null;
            }
            this.BackgroundImage = null;
        }

        /// <summary>
        /// Shows one logo row and blocks the calling thread for the row's display time; any
        /// exception is logged and skips the LogoNum increment.
        /// </summary>
        private void ShowLogoRow(DataRow row)
        {
            try
            {
                // SHOP_LOGO_TIME counts seconds here and becomes milliseconds, e.g. 5 gives 5000
                // ms; the unboxing cast needs a boxed int, and any other value throws into the
                // catch.
                int num = (int)row["SHOP_LOGO_TIME"] * 1000;
                string text = row["SHOP_LOGO_TYPE"].ToString();
                // Only the text after the first dot is kept, so image.jpg gives jpg, while a.b.jpg
                // gives b.jpg and matches none of the image types.
                int num2 = text.IndexOf(".");
                if (num2 >= 0)
                {
                    text = text.Substring(num2 + 1);
                }
                if (text == "jpg" || text == "png" || text == "bmp" || text == "image/DIB.bmp")
                {
                    lblticket.DataSource = row;
                    string text2 = appBasePath + row["SHOP_LOGO_PICTURE_PATH"].ToString();
                    if (File.Exists(text2))
                    {
                        // The image becomes the owned background and the thread sleeps for the
                        // full time; isPlaying is then cleared, which ends a DisplayPicture loop
                        // that shares the flag.
                        SetBackGround(Image.FromFile(text2));
                        Thread.Sleep(num);
                        isPlaying = false;
                    }
                }
                else if (row["SHOP_LOGO_TYPE"].ToString() == "A01")
                {
                    // The A01 test uses the raw type, not the text after the dot; such a row
                    // replays the whole ad picture set through SetStartLogoText, which calls back
                    // into this method for each row.
                    SetStartLogoText(WELVOLIN_Shop_Bll.QueryAllAdPic());
                }
                else if (text == "html")
                {
                    // The page path is htmlBasePath plus the file name without folder or
                    // extension, e.g. ads/promo.html gives htmlBasePath + promo; ShowHtmlLogo
                    // receives the time in milliseconds.
                    string fullPath = htmlBasePath + Path.GetFileNameWithoutExtension(row["SHOP_LOGO_HTML_PATH"].ToString());
                    ShowHtmlLogo(fullPath, num);
                }
                // LogoNum counts how often the row was shown; EndEdit ends the edit holding the
                // raised value before CancelEdit is called.
                row.BeginEdit();
                row["LogoNum"] = ((int)row["LogoNum"] + 1);
                row.EndEdit();
                row.CancelEdit();
            }
            catch (System.Exception ex)
            {
                // Errors go to the file logger through the static WriteError helper with a fixed
                // message about the start image.
                WriteError(LogFactory.FileLoger,"显示启动图片出错", ex);
            }
        }

        /// <summary>
        /// Loops over the display screen rows until isPlaying is cleared, fetching the rows again
        /// from DisplayBll on each pass; the calling thread is blocked for the whole run.
        /// </summary>
        public void DisplayPicture()
        {
            DisplayBll displayBll = new DisplayBll();
            // isPlaying is set before the loop; ShowLogoRow, or any other code that clears it,
            // ends the run within about one 100 ms tick.
            isPlaying = true;
            while (isPlaying)
            {
                DataSet allDisplayPicture = null;
                // With no rows the for loop does nothing and the while loop queries again at once.
                DataRow[] geDisplayScreenInfo = displayBll.GetGeDisplayScreenInfo();
                for (int i = 0; i < geDisplayScreenInfo.Length; i++)
                {
                    DataRow dataRow = geDisplayScreenInfo[i];
                    // Here the time counts 100 ms ticks, e.g. SHOP_LOGO_TIME 5 gives 50 ticks of
                    // Thread.Sleep(100), about 5 s, with isPlaying checked before each tick.
                    int num = (int)dataRow["SHOP_LOGO_TIME"] * 10;
                    string text = dataRow["SHOP_LOGO_TYPE"].ToString();
                    int num2 = text.IndexOf(".");
                    if (num2 >= 0)
                    {
                        text = text.Substring(num2 + 1);
                    }
                    if (text == "jpg" || text == "png" || text == "bmp" || text == "image/DIB.bmp")
                    {
                        lblticket.DataSource = dataRow;
                        string text2 = appBasePath + dataRow["SHOP_LOGO_PICTURE_PATH"].ToString();
                        if (File.Exists(text2))
                        {
                            // Image.FromFile keeps the file open until the image is disposed. This
                            // overload stores the image as the current background and
                            // disposes the previous one.
                            SetBackGround(Image.FromFile(text2));
                            for (int j = 0; j < num; j++)
                            {
                                if (!isPlaying)
                                {
                                    break;
                                }
                                Thread.Sleep(100);
                            }
                        }
                    }
                    else
                    {
                        // An A01 row stands for the whole ad picture set, played in row order,
                        // skipping rows whose SHOP_LOGO_STATE reads as true and stopping early
                        // once isPlaying is cleared.
                        if (dataRow["SHOP_LOGO_TYPE"].ToString() == "A01")
                        {
                            allDisplayPicture = WELVOLIN_Shop_Bll.QueryAllAdPic();
                            // The query result must have a first table; it is copied to an array
                            // the same way as in SetStartLogoText.
                            DataRow[] array = new DataRow[allDisplayPicture.Tables[0].Rows.Count];
                            allDisplayPicture.Tables[0].Rows.CopyTo(array, 0);
                            int num3 = 0;
                            while (num3 < array.Length && isPlaying)
                            {
                                DataRow dataRow2 = array[num3];
                                if (!(bool)TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(dataRow2["SHOP_LOGO_STATE"].ToString()))
                                {
                                    // num and text are reused for the inner row, with the same
                                    // tick unit and the same first-dot rule.
                                    num = (int)dataRow2["SHOP_LOGO_TIME"] * 10;
                                    text = dataRow2["SHOP_LOGO_TYPE"].ToString();
                                    int num4 = text.IndexOf(".");
                                    if (num4 >= 0)
                                    {
                                        text = text.Substring(num4 + 1);
                                    }
                                    if (text == "jpg" || text == "png" || text == "bmp" || text == "image/DIB.bmp")
                                    {
                                        lblticket.DataSource = dataRow2;
                                        string text2 = appBasePath + dataRow2["SHOP_LOGO_PICTURE_PATH"].ToString();
                                        if (File.Exists(text2))
                                        {
                                            SetBackGround(Image.FromFile(text2));
                                            for (int k = 0; k < num; k++)
                                            {
                                                if (!isPlaying)
                                                {
                                                    break;
                                                }
                                                Thread.Sleep(100);
                                            }
                                        }
                                    }
                                    else if (text == "html")
                                    {
                                        string fullPath = htmlBasePath + Path.GetFileNameWithoutExtension(dataRow2["SHOP_LOGO_HTML_PATH"].ToString());
                                        // ShowHtmlAdvert receives the time as a tick count here,
                                        // whereas ShowLogoRow passes milliseconds to ShowHtmlLogo.
                                        ShowHtmlAdvert(fullPath, num);
                                    }
                                    // Each inner row that is shown has its own LogoNum raised by
                                    // one.
                                    dataRow2.BeginEdit();
                                    dataRow2["LogoNum"] = ((int)dataRow2["LogoNum"] + 1);
                                    dataRow2.EndEdit();
                                    dataRow2.CancelEdit();
                                }
                                num3++;
                            }
                        }
                        else if (text == "html")
                        {
                            string fullPath = htmlBasePath + Path.GetFileNameWithoutExtension(dataRow["SHOP_LOGO_HTML_PATH"].ToString());
                            ShowHtmlAdvert(fullPath, num);
                        }
                        // The outer row's LogoNum is raised for every non-image row, A01 and HTML
                        // included, but not for image rows.
                        dataRow.BeginEdit();
                        dataRow["LogoNum"] = ((int)dataRow["LogoNum"] + 1);
                        dataRow.EndEdit();
                        dataRow.CancelEdit();
                    }
                    // Leaves the for loop once stopped; the while condition then ends the method.
                    if (!isPlaying)
                    {
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Finds the cart item by the detail hash; a missing item is added as a new entity holding
        /// only the hash and message, otherwise the existing entity's ModifyMsg is changed in
        /// place.
        /// </summary>
        public void SetControlText(int orderDetailGUIDHash, string msg)
        {
            var data = myShopingCart1.GetShopingCartItemBase(orderDetailGUIDHash);
            if (data == null)
            {
                myShopingCart1.Add(new ShoppingOrRefundItemEntity() { OrderDetailGUID = orderDetailGUIDHash, ModifyMsg = msg });
                return;
            }
            (data.DataSource as ShoppingOrRefundItemEntity).ModifyMsg = msg;
        }

        /// <summary>
        /// 修改应付
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="width">加大字号</param>
        public void SetShouldAmountText(string amount,bool width=false)
        {
            // true shows the amount at 32 px bold red, false at 23 px bold black; both use
            // GraphicsUnit.Pixel while the designer starts the label at 23 pt, so after the first
            // call the normal size is measured in pixels.
            if (width)
            {
                SetFont(this.lblShouldAmount, new Font(this.lblShouldAmount.Font.FontFamily.Name, 32f, FontStyle.Bold, GraphicsUnit.Pixel));
                this.lblShouldAmount.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                SetFont(this.lblShouldAmount, new Font(this.lblShouldAmount.Font.FontFamily.Name, 23f, FontStyle.Bold, GraphicsUnit.Pixel));
                this.lblShouldAmount.ForeColor = System.Drawing.Color.Black;
            }
            this.lblShouldAmount.Text = amount;
        }

        /// <summary>
        /// 修改找零金额
        /// </summary>
        /// <param name="amount"></param>
        public void SetChangeAmountText(string amount)
        {
            this.lblWaitChangeAmount.Text = amount;
        }
        public void SetDiscountAmountText(string amount)
        {
            lblDiscountAmount.Text = amount;
        }

        /// <summary>
        /// Clears the amounts and cart; when isClearStartLogo is false it then reloads the ad
        /// pictures and plays them through SetStartLogoText, which can block for each image's
        /// display time.
        /// </summary>
        public void ClearDisplay(bool isClearStartLogo)
        {          
            ClearItemSource();
            if (!isClearStartLogo)
            {
                SetStartLogoText(WELVOLIN_Shop_Bll.QueryAllAdPic());
            }
        }

        public void ClearItemSource()
        {
            this.lblAlreadyPayAmount.Text = "";
            this.lblDiscountAmount.Text = "";
            this.lblPay.Text = "";
            this.lblShouldAmount.Text = "";
            this.lblTotalAmount.Text = "";
            this.lblchange.Text = "";
            this.lblAmount.Text = "";
            this.lblWaitChangeAmount.Text = "";
            this.myShopingCart1.ClearItems("");
        }

        /// <summary>
        /// saleNum is shown after a fixed quantity caption; amount is shown as given.
        /// </summary>
        public void SetTotalAmountText(int saleNum, string amount)
        {
            this.lblTotalAmount.Text = amount;
            this.lblAmount.Text = "数量：" + saleNum;
        }

        /// <summary>
        /// 修改已付
        /// </summary>
        /// <param name="amount"></param>
        public void SetAlreadyPayAmountText(string amount)
        {
            lblAlreadyPayAmount.Text = amount;
        }

        /// <summary>
        /// 修改实收
        /// </summary>
        /// <param name="amount"></param>
        public void SetPayAmountText(string amount)
        {
            lblPay.Text = amount;
        }

        public void SetDateText(string msg)
        {
            StyleLabelbdate.Text = msg;
        }

        /// <summary>
        /// Adds the item without refreshing the quantity and total labels, unlike AddShopingCart.
        /// </summary>
        public void SetShopingCart(BaseEntity item)
        {
            this.myShopingCart1.Add(item);
        }

        /// <summary>
        /// Applies one cart change by operation type, then refreshes the quantity and total labels
        /// from the cart, e.g. a total of 12.5 shows as 12.50; a null item returns before anything
        /// changes, and an unlisted operation only refreshes the totals.
        /// </summary>
        public void AddShopingCart(ShoppingOrRefundItemEntity item, DBOperationType operateMothod, bool isCheck)
        {
            if (item == null)
                return;
            switch (operateMothod)
            {
                case DBOperationType.Insert:
                    this.myShopingCart1.Add(item);
                    break;
                case DBOperationType.Update:
                    // Update goes through SetShopingCart, which refreshes the totals too, so they
                    // are written twice.
                    SetShopingCart(item.OrderDetailGUID, item.Num);
                    break;
                case DBOperationType.Remove:
                    this.myShopingCart1.RemoveItemSouce(item.OrderDetailGUID);
                    break;
                // Replce removes the entry under OldOrderDetailGUID before adding the new item, so
                // the totals count only the new item.
                case DBOperationType.Replce:
                    this.myShopingCart1.RemoveItemSouce(item.OldOrderDetailGUID);
                    this.myShopingCart1.Add(item);
                    break;
                case DBOperationType.Delete:
                    this.myShopingCart1.RemoveItemSouce(item.OrderDetailGUID);
                    break;
                default:
                    break;
            }
            SetTotalAmountText(this.myShopingCart1.Num, this.myShopingCart1.TotalAmount.ToString("0.00"));
        }

        /// <summary>
        /// The selection is assigned even when no item matches, which clears it; focus moves to the
        /// cart only when an item was found.
        /// </summary>
        public void SetShoppiningSelectedItem(int orderDetailGUIDHash)
        {
            var d = this.myShopingCart1.GetShopingCartItemBase(orderDetailGUIDHash);
            myShopingCart1.SelectItem = d ;
            if (d != null)
                myShopingCart1.Focus();
        }

        public IList<BaseEntity> GetShoppingCarItemSource()
        {
            return this.myShopingCart1.ItemsSource;
        }

        /// <summary>
        /// Changes the quantity of the item with this hash through SetChanged, then recomputes both
        /// labels from the cart.
        /// </summary>
        public void SetShopingCart(int orderDetailGUIDHash, decimal num)
        {
            this.myShopingCart1.SetChanged(orderDetailGUIDHash, num);
            SetTotalAmountText(this.myShopingCart1.Num, this.myShopingCart1.TotalAmount.ToString("0.00"));
        }

        /// <summary>
        /// Each helper from here to the end casts its object arguments to a concrete type and then
        /// sets one property or makes one call; an argument of another type throws
        /// InvalidCastException, and each is marked not to be inlined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToControls(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// name is cast to string, so a null name passes through while a non-string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((System.Windows.Forms.Control)control).TabIndex = index;
        }

        /// <summary>
        /// The cart helpers cast to UCShopingCart and set its display options; SetSelectItem
        /// accepts null, as the designer code passes, to start with no selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCartType(object cart, WELVOLIN.Controls.Controls.ShopingCartType type)
        {
            ((WELVOLIN.Controls.Controls.UCShopingCart)cart).CarType = type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanModifyNum(object cart, bool value)
        {
            ((WELVOLIN.Controls.Controls.UCShopingCart)cart).IsCanModefyNum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowCode(object cart, bool value)
        {
            ((WELVOLIN.Controls.Controls.UCShopingCart)cart).IsShowCode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowOldPrice(object cart, bool value)
        {
            ((WELVOLIN.Controls.Controls.UCShopingCart)cart).IsShowOldPrice = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectItem(object cart, object item)
        {
            ((WELVOLIN.Controls.Controls.UCShopingCart)cart).SelectItem = (WELVOLIN.Controls.Controls.UCShopingCartItemBase)item;
        }

        /// <summary>
        /// Builds an opaque color; each component must lie in 0 to 255, or Color.FromArgb throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCount(object panel, int count)
        {
            ((System.Windows.Forms.TableLayoutPanel)panel).ColumnCount = count;
        }

        /// <summary>
        /// Returns the styles collection as object so it can be handed to AddColumnStyle, which
        /// returns the index of the added style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnStyles(object panel)
        {
            return ((System.Windows.Forms.TableLayoutPanel)panel).ColumnStyles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddColumnStyle(object styles, object style)
        {
            return ((System.Windows.Forms.TableLayoutColumnStyleCollection)styles).Add((System.Windows.Forms.ColumnStyle)style);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableControls(object panel)
        {
            return ((System.Windows.Forms.TableLayoutPanel)panel).Controls;
        }

        /// <summary>
        /// Places the control at the given column and row of the TableLayoutPanel's control
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTableControl(object controls, object control, int column, int row)
        {
            ((System.Windows.Forms.TableLayoutControlCollection)controls).Add((System.Windows.Forms.Control)control, column, row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowCount(object panel, int count)
        {
            ((System.Windows.Forms.TableLayoutPanel)panel).RowCount = count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowStyles(object panel)
        {
            return ((System.Windows.Forms.TableLayoutPanel)panel).RowStyles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddRowStyle(object styles, object style)
        {
            return ((System.Windows.Forms.TableLayoutRowStyleCollection)styles).Add((System.Windows.Forms.RowStyle)style);
        }

        /// <summary>
        /// SetShouldAmountText uses this to swap the amount label's font; the font argument must be
        /// a Font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color WhiteColor()
        {
            return System.Drawing.Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object label, System.Drawing.ContentAlignment alignment)
        {
            ((System.Windows.Forms.Label)label).TextAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, System.Windows.Forms.Padding margin)
        {
            ((System.Windows.Forms.Control)control).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout layout)
        {
            ((System.Windows.Forms.Control)control).BackgroundImageLayout = layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color RedColor()
        {
            return System.Drawing.Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color BlackColor()
        {
            return System.Drawing.Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).MinimumSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, System.Windows.Forms.Padding padding)
        {
            ((System.Windows.Forms.Control)control).Padding = padding;
        }

        /// <summary>
        /// Needs a ContainerControl such as a Form, since AutoScaleMode belongs to that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object form, object icon)
        {
            ((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;
        }

        /// <summary>
        /// Same assignment as SetName; the designer code uses it for the form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowIcon = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowInTaskbar = value;
        }

        /// <summary>
        /// handler must be an EventHandler; each call adds another subscription, so two calls run
        /// the handler twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddVisibleChangedHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).VisibleChanged += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        /// <summary>
        /// Same call as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// The item helpers read the data source, operation type and quantity of cart entries and
        /// write SaleNum on an order detail; each throws when given another type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemDataSource(object item)
        {
            return ((WELVOLIN.Controls.Controls.ShopingCartItemEntity)item).DataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WELVOLIN.Models.DBOperationType GetIdentify(object entity)
        {
            return ((WELVOLIN.Models.BaseEntity)entity).Identify;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetItemNum(object item)
        {
            return ((WELVOLIN.Controls.Controls.ShopingCartItemEntity)item).Num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSaleNum(object detail, decimal num)
        {
            ((WELVOLIN.Models.WELVOLIN_Order_Detail)detail).SaleNum = num;
        }

        /// <summary>
        /// With GetBaseDirectory, gives the application domain's base directory as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return System.AppDomain.CurrentDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory(object domain)
        {
            return ((System.AppDomain)domain).BaseDirectory;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Guid NewGuid()
        {
            return System.Guid.NewGuid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtension(object path)
        {
            return System.IO.Path.GetExtension((string)path);
        }

        /// <summary>
        /// string.Concat treats a null part as empty, e.g. a, null, b, c gives abc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// ToLower uses the current culture; a null text throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Counts only a List&lt;string&gt;; any other list type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        /// <summary>
        /// Returns full paths of the files directly in the directory, without subfolders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFiles(object directory)
        {
            return System.IO.Directory.GetFiles((string)directory);
        }

        /// <summary>
        /// File.Delete does nothing when the file does not exist, but throws when the folder is
        /// missing or the file is in use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileLoger()
        {
            return WELVOLIN.Common.Loger.LogFactory.FileLoger;
        }

        /// <summary>
        /// Writes the message and exception through IFileLoger; ShowLogoRow passes
        /// LogFactory.FileLoger here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteError(object loger, object message, object exception)
        {
            ((WELVOLIN.Common.Loger.IFileLoger)loger).WriteError((string)message, (System.Exception)exception);
        }

        /// <summary>
        /// Passes the control and the action to ControlHelper.ThreadInvokerControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOnControl(object control, object action)
        {
            WELVOLIN.Controls.ControlHelper.ThreadInvokerControl((System.Windows.Forms.Control)control, (System.Action)action);
        }

        /// <summary>
        /// List.Clear only drops the references; the bitmaps themselves are not disposed by this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBitmaps(object bitmaps)
        {
            ((System.Collections.Generic.List<System.Drawing.Bitmap>)bitmaps).Clear();
        }

        /// <summary>
        /// Image.FromFile keeps the file locked until the image is disposed, for example through
        /// DisposeImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadImage(object path)
        {
            return System.Drawing.Image.FromFile((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImage(object image)
        {
            ((System.Drawing.Image)image).Dispose();
        }
    }
}
