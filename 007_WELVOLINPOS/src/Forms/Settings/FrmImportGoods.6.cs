/*
 * Collects an import configuration from the form, checks it, and saves it as a JSON file. The save
 * handler picks one of three source modes from whichever checked control comes first, checks that
 * mode's fields, and requires a selected category node. It then reads column mappings from combo
 * boxes inside one container and asks for a file path, plus a mark prefix in the third mode,
 * before serializing with fastJSON. Any failed check shows a message and returns before anything
 * is written.
 */
using WELVOLIN.Common;
using WELVOLIN.Controls.Controls;
using WELVOLIN.Controls.Forms;
using WELVOLIN.POS.Common;
using WELVOLIN.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : FrmTemp1
    {
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so the user sees only one
        /// warning per click. Cancelling either dialog also returns without writing a file.
        /// </summary>
        private void btnSaveConfig_BtnClick(object sender, EventArgs e)
        {
            ImportJsonEntity config = new ImportJsonEntity();

            // The checks are tested in this order, so the first checked one sets the mode code
            // "0", "1" or "3". For example, with only the second checked, isseprator becomes "1".
            // With none checked, the handler stops here.
            if (ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM.Checked)
                config.isseprator = "0";
            else if (HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ.Checked)
                config.isseprator = "1";
            else if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
                config.isseprator = "3";
            else
            {
                FrmDialog.ShowDialog(this, "Please select an import source.");
                return;
            }

            // The same three checks are tested again, so only the fields of the chosen mode are
            // read and checked. Fields of the other modes stay unset in the saved JSON.
            if (ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM.Checked)
            {
                config.separatorString = DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO.Text;
                if (string.IsNullOrEmpty(config.separatorString))
                {
                    FrmTips.ShowTipsWarning(this, "Please enter the separator.");
                    return;
                }
                config.format = IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.SelectedText;
                if (string.IsNullOrEmpty(config.format))
                {
                    FrmTips.ShowTipsWarning(this, "Please select the format.");
                    return;
                }
            }
            else if (HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ.Checked)
            {
                config.barcode = HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ.Text;
                if (string.IsNullOrEmpty(config.barcode))
                {
                    FrmTips.ShowTipsWarning(this, "Please enter the barcode column.");
                    return;
                }
                // Empty or non-numeric text parses as 0, so it reaches the <= 0 check and gets the
                // warning.
                int catalog;
                int.TryParse(JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED.Text, out catalog);
                config.catalog = catalog;
                if (config.catalog <= 0)
                {
                    FrmTips.ShowTipsWarning(this, "Please enter a valid catalog.");
                    return;
                }
                config.d_price = JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD.Text;
                if (string.IsNullOrEmpty(config.d_price))
                {
                    FrmTips.ShowTipsWarning(this, "Please enter the price column.");
                    return;
                }
                config.vipprice = PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML.Text;
                if (string.IsNullOrEmpty(config.vipprice))
                {
                    FrmTips.ShowTipsWarning(this, "Please enter the member price column.");
                    return;
                }
                config.name = BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP.SelectedText;
                if (string.IsNullOrEmpty(config.name))
                {
                    FrmTips.ShowTipsWarning(this, "Please select the name.");
                    return;
                }
            }
            else if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
            {
                config.mark = LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text.Trim();
                if (string.IsNullOrEmpty(config.mark))
                {
                    FrmTips.ShowTipsWarning(this, "Please enter the mark.");
                    return;
                }
                // Unlike mark, the tax rate is not checked, so an empty box is saved as an empty
                // string.
                config.taxRate = KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF.Text;
                config.cprice = BFGOFGJOKODAIJAKMOHKAIAOPJBIFCGLIIND.Checked;
            }

            if (NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.SelectedNode == null)
            {
                FrmTips.ShowTipsWarning(this, "Please select a category.");
                return;
            }
            // Throws if the selected node has no Tag.
            config.catalog_b = NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.SelectedNode.Tag.ToString();

            UCComboBox box;
            // Only direct children of this container whose exact runtime type is UCComboBox are
            // counted, because GetType().Equals does not match subclasses. Fewer than three such
            // boxes means the required mappings cannot all exist.
            List<UCComboBox> cbbints = NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Cast<Control>().ToList().FindAll(f => f.GetType().Equals(typeof(UCComboBox))).Cast<UCComboBox>().ToList();
            if (cbbints.Count < 3)
            {
                FrmDialog.ShowDialog(this, "Please map the required columns.");
                return;
            }
            // Each mapping is found by control name. If a box is absent, its field stays null, and
            // the check below catches that for the three required mappings.
            box = cbbints.FirstOrDefault(f => f.Name.Equals("cbbintsgooscode3"));
            if (box != null)
                config.cgoodsid = box.SelectedValue.ToString();
            box = cbbints.FirstOrDefault(f => f.Name.Equals("cbbintsgooscode"));
            if (box != null)
                config.goodsid = box.SelectedValue.ToString();
            box = cbbints.FirstOrDefault(f => f.Name.Equals("cbbintsprice"));
            if (box != null)
                config.price = box.SelectedValue.ToString();
            if (string.IsNullOrWhiteSpace(config.cgoodsid) || string.IsNullOrWhiteSpace(config.goodsid) || string.IsNullOrWhiteSpace(config.price))
            {
                FrmDialog.ShowDialog(this, "Please map the required columns.");
                return;
            }
            // The name, format and package price mappings are optional. A missing box leaves the
            // field null with no warning. The format box fills gooscode.
            box = cbbints.FirstOrDefault(f => f.Name.Equals("cbbintsname"));
            if (box != null)
                config.goodsname = box.SelectedValue.ToString();
            box = cbbints.FirstOrDefault(f => f.Name.Equals("cbbintsformat"));
            if (box != null)
                config.gooscode = box.SelectedValue.ToString();
            box = cbbints.FirstOrDefault(f => f.Name.Equals("cbbintspackageprice"));
            if (box != null)
                config.packageprice = box.SelectedValue.ToString();

            string pathTitle = "File path";
            string[] titles = new string[] { pathTitle };
            // The second prompt exists only in the third mode. Index 1 of InputValueText is read
            // under the same condition, so it matches the number of titles.
            if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
                titles = new string[] { pathTitle, "Mark prefix" };
            FrmInputs inputsModal = new FrmInputs("Tips", titles, null, null, null, new List<string>() { pathTitle }, null);
            if (inputsModal.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string excelPath = (string)inputsModal.InputValueText[0];
            config.autopath = excelPath;
            // A non-blank prefix goes in front of the mark. For example, prefix "A-" with mark "X"
            // saves "A-X". A blank prefix leaves the mark unchanged.
            if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked && !string.IsNullOrWhiteSpace(Convert.ToString(inputsModal.InputValueText[1])))
            {
                config.mark = string.Concat(inputsModal.InputValueText[1], config.mark);
            }

            string json = fastJSON.JSON.ToJSON(config);
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "JSON files|*.json";
            // The default file name adds ".json" to the whole entered path, so "goods.xlsx" is
            // offered as "goods.xlsx.json".
            saveDialog.FileName = excelPath + ".json";
            if (saveDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Encoding.UTF8 writes a byte-order mark at the start of the file. The file is written
            // only after both dialogs returned OK.
            File.WriteAllText(saveDialog.FileName, json, Encoding.UTF8);
            FrmTips.ShowTipsSuccess(this, "Saved successfully.");
        }

        protected override void Dispose(bool disposing)
        {
            // The held component is disposed only when disposing is true, which means Dispose was
            // called explicitly and not from a finalizer. The base form's disposal runs after it
            // in both cases.
            if (disposing && (OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC != null))
            {
                OPLKKPFMELNKCNBBADBFFJIFNGFEGLFBEHFC.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
