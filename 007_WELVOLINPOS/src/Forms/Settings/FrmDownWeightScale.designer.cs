using System;
using System.Text;
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmDownWeightScale : FrmTemp1
    {
        void DownData()
        {
            var strIds = new StringBuilder();
            weightScaleDownloads.ForEach(p =>
            {
                strIds.Append("," + p.GoodsID);
            });

            var res = goodsBll.Search(" Special like '%" +
                                      strIds.ToString().TrimEnd(',') + "%' ", "");
            LogFactory.DBLoger.Write("电子秤", "导出电子秤商品", WELVOLIN.POS.Helpers.Common.LoginUser.UseName, null);
            ControlHelper.ThreadInvokerControl(this, () =>
            {
                if (res.Code == ResultCode.Success)
                {
                    if (res.Result.Count > 0)
                    {
                        try
                        {
                            var dt = new System.Data.DataTable();
                            dt.Columns.Add("编码");
                            dt.Columns.Add("名称");
                            string preCategoryName = string.Empty;
                            foreach (var r in res.Result)
                            {
                                if (preCategoryName != r.Category_Id)
                                {
                                    if (categoryNames.ContainsKey(r.Category_Id))
                                    {
                                        if (!string.IsNullOrEmpty(preCategoryName))
                                        {
                                            dt.Rows.Add("", "");
                                        }
                                        dt.Rows.Add("[" + categoryNames[r.Category_Id] + "]", "");
                                        preCategoryName = r.Category_Id;
                                    }
                                }
                                dt.Rows.Add(r.Code, r.Name);
                            }
                            if (this.file.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            {
                                WELVOLIN.Utils.Excel.NPOIExcel.ExportDTtoExcel(dt, "Sheet1", this.file.FileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ShowTipsError(ex.Message);
                            LogFactory.FileLoger.WriteError("Forms.Goods.FrmOption.Down", ex);
                        }
                    }
                    else
                    {
                        this.ShowTipsInfo("没有需要导出的商品");
                    }
                }
                else
                {
                    this.ShowTipsError("查询商品信息异常:" + res.ErrorMsg);
                }
            });
        }
    }
}
