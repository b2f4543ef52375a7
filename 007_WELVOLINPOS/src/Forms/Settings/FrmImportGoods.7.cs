/*
 * Collects product-import settings (source type, MySQL or MSSQL connection, SQLite file, table and
 * field mappings), saves them as JSON, and toggles which input groups are visible. btnImport_Click
 * copies the controls into JsonEntity, passes it to the static GetProducts delegate to fill
 * Products, then writes the entity to a file chosen in a save dialog. JsonEntity must be assigned
 * before the import button is clicked, because its properties are written without creating it.
 * Closing is blocked unless DialogResult is OK.
 */
using WELVOLIN.Common.Loger;
using WELVOLIN.Controls.Forms;
using WELVOLIN.Models;
using WELVOLIN.POS.Helpers;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
	public partial class FrmImportGoods : FrmTemp1
	{
		/// <summary>
		/// Joins the non-blank selected texts with ", " and cuts off the trailing separator; if
		/// none are selected it returns null. For example, "A", "" and "B" give "A, B, ", which
		/// becomes "A, B".
		/// </summary>
		private string GetItemList(List<WELVOLIN.Controls.Controls.UCComboBox> ids)
		{
			string stringBuilder = ((IEnumerable<WELVOLIN.Controls.Controls.UCComboBox>)ids).Where(e => !string.IsNullOrWhiteSpace(e.SelectedText))
				.Select(e => e.SelectedText)
				.Aggregate("", (a, e) => a + e + ", ");
			return stringBuilder.Length > 0 ? stringBuilder.Remove(stringBuilder.Length - 2) : null;
		}

		protected override void FrmTemp_FormClosing(object sender, FormClosingEventArgs e)
		{
			base.FrmTemp_FormClosing(sender, e);
			// Runs after the base handler, so the form can only close once DialogResult has been
			// set to OK.
			e.Cancel = (DialogResult != DialogResult.OK);
		}

		public FrmImportGoods()
		{
			InitializeComponent();
		}

		public List<WELVOLIN_Products> Products
		{
			get;
			private set;
		}

		public FrmImportGoods.ImportJsonEntity JsonEntity
		{
			get;
			set;
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			if (base.CheckInputEmpty())
			{
				return;
			}
			this.JsonEntity.SourceType = (string)ucrbtnExcelImport.CheckedItem.Tag;
			string text = (string)ucrbtnMysqlImport.CheckedItem.Tag;
			// In "ip" mode only the MySQL IP is kept, and in "db" mode only the DB name. Either
			// mode keeps the MSSQL values unless they still hold the placeholder set by
			// ucrbtnDbEvent, in which case they are stored as empty.
			this.JsonEntity.MySqlIP = (text == "ip") ? ucTbxMysqlIP.Text : "";
			this.JsonEntity.MySqlDB = ((text == "db") ? ucTbxMysqlDB.Text : "");
			this.JsonEntity.MSSqlIP = (((text == "ip" || text == "db") && ucTbxMssqlIP.Text != "自动获取") ? ucTbxMssqlIP.Text : "");
			this.JsonEntity.MSSqlDB = (((text == "ip" || text == "db") && ucTbxMssqlDB.Text != "自动获取") ? ucTbxMssqlDB.Text : "");
			ImportJsonEntity jsonEntity = this.JsonEntity;
			int mySqlPort;
			// If the port text does not parse, TryParse leaves the port at 0.
			int.TryParse(ucTbxMysqlPort.Text, out mySqlPort);
			jsonEntity.MySqlPort = mySqlPort;
			this.JsonEntity.MySqlUN = ucTbxMysqlUN.Text;
			this.JsonEntity.MySqlPW = ucTbxMysqlPW.Text;
			this.JsonEntity.MySqlDB = ucTbxMysqlDB.Text;
			this.JsonEntity.SqlitePath = ucTbxSqlitePath.Text;
			this.JsonEntity.SqlitePW = ucTbxSqlitePassword.Text;
			this.JsonEntity.SqliteWal = ucTbxSqliteWal.CheckBoxChecked;
			if (this.JsonEntity.SourceType == "mysql" && (string.IsNullOrWhiteSpace(ucTbxMysqlDB.Text) || string.IsNullOrWhiteSpace(ucTbxMysqlIP.Text)) && (string.IsNullOrWhiteSpace(ucTbxMssqlDB.Text) || ucTbxMssqlDB.Text == "自动获取"))
			{
				if (string.IsNullOrWhiteSpace(ucTbxMysqlDB.Text))
				{
					CommonMethod.ShowErrorMessage(this, "MySql 数据库名不能为空！");
					return;
				}
				if (CommonMethod.ShowAffirmMessage(this, "请填写 MySql 数据库名和 IP！") == DialogResult.OK)
				{
					this.JsonEntity.MSSqlDB = "dbo";
					this.JsonEntity.MSSqlIP = "127.0.0.1";
					ucTbxMssqlDB.Text = "dbo";
					ucTbxMssqlIP.Text = "127.0.0.1";
				}
				return;
			}
			this.JsonEntity.Name = ucTbxName.Text.Trim();
			this.JsonEntity.AreaAlias = ucTbxAreaAlias.Text.Trim();
			this.JsonEntity.CompanyAlias = ucTbxCompanyAlias.Text.Trim();
			this.JsonEntity.TableName = ucrbtnTableName.SelectedText;
			this.JsonEntity.Field_Code = ucrbtnId.SelectedText;
			this.JsonEntity.Field_Name = ucrbtnName.SelectedText;
			this.JsonEntity.Field_Price = ucrbtnPrice.SelectedText;
			this.JsonEntity.Field_SinglePrice = ucrbtnSinglePrice.SelectedText;
			this.JsonEntity.Field_Unit = ucrbtnUnit.SelectedText;
			this.JsonEntity.Field_Spec = ucrbtnSpec.SelectedText;
			ImportJsonEntity jEntity = this.JsonEntity;
			// Products is null when no GetProducts handler is attached. The entity is still saved
			// either way.
			Products = FrmImportGoods.GetProducts?.Invoke(jEntity);
			// A pattern such as "yyyyMMdd HH:mm:ss" becomes "yyyyMMdd_HHmmss" once colons are
			// removed and the space is replaced, giving ProductsImportData<date>_<time>.json.
			string fileName = "ProductsImportData" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
			fileName = fileName.Replace(":", "");
			fileName = fileName.Replace(" ", "_");
			fileName += ".json";
			saveFileDialog1.FileName = fileName;
			if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// The name must be non-blank and at most 256 characters. The character check runs only
			// on the file-name part, so a drive colon in the directory is allowed.
			if (!string.IsNullOrWhiteSpace(saveFileDialog1.FileName) && saveFileDialog1.FileName.Length <= 256 && !System.IO.Path.GetFileName(saveFileDialog1.FileName).ContainsAny(new string[] { "/", "\\", ":", "?", ">", "<", ";", "*", "{", "}", "|" }))
			{
				try
				{
					// If the write fails, the error is shown and logged and the method returns
					// before the success tip.
					System.IO.File.WriteAllText(saveFileDialog1.FileName, WELVOLIN.Utils.Json.ToJson(jEntity), System.Text.Encoding.UTF8);
				}
				catch (Exception ex)
				{
					CommonMethod.ShowErrorMessage(this, "保存文件出错，请检查打开文件是否又在使用！");
					LogFactory.DBLoger.Error("保存Json文件出错:", ex);
					return;
				}
				FrmTips.ShowTipsSuccess(this, "导入成功。");
			}
			else
			{
				CommonMethod.ShowErrorMessage(this, "保存路径中含不支持的特殊字符！");
			}
		}

		private void ucrbtnSqlite_CheckedChangeEvent(object sender, EventArgs e)
		{
			// The SQLite group shows only when SQLite is checked and either no user is logged in
			// or the logged-in user's name equals TestUser.
			group4.Visible = (ucrbtnSqlite.CheckValue && (WELVOLIN.POS.Helpers.Common.LoginUser == null || WELVOLIN.POS.Helpers.Common.LoginUser.UseName == TestUser));
		}

		private void ucrbtnExcelExport_CheckedChangeEvent(object sender, EventArgs e)
		{
			ucrbtnMssqlExport.Visible = ucrbtnMysqlExport.Visible;
			if (ucrbtnExcelExport.Visible)
			{
				// A height of 0 collapses row 5 of the layout, and 55 shows it again.
				tableLayoutPanel2.RowStyles[5].Height = 55f;
			}
			else
			{
				tableLayoutPanel2.RowStyles[5].Height = 0f;
			}
		}

		private void ucrbtnMysql_CheckedChangeEvent(object sender, EventArgs e)
		{
			group3.Visible = ucrbtnMysqlImport.CheckValue;
			group2.Visible = ucrbtnMysqlImport.CheckValue;
			group1.Visible = ucrbtnMysqlImport.CheckValue;
			// The MSSQL options appear only when MySQL import is checked and ucrbtnDbExists is
			// hidden. Switching also clears both MSSQL boxes.
			ucrbtnMssqlImport.Visible = (ucrbtnMsqlExport.Visible = (ucrbtnMysqlImport.CheckValue && !ucrbtnDbExists.Visible));
			ucTbxMssqlDB.Text = (ucTbxMssqlIP.Text = "");
		}

		private void ucrbtnDbEvent(object sender, EventArgs e)
		{
			// Does nothing unless ucrbtnMysqlEx is checked. An existing database hides and clears
			// the MSSQL fields; otherwise they show the placeholder text, which btnImport_Click
			// stores as empty.
			if (ucrbtnMysqlEx.CheckValue)
			{
				if (ucrbtnDbExists.CheckValue)
				{
					ucrbtnMssqlImport.Visible = (ucrbtnMsqlExport.Visible = false);
					ucTbxMssqlIP.Text = (ucTbxMssqlDB.Text = "");
				}
				else
				{
					ucrbtnMssqlImport.Visible = (ucrbtnMsqlExport.Visible = true);
					ucTbxMssqlIP.Text = (ucTbxMssqlDB.Text = "自动获取");
				}
			}
		}

		private void ucrbtnMssql_CheckedChangeEvent(object sender, EventArgs e)
		{
			// Checking MSSQL shows group2 and hides group3; unchecking does the reverse. group1 is
			// hidden in both cases.
			group3.Visible = !ucrbtnMssqlImport.CheckValue;
			group2.Visible = ucrbtnMssqlImport.CheckValue;
			group1.Visible = false;
		}

		private void label6_Click(object sender, EventArgs e)
		{
			// Clicking the label switches the user name between "root" and empty.
			ucTbxMysqlUN.Text = (string.IsNullOrWhiteSpace(ucTbxMysqlUN.Text) ? "root" : "");
		}

		private void tableLayoutPanel4_ControlAdded(object sender, ControlEventArgs e)
		{
		}

		private void ucTbxMysqlDB_TextChanged(object sender, EventArgs e)
		{
		}

		private void FrmImportGoods_Load(object sender, EventArgs e)
		{
		}

		private void ucTbxMysqlDB_TipsText(object sender, EventArgs e)
		{
		}

		private void btnFileMdb_Click(object sender, EventArgs e)
		{
			FrmProductTable d = new FrmProductTable();
			if (d.ShowDialog(this) == DialogResult.OK)
			{
				ucTbxSqlitePath.Text = d.FileFullName;
				ucTbxSqlitePassword.Text = d.FilePW;
				// The import name defaults to the chosen file's name, without its directory.
				ucTbxName.Text = System.IO.Path.GetFileName(d.FileFullName);
			}
		}

		private void ucTbxSqliteWal_Scroll(object sender, EventArgs e)
		{
			// Each Scroll event rounds the current value down to whole thousands. For example,
			// 5400 becomes 5000.
			ucTbxSqliteWal.Value = (ucTbxSqliteWal.Value / 1000 * 1000);
		}

		private void ucTbxSqliteWal_TrackBarValueChanged(object sender, EventArgs e)
		{
			// The "0,0" format adds group separators, so 5000 shows as "WAL:5,000条".
			ucTbxSqliteWal.Text = ("WAL:" + ucTbxSqliteWal.Value.ToString("0,0") + "条");
		}

		private void ucTbxSqliteWal_TrackBarValueChanged_1(object sender, EventArgs e)
		{
			// Produces the same text as ucTbxSqliteWal_TrackBarValueChanged.
			ucTbxSqliteWal.Text = ("WAL:" + ucTbxSqliteWal.Value.ToString("0,0") + "条");
		}
	}
}
