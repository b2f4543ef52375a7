/*
 * Lists each owner as name and phone, preselects the first, and gives back the chosen entry
 * through SelectOwner once the OK button sets the dialog result.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELVOLIN.POS.Helpers;

namespace WELVOLIN.POS.Forms
{
    /// <summary>
    /// 选择商户：登录账号属于多个商户时，选一个后重新登录
    /// </summary>
    public class FrmSelectOwner : Form
    {
        private readonly ListBox lstOwner = new ListBox();
        private readonly Button btnOk = new Button();
        private readonly List<API_OwnerEntity> owners;

        public FrmSelectOwner(List<API_OwnerEntity> listOwner)
        {
            // A null list becomes empty, leaving the box empty and SelectOwner null.
            owners = listOwner ?? new List<API_OwnerEntity>();
            Text = "选择商户";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 300);
            lstOwner.SetBounds(10, 10, 340, 230);
            lstOwner.Font = new Font("Microsoft YaHei", 11F);
            // Items are added in the order of owners, so a list index is also an index into
            // owners, which SelectOwner relies on.
            foreach (var owner in owners)
                lstOwner.Items.Add(owner.name + "  " + owner.phone);
            if (lstOwner.Items.Count > 0)
                lstOwner.SelectedIndex = 0;
            btnOk.Text = "确定";
            btnOk.SetBounds(250, 250, 100, 36);
            btnOk.DialogResult = DialogResult.OK;
            AcceptButton = btnOk;
            Controls.Add(lstOwner);
            Controls.Add(btnOk);
        }

        /// <summary>选中的商户</summary>
        public API_OwnerEntity SelectOwner
        {
            // Null when nothing is selected.
            get { return lstOwner.SelectedIndex < 0 ? null : owners[lstOwner.SelectedIndex]; }
        }
    }
}
