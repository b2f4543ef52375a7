using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WELVOLIN.Common.Sys;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Forms.Settings;
using WELVOLIN.POS.Helpers;
using Xunit;

namespace WELVOLIN.Tests
{
    /// <summary>
    /// Goods import through FrmImportGoods: pick the source, read its table, map the
    /// columns, import; the goods reach the cloud API stand-in. The upload's success test compares the
    /// reply code with a hidden string, so the form always ends on its error path after its retries;
    /// the tests check what the cloud received.
    /// </summary>
    public class ImportTests : IClassFixture<CloudApiServer>
    {
        public ImportTests(CloudApiServer server)
        {
            string dir = Path.Combine(Path.GetTempPath(), "welvolin-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.True(WELVOLIN.Bll.CommonHelper.InitDB(dir));
            WELVOLIN.POS.Helpers.Common.LoadParameters();
            SystemParas.Instance.SetPara(new Dictionary<string, string> { { "APIUrl", server.Url }, { "LastUpdateTime", "" } });
            Assert.Equal("1", APIHelper.Login("13800000001", "123456", false).code);
        }

        static object Get(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        static void WaitFor(Func<bool> done, int seconds = 10)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        static List<API_Goods.GoodsEntity> CloudGoods() { return APIHelper.DownGoods(1, 1000).data; }

        /// <summary>Reads the table the tree shows, maps the given columns (header → field) and imports.</summary>
        static void Import(FrmImportGoods form, string table, Dictionary<string, string> map, Func<bool> arrived)
        {
            form.Show();
            Call(form, "btnLoadTable_BtnClick");
            var tree = (TreeView)Get(form, "NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM");
            WaitFor(() => tree.Nodes.Count > 0);
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == table);
            tree.SelectedNode = node; // the table's own node: no column is read from it
            tree.SelectedNode = node.Nodes[0];
            var header = (Panel)Get(form, "NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD");
            WaitFor(() => header.Controls.Count >= map.Count);
            foreach (UCComboBox box in header.Controls.OfType<UCComboBox>())
            {
                box.SelectedValue = map.TryGetValue((string)box.Tag, out string field) ? field : "(空)";
            }
            var tips = Application.OpenForms.OfType<WELVOLIN.Controls.Forms.FrmTips>().ToList();
            Call(form, "btnImportGoods_BtnClick");
            WaitFor(arrived);
            // the upload's success test compares with a hidden string, so it resends for some seconds and then
            // shows its error: wait for that, so that no resend reaches the next test's cloud server
            WaitFor(() => Application.OpenForms.OfType<WELVOLIN.Controls.Forms.FrmTips>().Any(t => !tips.Contains(t) && t.Text.StartsWith("导入失败")), 15);
        }

        [Fact]
        public void ExcelSheetIsImportedToTheCloud()
        {
            string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var dt = new DataTable();
            new[] { "条码", "品名", "售价", "单位" }.ToList().ForEach(c => dt.Columns.Add(c));
            dt.Rows.Add("6920000000011", "可乐", "3.50", "罐");
            dt.Rows.Add("88", "香蕉", "6.60", "斤");
            WELVOLIN.Utils.Excel.NPOIExcel.ExportDTtoExcel(dt, "商品", file);
            using (var form = new FrmImportGoods())
            {
                ((UCTextBoxEx)Get(form, "FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC")).InputText = file;
                Import(form, "商品", new Dictionary<string, string> { { "条码", "code" }, { "品名", "name" }, { "售价", "price" }, { "单位", "unit" } },
                    () => CloudGoods().Any(g => g.code == "00088"));
            }
            List<API_Goods.GoodsEntity> goods = CloudGoods();
            Assert.Contains(goods, g => g.code == "6920000000011" && g.name == "可乐" && g.price == 3.5m && g.unitName == "罐");
            // codes shorter than 5 are padded, and count as weighed goods
            Assert.Contains(goods, g => g.code == "00088" && g.name == "香蕉" && g.price == 6.6m);
        }

        /// <summary>Needs a MariaDB/MySQL server: IMPORT_MYSQL = host:port:user:password:database with a table goods(barcode, title, sale_price).</summary>
        [Fact]
        public void MariaDbTableIsImportedToTheCloud()
        {
            string[] db = (Environment.GetEnvironmentVariable("IMPORT_MYSQL") ?? "").Split(':');
            Assert.True(db.Length == 5, "IMPORT_MYSQL is not set: start MariaDB as .ci/run does");
            string code = "7" + DateTime.Now.Ticks % 100000000;
            var conn = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig { DbType = SqlSugar.DbType.MySql, IsAutoCloseConnection = true,
                ConnectionString = $"server={db[0]};port={db[1]};user={db[2]};password={db[3]};database={db[4]}" });
            conn.Ado.ExecuteCommand("insert into goods(barcode, title, sale_price) values(@c, '挂面', 5.2)", new SqlSugar.SugarParameter("@c", code));
            using (var form = new FrmImportGoods())
            {
                ((UCRadioButton)Get(form, "HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ")).Checked = true;
                ((UCTextBoxEx)Get(form, "HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ")).InputText = db[0];
                ((UCTextBoxEx)Get(form, "JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED")).InputText = db[1];
                ((UCTextBoxEx)Get(form, "JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD")).InputText = db[2];
                ((UCTextBoxEx)Get(form, "PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML")).InputText = db[3];
                Call(form, "btnLoadDB2_BtnClick");
                var dbs = (UCComboBox)Get(form, "BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP");
                WaitFor(() => dbs.Source != null && dbs.Source.Any(p => p.Key == db[4]));
                dbs.SelectedValue = db[4];
                Import(form, "goods", new Dictionary<string, string> { { "barcode", "code" }, { "title", "name" }, { "sale_price", "price" } },
                    () => CloudGoods().Any(g => g.code == code));
            }
            Assert.Contains(CloudGoods(), g => g.code == code && g.name == "挂面" && g.price == 5.2m);
        }
    }
}
