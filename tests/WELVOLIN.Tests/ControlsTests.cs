/*
 * Exercises the custom WinForms controls directly: adding goods to the shopping cart and
 * incrementing one, paging a list, number-only text input, combo box selection, and drawing a
 * drop-down item. There is no message loop, so key presses and item drawing are simulated by
 * invoking non-public methods through reflection. Only the cart test shows a form, because its
 * assertions depend on child visibility.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using Xunit;

namespace WELVOLIN.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ShopingCart_AddsTwoGoods_AndChangesQuantity()
        {
            using (Form form = new Form())
            {
                // Size and CartType are set before the cart is added and shown, so its item
                // controls are laid out at that size.
                UCShopingCart cart = new UCShopingCart { CartType = ShopingCartType.Line, Size = new Size(592, 455) };
                form.Controls.Add(cart);
                // A child's Visible reads false while its form is hidden, so the form must be
                // shown before counting visible item controls.
                form.Show();
                cart.Add(new ShopingCartItemEntity { GoodsCode = "6901234567890", Name = "A", Price1 = "2.50", Price2 = "2.50", Money = "2.50", Num = 1 });
                cart.Add(new ShopingCartItemEntity { GoodsCode = "6901234567891", Name = "B", Price1 = "4.00", Price2 = "3.00", Money = "3.00", Num = 1 });
                // Only visible item controls are counted, so this confirms that two lines are
                // displayed.
                Assert.Equal(2, cart.ItemControls.Count(p => p.Visible));

                // "+" on line B: its quantity and amount follow.
                cart.ItemControls.First(p => p.DataSource == cart.Source[1]).NumAddClick();

                Assert.Equal(2m, cart.Source[1].Num);
                // The amount follows Price2: 2 × 3.00 = 6.00, not Price1's 4.00.
                Assert.Equal("6.00", cart.Source[1].Money);
            }
        }

        [Fact]
        public void Pager_PagesA25ItemSource()
        {
            // Twenty-five items in pages of 10 give pages starting at 0, 10 and 20, with the last
            // holding 5.
            UCPagerControl pager = new UCPagerControl { Source = Enumerable.Range(0, 25).Cast<object>().ToList(), PageSize = 10 };
            List<object> shown = null;
            pager.ShowChanged += lst => shown = lst;

            // Reload raises ShowChanged with the first page; the handler keeps only the latest
            // list.
            pager.Reload();
            Assert.Equal(Enumerable.Range(0, 10).Cast<object>(), shown);
            pager.NextPage();
            pager.NextPage();
            Assert.Equal(Enumerable.Range(20, 5).Cast<object>(), shown);
            pager.NextPage();
            // NextPage on the last page leaves StartIndex at 20.
            Assert.Equal(20, pager.StartIndex);
            pager.LastPage();
            // From StartIndex 20, LastPage steps back one page to items 10 to 19.
            Assert.Equal(Enumerable.Range(10, 10).Cast<object>(), shown);
        }

        [Fact]
        public void TextBoxEx_NumberInput_RefusesALetter()
        {
            UCTextBoxEx box = new UCTextBoxEx { InputType = TextInputType.Number };
            box.InputText = "12";
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            // OnKeyPress is protected, so it is invoked on the inner txtInput. Handled set to true
            // means the letter was refused.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box.txtInput, new object[] { letter });
            Assert.True(letter.Handled);

            box.txtInput.Text = "12a";
            // Setting Text directly skips the key filter. InputText still rejects "12a" and keeps
            // "12", while "12.5" is accepted.
            Assert.Equal("12", box.InputText);
            box.txtInput.Text = "12.5";
            Assert.Equal("12.5", box.InputText);
        }

        [Fact]
        public void ComboBox_RaisesSelectionEvent()
        {
            UCComboBox combo = new UCComboBox
            {
                Source = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("1", "One"), new KeyValuePair<string, string>("2", "Two") }
            };
            int raised = 0;
            combo.SelectedChangedEvent += (s, e) => raised++;

            // Setting SelectedValue from code raises SelectedChangedEvent exactly once and moves
            // the text and index to the matching pair.
            combo.SelectedValue = "2";

            Assert.Equal(1, raised);
            Assert.Equal("Two", combo.SelectedText);
            Assert.Equal(1, combo.SelectedIndex);
        }

        [Fact]
        public void ComboBox_DropDownDrawsChineseItems()
        {
            // Mono's drop-down list draws each item through the box's HandleDrawItem, ItemHeight high.
            ComboBox box = new UCComboBox { Source = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("DaHua_TM", "大华TM") } }.Controls.OfType<ComboBox>().Single();
            using (Bitmap bmp = new Bitmap(200, box.ItemHeight))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Item 0 is drawn into the bitmap through the private HandleDrawItem, with no
                // window needed.
                typeof(ComboBox).GetMethod("HandleDrawItem", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(box, new object[] { new DrawItemEventArgs(g, box.Font, new Rectangle(0, 0, 200, box.ItemHeight), 0, DrawItemState.None) });
                // The test passes when any of the 200 × ItemHeight pixels has brightness below
                // 0.5.
                Assert.Contains(Enumerable.Range(0, 200 * box.ItemHeight), i => bmp.GetPixel(i % 200, i / 200).GetBrightness() < 0.5f);
            }
        }
    }
}
