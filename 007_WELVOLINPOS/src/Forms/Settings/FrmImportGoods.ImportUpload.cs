/*
 * Gathers a goods import request from the form and sends goods to the import API with retries. The
 * click handler builds one mapping object from the column combo boxes and the replace setting. It
 * then takes the first of four source branches that fbt accepts, checks that branch's inputs in
 * order, and hands the branch object's method to ControlHelper.ThreadRunExt. Import repeats the
 * API call until a call succeeds without a new failure list, and throws after repeated errors. The
 * config combo handler either starts a ThreadRunExt call for the chosen type or sets a field to
 * null.
 */
using WELVOLIN.Controls;
using WELVOLIN.Controls.Controls;
using WELVOLIN.POS.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class FrmImportGoods : Controls.Forms.FrmTemp1
    {
        /// <summary>
        /// Checks run in a fixed order and the click stops at the first one that fails, calling feg
        /// and returning, so ThreadRunExt is reached only after every check of the chosen branch
        /// passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void btnImportGoods_BtnClick(object sender, EventArgs e)
        {
            var mapping = new cf();
            // The mapping keeps this form in pb, and each branch object below holds the mapping in
            // turn.
            mapping.pb = this;
            if (fdd(NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM) == null)
            {
                feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(17038));
                return;
            }
            mapping.strTableName = (string)fcz(fcy(fdd(NJGHIHGPKNIPDMAEEEMELHBNDHFKPHFEHDBM)));

            List<Control> panelControls = ((IEnumerable<Control>)fck(fci(NKIKEFLECKPGOOKJAAEJMGBGOGOFDOBPAIGD))).ToList();
            // The panel's controls are filtered by ma and then cast, so any control that ma
            // accepts must be a UCComboBox or Cast throws InvalidCastException.
            List<UCComboBox> combos = panelControls.FindAll(ma).Cast<UCComboBox>().ToList();
            // Three combos are the minimum, one for each required column below; a panel with two
            // stops here with the same argument, 17050, used when a required column is unset.
            if (fdn(combos) < 3)
            {
                feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(17050));
                return;
            }

            // A combo that mb does not match leaves strCodeCom as "", which the fcq check below
            // then tests; the three optional columns after it keep "" with no check.
            UCComboBox combo = combos.FirstOrDefault(mb);
            mapping.strCodeCom = "";
            if (combo != null)
                mapping.strCodeCom = fdb(combo).ToString();

            combo = combos.FirstOrDefault(mc);
            mapping.strNameCom = "";
            if (combo != null)
                mapping.strNameCom = fdb(combo).ToString();

            combo = combos.FirstOrDefault(md);
            mapping.strPriceCom = "";
            if (combo != null)
                mapping.strPriceCom = fdb(combo).ToString();

            if (fcq(mapping.strCodeCom) || fcq(mapping.strNameCom) || fcq(mapping.strPriceCom))
            {
                feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(17050));
                return;
            }

            combo = combos.FirstOrDefault(me);
            mapping.strsinglePriceCom = "";
            if (combo != null)
                mapping.strsinglePriceCom = fdb(combo).ToString();

            combo = combos.FirstOrDefault(mf);
            mapping.strSpecCom = "";
            if (combo != null)
                mapping.strSpecCom = fdb(combo).ToString();

            combo = combos.FirstOrDefault(mg);
            mapping.strUnitCom = "";
            if (combo != null)
                mapping.strUnitCom = fdb(combo).ToString();

            mapping.blnReplace = !fct(MMIMHOCKCOCLIIJOLIBAGHMDHJOIELDKDLJC);

            ((WELVOLIN.Common.Loger.IDBLoger)fbk()).Write(AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(17098), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(8116), (string)fdo(fbl()), null);

            // The log write above runs before any branch check, so an entry is written even when a
            // later check stops the click. If no branch is accepted, the click ends after the log
            // write.
            if (fbt(ACADDNHLDJGGHNFHGFLCKNJFCAKCPFHDJABM))
            {
                var dbConfig = new cg();
                dbConfig.pc = mapping;
                dbConfig.strIP = (string)fco(DCGLAAHJGEHMDNLFGOFABKIHKPGAPBCOJIAO);
                dbConfig.strCheckType = (string)fcp(IHLJNAFOAIDOPILKDIHMEFPJFAEGLCHOGNHC);
                dbConfig.strUserName = (string)fco(AAJPBKOHDCDGLNNLHAEFICEBBMBCBMDIAGJG);
                dbConfig.strPassword = (string)fco(OPHEOALFBEACINNDCNALFOIDDFACAKEGIIMF);
                if (fcq(dbConfig.strIP))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16748));
                    return;
                }
                if (fcq(dbConfig.strCheckType))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16774));
                    return;
                }
                // User name and password are required only when fen matches the check type against
                // the string from 1136; otherwise both may be blank and the run still starts.
                if (fen(dbConfig.strCheckType, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1136)))
                {
                    if (fcq(dbConfig.strUserName))
                    {
                        feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16788));
                        return;
                    }
                    if (fcq(dbConfig.strPassword))
                    {
                        feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1792));
                        return;
                    }
                }
                dbConfig.strDb = (string)fcp(IHIMHIADHOAAJJLLEOLKDMCHNJDGACNPJKGJ);
                if (fcq(dbConfig.strDb))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16862));
                    return;
                }
                // The branch object carries all gathered settings, and its method is passed as an
                // Action with this form and 200 as the other arguments.
                ControlHelper.ThreadRunExt(this, new Action(dbConfig.pd), null, this, true, null, 200);
            }
            else if (fbt(HAFBPHPDIOMLACMDHFCNMMNKKJLEOLCBMDEJ))
            {
                var portDbConfig = new ch();
                portDbConfig.pk = mapping;
                portDbConfig.strIP = (string)fco(HOKMLIHFJJCEKMKGLFBCFOONCAOGBGNGJGPJ);
                // The port text is parsed before the user name is checked, so a bad port value
                // shows a message and stops the click first.
                int port;
                // int.TryParse fails on blank text, on non-digits and on values outside the Int32
                // range such as "3000000000". The IP check also comes after this parse.
                if (!int.TryParse((string)fco(JCHFFACCMOIOLLGHHHIFOEDIELHAGNBABBED), out port))
                {
                    feg(this, "输入的端口不正确!");
                    return;
                }
                portDbConfig.intPort = port;
                portDbConfig.strUserName = (string)fco(JDAPNDEKAIMFLECMIFFHBJCJINIFLBGCCGOD);
                portDbConfig.strPassword = (string)fco(PJFNHPOPOGMKNKEMFOIDEOGLOJBGIKLEMAML);
                if (fcq(portDbConfig.strIP))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16748));
                    return;
                }
                // Unlike the first branch, this one always requires a user name and password.
                if (fcq(portDbConfig.strUserName))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16788));
                    return;
                }
                if (fcq(portDbConfig.strPassword))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1792));
                    return;
                }
                portDbConfig.strDB = (string)fcp(BHLJBFJCIIMNOHCANNPPALIEPHKMJDDHFKGP);
                if (fcq(portDbConfig.strDB))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16862));
                    return;
                }
                ControlHelper.ThreadRunExt(this, new Action(portDbConfig.pl), null, this, true, null, 200);
            }
            else if (fbt(BFAHMLBODJCOBGPBAAPLGOOGPMFOFAPCPCHK))
            {
                var protectedFileConfig = new ci();
                protectedFileConfig.ps = mapping;
                protectedFileConfig.strFile = (string)fco(LFBMGDCJNKOPMCDFJMCLAAEPMDMICENGNHCD);
                protectedFileConfig.strPassword = (string)fco(KLAAELHCKABDKBKJHAKBCOMMJEEEPIFOILKF);
                if (fcq(protectedFileConfig.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16878));
                    return;
                }
                // A blank path is caught by fcq first, and fcd is called only on a non-blank path;
                // a false result stops the click with its own message.
                if (!fcd(protectedFileConfig.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16904));
                    return;
                }
                ControlHelper.ThreadRunExt(this, new Action(protectedFileConfig.pt), null, this, true, null, 200);
            }
            else if (fbt(MBLGCECLILHLLFMMDEBKMJFHCMAMGLKCGFOD))
            {
                var fileConfig = new cj();
                fileConfig.qa = mapping;
                fileConfig.strFile = (string)fco(FNEPCEMFDJANBOHHKKAMKJHNNKLEPFNOMHMC);
                if (fcq(fileConfig.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16942));
                    return;
                }
                if (!fcd(fileConfig.strFile))
                {
                    feg(this, AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16966));
                    return;
                }
                ControlHelper.ThreadRunExt(this, new Action(fileConfig.qb), null, this, true, null, 200);
            }
        }

        /// <summary>
        /// lstGoods is filled by calling qi once for each entity. The only return is true, so
        /// failure reaches the caller as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private bool Import(List<ImportEntity> entitys, bool blnReplace)
        {
            var importState = new ck();
            importState.lstGoods = new List<WELVOLIN.POS.Helpers.API_ImportGoods>();
            entitys.ForEach(importState.qi);

            importState.lstFail = new List<string>();
            int number = 0;
            while (true)
            {
                var result = APIHelper.ImportGoods(importState.lstGoods, blnReplace);
                // The code is compared with the value from KX0HrYNeb(3838); a match counts as a
                // successful call and resets the retry counter.
                if (result.code == GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN.KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ.KX0HrYNeb(3838))
                {
                    number = 0;
                    // The loop repeats only while the fail list is non-empty and its count differs
                    // from the last one kept. For example, 3 failures against an empty list store
                    // them, remove the goods that qj matches and call again; if the next call also
                    // returns 3, the counts match and the loop ends.
                    if (result.failList != null && result.failList.Count > 0 && result.failList.Count != importState.lstFail.Count)
                    {
                        importState.lstFail = result.failList;
                        importState.lstGoods.RemoveAll(importState.qj);
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    // Each non-matching call adds one to number and waits one second. Calls 1 to 6
                    // in a row raise it to 6, and the seventh throws with result.msg, so a long
                    // run of errors ends after six waits.
                    if (number > 5)
                        throw new Exception(result.msg);
                    else
                        number++;
                    System.Threading.Thread.Sleep(1000);
                }
            }
            // The caller's list is emptied only after the loop ends normally; when an exception is
            // thrown it keeps its entries.
            entitys.Clear();
            return true;
        }
        /// <summary>
        /// Attaching any DataError handler keeps DataGridView from showing its default error dialog
        /// for bad cell values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void dgvSources_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            fha(e, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void cboConfigs_SelectedChangedEvent(object sender, EventArgs e)
        {
            // Only a selection that fen matches against the string from 16330 starts a load.
            if (fen(fcp(JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(16330)))
            {
                var configEntity = new cl();
                configEntity.qk = this;
                configEntity.strConfigType = (string)fcp(JINLINNFCMINABHIMLFIKIMOEFAOKCNMADLF);
                // An empty Control array is passed here, where the click handler passes this form.
                ControlHelper.ThreadRunExt(this, new Action(configEntity.ql), null, new Control[0], true, null, 200);
            }
            else
            {
                // Any other selection clears the field without starting a ThreadRunExt call.
                HFCBFEDFJFBMBPBLJPFBNOLCLDDLJBPOPBLN = null;
            }
        }
    }
}
