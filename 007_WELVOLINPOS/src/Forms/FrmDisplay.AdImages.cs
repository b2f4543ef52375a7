/*
 * Fetches a list of ad image paths from APIHelper and downloads each one into PosRootPath\display
 * under the application base directory. It then deletes local files that are not in that list.
 * Finally it reloads the whole folder into bitmaps on the form's thread and shows the first one,
 * enabling JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN only when there is more than one image.
 * OrderChanged is a separate routine that copies a cart item's Num into its WELVOLIN_Order_Detail.
 */
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms
{
    public partial class FrmDisplay : FrmBase
    {
        /// <summary>
        /// 下载广告图片并轮播
        /// </summary>
        private void DownLoadWmvAndShow()
        {
            try
            {
                var todayImg = APIHelper.GetAdvImages();
                var todayImgs = new List<string>();
                foreach (var imgPath in todayImg)
                {
                    string webImgAndFilePath, fileName;
                    fileName = AppDomain.CurrentDomain.BaseDirectory + "PosRootPath\\display" + Path.DirectorySeparatorChar + Path.GetFileName(imgPath);
                    webImgAndFilePath = CheckIsXP(imgPath);
                    var xxfilelist = HttpMethods.DownloadFile(webImgAndFilePath, fileName);
                    // An empty result means the download did not succeed, so the name is left out
                    // of todayImgs and any older local file with that name is deleted below.
                    if (string.IsNullOrEmpty(xxfilelist))
                    {
                        continue;
                    }
                    // Names are lowercased so the Contains check below matches regardless of case,
                    // e.g. "Ad1.JPG" and "ad1.jpg".
                    todayImgs.Add(Path.GetFileName(fileName).ToLower());
                }
                // Cleanup runs only when at least one download succeeded, so an empty list or
                // all-failed downloads leave the existing folder untouched.
                if (todayImgs.Count > 0)
                {
                    string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "PosRootPath\\display\\");
                    foreach (string file in files)
                    {
                        if (!todayImgs.Contains(Path.GetFileName(file).ToLower()))
                        {
                            // A failed delete is ignored so one locked file does not stop the rest
                            // from being removed.
                            try
                            {
                                File.Delete(file); //删除那些下载下来，但是没有了图片资源
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("处理图片时出错", e);
            }
            // Runs even after an error, so files already on disk are still shown; Invoke runs
            // ShowImages on the thread that owns the form's controls.
            this.Invoke(new Action(ShowImages));
        }

        /// <summary>
        /// 加载本地广告图片，显示第一张，多于一张时开始轮播
        /// </summary>
        private void ShowImages()
        {
            // Disabled before the list is disposed and rebuilt, and enabled again only at the end
            // if there are at least two images.
            JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN.Enabled = false;
            LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK.ForEach(DisposeBitmap);
            LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK.Clear();
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "PosRootPath\\display\\");
            foreach (string file in files)
            {
                Image img = Image.FromFile(file);
                // Copying into a new Bitmap and disposing the original releases the file lock
                // taken by Image.FromFile, so later downloads can overwrite or delete the file.
                Bitmap bitmap = new Bitmap(img);
                img.Dispose();
                LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK.Add(bitmap);
            }
            if (LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK.Count <= 0)
            {
                return;
            }
            GDLGCKBLMJLLHGLLMADLONCFPNMPNCOFNOCJ.BackgroundImage = LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK[0];
            CABKKPAMENMJGBJMGLBHBIBMBDDDGHLHMMON = 0;
            // With exactly one image it stays as a static background and the rotation is not
            // enabled.
            if (LBNJEPKGJNNEPNMBBKBFFFPPIPGHJEJCMALK.Count <= 1)
            {
                return;
            }
            JBMCEGKKCLKJEJPCJNNMJBLBFBCJJJFEPIDN.Enabled = true;
        }

        private static void DisposeBitmap(Bitmap bitmap)
        {
            bitmap.Dispose();
        }

        private static void OrderChanged(ShopingCartItemEntity item)
        {
            WELVOLIN_Order_Detail gItem1;
            gItem1 = (WELVOLIN.Models.WELVOLIN_Order_Detail)item.DataSource;
            // Rows marked for deletion keep their old SaleNum.
            if (gItem1.Identify == DBOperationType.Delete)
            {
                return;
            }
            gItem1.SaleNum = item.Num;
        }
    }
}
