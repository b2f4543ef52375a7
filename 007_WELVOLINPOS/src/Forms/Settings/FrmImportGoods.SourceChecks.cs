/*
 * Handles two buttons on the goods-import settings form that check the same inputs from one of
 * four source modes: one for a server picked by IP and a check type, one for a server with an
 * explicit port, one for a database file and one for a plain data file. Whichever mode control is
 * checked first, in that fixed order, decides the branch; if none is checked, the click does
 * nothing. Each branch copies trimmed field values into a new holder object, stops at the first
 * bad value with a message from feg, and only then passes one of the holder's methods to
 * ControlHelper.ThreadRunExt.
 */
using System;
using System.IO;
using WELVOLIN.Controls;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : WELVOLIN.Controls.Forms.FrmTemp1
    {
        /// <summary>
        /// Test click. It checks the inputs for the selected mode and, if they pass, hands the
        /// matching holder's method to ControlHelper.ThreadRunExt without touching any result
        /// display.
        /// </summary>
        private void btnTest_BtnClick(object sender, EventArgs e)
        {
            // Fields are checked in a fixed order (IP, check type, credentials, database name), so
            // only the first problem is reported per click.
            if (ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM.Checked)
            {
                bp server = new bp();
                server.mx = this;
                server.strIP = DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO.Text.Trim();
                server.strCheckType = IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC.GetStringOfCombox();
                server.strUserName = AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG.Text.Trim();
                server.strPassword = OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF.Text.Trim();
                // Every value was trimmed, so a field holding only spaces counts as empty and
                // fails here.
                if (server.strIP == "")
                {
                    feg(this, "输入的服务器IP不正确!");
                    return;
                }
                if (server.strCheckType == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16774));
                    return;
                }
                // Credentials are required only when the check-type text contains "AFO". For any
                // other check type, empty user name and password are still copied into the holder
                // but never rejected.
                if (server.strCheckType.Contains("AFO"))
                {
                    if (server.strUserName == "")
                    {
                        feg(this, "输入的用户名不正确!");
                        return;
                    }
                    if (server.strPassword == "")
                    {
                        feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1792));
                        return;
                    }
                }
                // The database name is read only after the earlier checks pass, so a failed
                // earlier check never reads this combo box.
                server.strDB = IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.GetStringOfCombox();
                if (server.strDB == "")
                {
                    feg(this, "输入的数据库名称不正确!");
                    return;
                }
                // Reached only when every check in this branch passed. All eight launch calls in
                // this file pass the same trailing arguments and differ only in the holder's
                // method.
                ControlHelper.ThreadRunExt(this, server.my, null, this, true, null, 200);
            }
            else if (HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ.Checked)
            {
                // Port mode has no check-type rule, so user name and password are always required
                // here.
                bq portServer = new bq();
                portServer.na = this;
                portServer.strIP = HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ.Text.Trim();
                // The port is converted before any other field is checked. Empty, non-numeric or
                // out-of-range text shows a message here and stops the click.
                int port;
                if (!int.TryParse(JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED.Text.Trim(), out port))
                {
                    feg(this, "输入的端口不正确!");
                    return;
                }
                portServer.intPort = port;
                portServer.strUserName = JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD.Text.Trim();
                portServer.strPassword = PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML.Text.Trim();
                // The IP was read before the port but is checked after it. With an empty IP and
                // "abc" as the port, the port message appears first.
                if (portServer.strIP == "")
                {
                    feg(this, "输入的服务器IP不正确!");
                    return;
                }
                if (portServer.strUserName == "")
                {
                    feg(this, "输入的用户名不正确!");
                    return;
                }
                if (portServer.strPassword == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1792));
                    return;
                }
                portServer.strDB = BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP.GetStringOfCombox();
                if (portServer.strDB == "")
                {
                    feg(this, "输入的数据库名称不正确!");
                    return;
                }
                ControlHelper.ThreadRunExt(this, portServer.nb, null, this, true, null, 200);
            }
            else if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
            {
                // Database-file mode also copies the state of a third checkbox into the holder
                // alongside the path and password.
                br databaseFile = new br();
                databaseFile.nd = this;
                databaseFile.strFile = LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text.Trim();
                databaseFile.strPassword = KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF.Text.Trim();
                databaseFile.blnWal = BFGOFGJOKODAIJAKMOHKAIAOPJBIFCGLIIND.Checked;
                if (databaseFile.strFile == "")
                {
                    // The password is never checked in this mode, so an empty password passes.
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16878));
                    return;
                }
                // File.Exists returns false for a missing file, a malformed path or one the
                // process cannot access. The empty case is caught just above, so the user sees a
                // separate message for each.
                if (!File.Exists(databaseFile.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16904));
                    return;
                }
                ControlHelper.ThreadRunExt(this, databaseFile.ne, null, this, true, null, 200);
            }
            else if (MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD.Checked)
            {
                // Data-file mode needs only a path, and that path must name an existing file.
                bs dataFile = new bs();
                dataFile.ng = this;
                dataFile.strFile = FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC.Text.Trim();
                if (dataFile.strFile == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16942));
                    return;
                }
                if (!File.Exists(dataFile.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16966));
                    return;
                }
                ControlHelper.ThreadRunExt(this, dataFile.nh, null, this, true, null, 200);
            }
        }

        /// <summary>
        /// Load click. It applies the same per-mode checks as the test click, then clears the three
        /// result displays before starting the load, so old content never sits beside new results.
        /// </summary>
        private void btnLoadTable_BtnClick(object sender, EventArgs e)
        {
            if (ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM.Checked)
            {
                bt server = new bt();
                server.nj = this;
                server.strIP = DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO.Text.Trim();
                server.strCheckType = IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC.GetStringOfCombox();
                server.strUserName = AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG.Text.Trim();
                server.strPassword = OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF.Text.Trim();
                if (server.strIP == "")
                {
                    feg(this, "输入的服务器IP不正确!");
                    return;
                }
                if (server.strCheckType == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16774));
                    return;
                }
                // Same rule as the test path: credentials are required only for check types
                // containing "AFO".
                if (server.strCheckType.Contains("AFO"))
                {
                    if (server.strUserName == "")
                    {
                        feg(this, "输入的用户名不正确!");
                        return;
                    }
                    if (server.strPassword == "")
                    {
                        feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1792));
                        return;
                    }
                }
                server.strDb = IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ.GetStringOfCombox();
                if (server.strDb == "")
                {
                    feg(this, "输入的数据库名称不正确!");
                    return;
                }
                // Clearing happens only after all checks pass. Invalid input therefore leaves the
                // previous nodes, child controls and grid data on screen.
                NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes.Clear();
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                ControlHelper.ThreadRunExt(this, server.nl, null, this, true, null, 200);
            }
            else if (HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ.Checked)
            {
                bu portServer = new bu();
                portServer.nq = this;
                portServer.strIP = HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ.Text.Trim();
                // The same conversion as in the test path applies here, so a bad port is reported
                // before the other fields are checked.
                int port;
                // As in the test path, int.TryParse accepts any value that fits in an int,
                // including negative numbers.
                if (!int.TryParse(JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED.Text.Trim(), out port))
                {
                    feg(this, "输入的端口不正确!");
                    return;
                }
                portServer.intPort = port;
                portServer.strUserName = JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD.Text.Trim();
                portServer.strPassword = PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML.Text.Trim();
                if (portServer.strIP == "")
                {
                    feg(this, "输入的服务器IP不正确!");
                    return;
                }
                if (portServer.strUserName == "")
                {
                    feg(this, "输入的用户名不正确!");
                    return;
                }
                if (portServer.strPassword == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1792));
                    return;
                }
                portServer.strDB = BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP.GetStringOfCombox();
                if (portServer.strDB == "")
                {
                    feg(this, "输入的数据库名称不正确!");
                    return;
                }
                // Clears the nodes, the panel's child controls and the grid's data source in the
                // same order as the other branches.
                NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes.Clear();
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                ControlHelper.ThreadRunExt(this, portServer.ns, null, this, true, null, 200);
            }
            else if (BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK.Checked)
            {
                // The load holder receives only the path and password. The checkbox value copied
                // in the test path is not read in this branch.
                bv databaseFile = new bv();
                databaseFile.nw = this;
                databaseFile.strFile = LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD.Text.Trim();
                databaseFile.strPassword = KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF.Text.Trim();
                if (databaseFile.strFile == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16878));
                    return;
                }
                // Same existence check as the test path. An empty path is reported first, and a
                // path that does not resolve to a file is reported second.
                if (!File.Exists(databaseFile.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16904));
                    return;
                }
                NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes.Clear();
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                ControlHelper.ThreadRunExt(this, databaseFile.ny, null, this, true, null, 200);
            }
            else if (MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD.Checked)
            {
                bw dataFile = new bw();
                dataFile.oc = this;
                dataFile.strFile = FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC.Text.Trim();
                if (dataFile.strFile == "")
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16942));
                    return;
                }
                if (!File.Exists(dataFile.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16966));
                    return;
                }
                // Same three displays cleared as in the other load branches, again only after the
                // path checks pass.
                NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM.Nodes.Clear();
                NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD.Controls.Clear();
                PAEPKFELBFIJJCBAFEDJBILLKAMCPCLOHBFH.DataSource = null;
                // The last launch call. If none of the four mode controls is checked, neither
                // handler reaches any launch call.
                ControlHelper.ThreadRunExt(this, dataFile.od, null, this, true, null, 200);
            }
        }
    }
}
