/*
 * Handles two button actions on the goods-import form: importing the rows loaded into the grid,
 * and downloading an import configuration. Import runs a validation pass over every row's
 * ImportEntity tag, then a second pass that left-pads short codes and builds a list of
 * API_ImportGoods with trimmed fields. Download fetches a JSON config for the selected type into a
 * temp file, parses it into importConfig, and deletes the temp file. It then reports the file
 * count through the progress bar and label.
 */
using fastJSON;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Helpers;
using WELVOLIN.POS.Utils;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        private void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                #region 先判断excel格式是否正确

                // The whole import stops at the first bad row, with a warning that gives the row
                // number counted from 1 (i + 1).
                if (DGV1.Rows.Count == 0)
                {
                    FrmTips.ShowTipsWarning(this, "没有可导入的记录");
                    return;
                }

                for (int i = 0; i < DGV1.Rows.Count; i++)
                {
                    // Every row's Tag must be an ImportEntity; any other Tag makes this cast
                    // throw, and the catch at the end of the method handles it.
                    ImportEntity p = (ImportEntity)DGV1.Rows[i].Tag;
                    if (string.IsNullOrEmpty(p.code))
                    {
                        FrmTips.ShowTipsWarning(this, "第" + (i + 1) + "行的代码为空，请重新导入");
                        return;
                    }
                    else if (!PublicHelper.IsNumeric(p.code))
                    {
                        FrmTips.ShowTipsWarning(this, "第" + (i + 1) + "行的代码不是数字，请重新导入");
                        return;
                    }

                    // A name must be non-empty and at most 15 characters, so a 16-character name
                    // stops the import.
                    if (string.IsNullOrEmpty(p.name))
                    {
                        FrmTips.ShowTipsWarning(this, "第" + (i + 1) + "行的名称为空，请重新导入");
                        return;
                    }
                    else if (p.name.Length > 15)
                    {
                        FrmTips.ShowTipsWarning(this, "第" + (i + 1) + "行的名称长度不能大于15个字符");
                        return;
                    }
                }
                #endregion

                #region 开始电商提交导入
                List<API_ImportGoods> lstGoods = new List<API_ImportGoods>();
                for (int i = 0; i < DGV1.Rows.Count; i++)
                {
                    ImportEntity p = (ImportEntity)DGV1.Rows[i].Tag;
                    // Rows with an empty code or name are skipped here instead of stopping the
                    // import.
                    if (string.IsNullOrEmpty(p.code) || string.IsNullOrEmpty(p.name))
                    {
                        continue;
                    }

                    //如果不是0开头，需要补齐
                    if (p.code.Length < 5)
                    {
                        // Short codes get leading zeros up to five characters, for example "42"
                        // becomes "00042". Codes of five or more characters are left as they are.
                        p.code = p.code.PadLeft(5, '0');
                    }

                    // Price, singlePrice, spec and unit are trimmed without a null check, so a
                    // null in any of them throws and is reported by the catch below.
                    lstGoods.Add(new API_ImportGoods()
                    {
                        code = p.code.Trim(),
                        name = p.name.Trim(),
                        price = p.price.Trim(),
                        singlePrice = p.singlePrice.Trim(),
                        specName = p.spec.Trim(),
                        unitName = p.unit.Trim(),
                    });
                } 
                #endregion
            }
            catch (Exception ex)
            {
                LogFactory.FileLoger.WriteError("按钮“导出”出错", ex);
                FrmTips.ShowTipsError(this, "导入时发生异常，原因：" + ex.Message);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                //开始读取配置文件
                string strConfigType = mut_ExportType.Text;
                // Holds the raw JSON text read back from the downloaded file.
                string b = null;
                try
                {
                    //先写入本地缓存文件，然后再读取
                    string file = (DirectoryHelper.TempDir + "/config.json");
                    try
                    {
                        // The URL is configUrlBase with the selected type text appended and no
                        // separator. The returned path replaces file, and an empty or whitespace
                        // path counts as a failed download.
                        file = HttpMethods.DownloadFile(this.configUrlBase + strConfigType, file);

                        if (!string.IsNullOrWhiteSpace(file))
                        {
                            b = FileHelper.ReadFromFile(file, Encoding.UTF8);
                            this.importConfig = JSON.ToObject<ImportJsonEntity>(b);
                        }
                        else
                        {
                            this.importConfig = null;
                            LogFactory.FileLoger.WriteError("下载配置文件失败");

                            this.Cut(delegate
                            {
                                EdingTipEx("下载配置文件失败");
                            });
                            return;
                        }
                    }
                    finally
                    {
                        // Runs on success, on a parse exception and on the early return, so the
                        // fixed config.json path is removed after each download attempt.
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any download, read or parse exception clears importConfig, so no config from
                    // an earlier attempt is used.
                    this.importConfig = null;
                    LogFactory.FileLoger.WriteError("下载配置文件失败", ex);

                    this.Cut(delegate
                    {
                        FrmTips.ShowTipsSuccess(this, "下载配置文件失败");
                    }); return;
                }

                this.Cut(delegate
                {
                    // Reached only after a download without an exception. If the JSON parsed to
                    // null or has no down_file, the access throws and goes to the outer catch.
                    PBProcess.MaxValue = this.importConfig.down_file.Rows.Count;
                    PBProcess.Value = this.importConfig.down_file.Rows.Count;
                    LblMsg.Text = ("开始下载文件....，共计下载文件" + this.importConfig.down_file.Rows.Count + "个");
                    FrmTips.ShowTipsSuccess(this, LblMsg.Text);
                });
            }
            catch (Exception ex)
            {
                // Catches errors outside the download block, such as those from the progress
                // update above.
                LogFactory.FileLoger.WriteError("按钮“下载”出错", ex);
                FrmTips.ShowTipsError(this, "下载配置文件出错，原因：" + ex.Message);
            }
        }

        private void btnInit_Click(object sender, EventArgs e)
        {

        }
    }
}
