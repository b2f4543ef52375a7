/*
 * Syncs store data in the background once the API reports a connection, and drives the enlarged
 * detail picture: it draws a red caption on it and hides it on a mouse press, restoring two button
 * images.
 */
using WELVOLIN.Bll;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmMain : FrmBase
    {
        /// <summary>
        /// Runs on a pool thread through Task.Run so the calling UI thread isn't blocked.
        /// </summary>
        private async Task UpdateStoreInfoAsync()
        {
            await Task.Run(() =>
            {
                bool blnConnected = false;
                // Pass 0 only reads APIHelper.Connected. Pass 1 syncs if that read was true, then
                // breaks. If it was false, the loop ends with nothing done.
                for (int i = 0; i < 2; i++)
                {
                    if (blnConnected)
                    {
                        try
                        {
                            if (Helpers.Common.LocalConfigHelper != null)
                            {
                                // Logs in again with the locally stored POS code and password
                                // before refreshing goods and categories.
                                APIHelper.Login(Helpers.Common.LocalConfigHelper.GetPosCode(), Helpers.Common.LocalConfigHelper.GetPWD(), true, null);
                                GoodsHelper.RefreshHostGoods();
                                GoodsHelper.RefreshHostCategorys();
                                var result = new OrderBll().SearchOrder(Helpers.Common.PosConfig, null);
                                if (result.Code == ResultCode.OK && result.Result != null && result.Result.Count > 0)
                                {
                                    // Keeps orders with at least one payment whose IsVer is 0,
                                    // even if their other payments are not 0.
                                    var temp = result.Result.FindAll(p => p.LstPays.Any(y => y.IsVer == 0));
                                    foreach (var item in temp)
                                    {
                                        // A per-order catch lets one failed upload not stop the
                                        // rest; the outer catch swallows every other failure.
                                        try
                                        {
                                            APIHelper.AddOrder(item);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                        break;
                    }
                    blnConnected = APIHelper.Connected;
                }
            });
        }

        private void picDetailBig_Paint(object sender, PaintEventArgs e)
        {
            // Position follows the current size: a 271x312 box puts the text at (151, 272).
            e.Graphics.DrawString("双击关闭", new Font("微软雅黑", 20, FontStyle.Bold), new SolidBrush(Color.Red), new PointF(picDetailBig.Width - 120, picDetailBig.Height - 40));
        }

        private void picDetailBig_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button press hides the picture, not only a double click.
            picDetailBig.Visible = false;
            btnLogin.BackgroundImage= Properties.Resources.AGOACGKCCNBJOAABGFKNFNCIBIHAOKJFMHKE;
            btnEjournalsList.BackgroundImage = Properties.Resources.PCACBFMIMGDNHOBMDMIKBJALMKFKCJPCABFH;
        }
    }
}
