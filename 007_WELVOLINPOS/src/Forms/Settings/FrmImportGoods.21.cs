/*
 * Imports goods from an Excel sheet. Work loads the named sheet into a DataTable, maps the chosen
 * columns of each row into an ImportEntity, and passes these to Import in batches of 20 along with
 * the replace flag. The progress bar, label and messages are updated only through
 * ThreadInvokerControl, and importState.flag is cleared only after a run that raises no exception.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Utils;
using WELVOLIN.Utils.WinRegistry;
using WELVOLIN.Utils.Excel;
using System.Collections.Generic;
using WELVOLIN.Controls;
using WELVOLIN.Models.Entity;
using WELVOLIN.Common;
using WELVOLIN.Bll;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : WELVOLIN.Controls.Forms.FrmTemp1
    {
        private void Work(string strFile, string strTableName, string strNameCom, string strCodeCom, string strPriceCom, string strsinglePriceCom, string strUnitCom, string strSpecCom, bool blnReplace)
        {

            try
            {
                //开始导入


                var table = WELVOLIN.Utils.Excel.NPOIExcel.ImportExceltoDt(strFile, strTableName);

                // The maximum is set before any batch runs, so the label can show done/total from
                // the first update.
                this.ThreadInvokerControl(() => processImport.MaxValue = table.Rows.Count);


                List<ImportEntity> list_import = new List<Models.Entity.ImportEntity>();
                foreach (DataRow r in table.Rows)
                {
                    string name = r[strNameCom].ToStringExt();
                    string code = r[strCodeCom].ToStringExt();
                    string price = r[strPriceCom].ToStringExt();
                    // Optional columns with an empty column name give an empty string. The name,
                    // code and price columns are always indexed, so a missing one throws and ends
                    // up in the catch.
                    string singlePrice = string.IsNullOrEmpty(strsinglePriceCom) ? "" : r[strsinglePriceCom].ToStringExt();
                    string unit = string.IsNullOrEmpty(strUnitCom) ? "" : r[strUnitCom].ToStringExt();
                    string spec = string.IsNullOrEmpty(strSpecCom) ? "" : r[strSpecCom].ToStringExt();

                    list_import.Add(new ImportEntity()
                    {
                        code = code,
                        name = name,
                        price = price,
                        singlePrice = singlePrice,
                        unit = unit,
                        spec = spec
                    });

                    // Batches of exactly 20 rows. For example, with 45 rows Import runs after rows
                    // 20 and 40, and the progress value moves to 20 and then 40.
                    if (list_import.Count >= 20)
                    {
                        Import(list_import, blnReplace);
                        list_import.Clear();
                        this.ThreadInvokerControl(() =>
                        {

                            processImport.Value = processImport.Value + 20;
                            lblImportInfo.Text = processImport.Value + "/" + processImport.MaxValue;
                        });
                    }

                }
                // The remainder is smaller than 20. In the 45-row example, 5 rows are left here;
                // if the row count is a multiple of 20, this branch is skipped.
                if (list_import.Count > 0)
                {
                    Import(list_import, blnReplace);

                    this.ThreadInvokerControl(() =>
                    {

                        // The progress value jumps to the maximum instead of adding 20, because
                        // the last batch is smaller than 20.
                        processImport.Value = processImport.MaxValue;
                        lblImportInfo.Text = processImport.Value + "/" + processImport.MaxValue;
                    });

                }

                this.ThreadInvokerControl(() =>
                {
                    msg(Application.GetString(51232));
                    processImport.Value = 0;
                    lblImportInfo.Text = "";
                });
            }
            catch (Exception ex)
            {
                // The exception text is appended to the failure message, and the method returns
                // before importState.flag is reset.
                this.ThreadInvokerControl(() => msg(Application.GetString(51210) + ex));
                return;
            }

            this.ThreadInvokerControl(() => importState.flag = false);

        }
    }
}
