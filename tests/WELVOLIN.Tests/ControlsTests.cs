using System.Drawing;
using System.Linq;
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
                UCShopingCart cart = new UCShopingCart { CartType = ShopingCartType.Line, Size = new Size(592, 455) };
                form.Controls.Add(cart);
                form.Show();
                cart.Add(new ShopingCartItemEntity { GoodsCode = "6901234567890", Name = "A", Price1 = "2.50", Price2 = "2.50", Money = "2.50", Num = 1 });
                cart.Add(new ShopingCartItemEntity { GoodsCode = "6901234567891", Name = "B", Price1 = "4.00", Price2 = "3.00", Money = "3.00", Num = 1 });
                Assert.Equal(2, cart.ItemControls.Count(p => p.Visible));

                // "+" on line B: its quantity and amount follow.
                cart.ItemControls.First(p => p.DataSource == cart.Source[1]).NumAddClick();

                Assert.Equal(2m, cart.Source[1].Num);
                Assert.Equal("6.00", cart.Source[1].Money);
            }
        }
    }
}
