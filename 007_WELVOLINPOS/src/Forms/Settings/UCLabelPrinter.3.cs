/*
 * Event handlers for the label-printer settings control turn one edited input into a one-entry
 * dictionary and pass it to SavePara with false. They do this only when gql returns true, given a
 * value reached through gmw and a per-setting accessor, plus the new value. Each handler builds
 * its own dictionary, so a save never carries another setting's entry. The four printer_rdo
 * handlers share one key but write different values, and each also sets four fields through grz so
 * that exactly one of them receives true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WELVOLIN.POS.Forms.Settings
{
    public partial class UCLabelPrinter : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rdoLabelType_CheckedChanged(object sender, EventArgs e)
        {
            // The as cast yields null when the sender is not a RadioButton, and the guard below
            // receives that value unchanged.
            RadioButton spType = sender as RadioButton;
            // The save step runs only when gpb returns true for the sender; the two calls after
            // this block run either way.
            if (gpb(spType))
            {
                Dictionary<string, string> PrintPara = new Dictionary<string, string>();
                // The entry is written before the check because the check reads the value back
                // from this same dictionary entry.
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24194)] = gpc(spType).ToString();
                if (gql(gnu(gmw()), PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24194)]))
                {
                    SavePara(PrintPara, false);
                }
            }
            // These two calls run on every event, whether or not the guard above passed, each
            // handing on gpb's result for another field.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(HPILBKBDOPDAFMLHGJMFBMGAMBOJOGNCEIJH, gpb(FLLBIGNGEBLNCPHELAEEIBCBIADLHJGPLHOC));
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(IHBPJIIMEACMJHHPMAFAGOFOECJCHALKMHFJ, gpb(AIMJCKFIKNOBACLGFEDCFFEHNFIBGJKCOELH));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtJianGe1_NumChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // The value from gpd is turned into text with ToString so the dictionary holds
            // strings, and the check below reads this entry back.
            PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24238)] = gpd(PJEGELAGEIMFNPJENNLBEFDHJFLDONGLGKJP).ToString();
            if (gql(gny(gmw()), PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24238)]))
            {
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtJianGe2_NumChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // This follows the first numeric handler, with its own key, field and accessor goa, so
            // the two values are kept apart.
            PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24280)] = gpd(LBNKHHGCDKJGJKMBBKCMFABPLJBPLGBEDJMK).ToString();
            if (gql(goa(gmw()), PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24280)]))
            {
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_cboUsb_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // Here the check runs before the entry is added, so when gql returns false the
            // dictionary stays empty and SavePara is skipped.
            if (gql(gnm(gmw()), gov(BKDIOMDLFFCHINKGLBJNDMKDPPHHLAABLEKL)))
            {
                // gov is called a second time rather than reused, so the stored text is whatever
                // it returns at this moment.
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24322)] = (string)gov(BKDIOMDLFFCHINKGLBJNDMKDPPHHLAABLEKL);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbCheckState_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // The checkbox state, read through goy, picks one of two fixed values. The same choice
            // is computed again below for storage, so both places must be changed together or the
            // check and the saved value will disagree.
            if (gql(gnr(gmw()), goy(FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM) ? AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1136) : AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24362)] = (string)(goy(FIOOOPNFKELPLKAKHGBELEOIJECKENAHBMCM) ? AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1136) : AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24));
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrintPort_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // This runs when focus leaves the port box, so typing alone saves nothing; the text
            // from got is checked and then stored.
            if (gql(gnq(gmw()), got(GPNKEFIGJMPJENCKOLCLIPMLMNFJHMCOOLKN)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24408)] = (string)got(GPNKEFIGJMPJENCKOLCLIPMLMNFJHMCOOLKN);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrintIP_Leave(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // This is the same save-on-leave step as the port box, with its own key and field.
            if (gql(gnp(gmw()), got(GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24448)] = (string)got(GNCHFOGLPLBAFNOPGJKCKGDIJJAJNFBNFKBE);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_cboPrintCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // The selected value is read with gov twice, once for the check and once for the
            // entry.
            if (gql(gnn(gmw()), gov(HPPMHKAEFCIHAKPDMBKPMOOLLCOCAKBEHKCF)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24484)] = (string)gov(HPPMHKAEFCIHAKPDMBKPMOOLLCOCAKBEHKCF);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_cboPrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // This uses the same check-then-store order as the other selection handlers, under its
            // own key.
            if (gql(gnl(gmw()), gov(JBEIDIBEGMJHJLLJLOGNHPINPHJGHKGDNGAE)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24528)] = (string)gov(JBEIDIBEGMJHJLLJLOGNHPINPHJGHKGDNGAE);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_cboDPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // This uses the same check-then-store order, with accessor gnt and its own key.
            if (gql(gnt(gmw()), gov(KLBFCIEPBNEBMDHDIPEDHEEGACKPPMMGBOIC)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24572)] = (string)gov(KLBFCIEPBNEBMDHDIPEDHEEGACKPPMMGBOIC);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chbDirection_CheckedChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // This mirrors the other checkbox handler, using the same two fixed values but its own
            // field and key.
            if (gql(gnv(gmw()), goy(AOBEJIMJBPHADNFEGOEBBEDBAKKIOODBEGHC) ? AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1136) : AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24604)] = (string)(goy(AOBEJIMJBPHADNFEGOEBBEDBAKKIOODBEGHC) ? AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(1136) : AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24));
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_rdo1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a radio button is checked and when it is cleared;
            // this guard lets the rest run only when gou returns true for this button's field.
            if (!gou(LIGEMGLPIEIOLCNDIHNKLKHMJCMNIJCEKFEN))
            {
                return;
            }
            // The grz calls run before the save check, so these four fields are updated even when
            // the stored value is left as it is; here only the first receives true.
            grz(BPONDCPFDJGCKGGMGFIAMNOFKAMHJGBBEBND, true);
            grz(AMAANDAFPGMBHOPFIGJKKPANLGCCEFMKBCIG, false);
            grz(DKLHHPFFODGMDGCNLEILJFOPKMBICOAECDLF, false);
            grz(KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF, false);
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            // Each of the four radio handlers writes a different value under one shared key, so
            // whichever runs last decides what is stored.
            if (gql(gnk(gmw()), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(14712)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24648)] = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(14712);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_rdo2_CheckedChanged(object sender, EventArgs e)
        {
            // This is the same guard as in the first radio handler, applied to the second button's
            // field.
            if (!gou(DLFOBCPGEFHJMGCEHJILNLOAMOKIDCLNPGBI))
            {
                return;
            }
            grz(BPONDCPFDJGCKGGMGFIAMNOFKAMHJGBBEBND, false);
            // Here only the second of the four fields receives true.
            grz(AMAANDAFPGMBHOPFIGJKKPANLGCCEFMKBCIG, true);
            grz(DKLHHPFFODGMDGCNLEILJFOPKMBICOAECDLF, false);
            grz(KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF, false);
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            if (gql(gnk(gmw()), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(22664)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24648)] = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(22664);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_rdo3_CheckedChanged(object sender, EventArgs e)
        {
            // This is the same guard, for the third button.
            if (!gou(OMAEBJNJPHFDNIGELJGONONPIGDDDBCPMHCL))
            {
                return;
            }
            grz(BPONDCPFDJGCKGGMGFIAMNOFKAMHJGBBEBND, false);
            grz(AMAANDAFPGMBHOPFIGJKKPANLGCCEFMKBCIG, false);
            // Here only the third field receives true.
            grz(DKLHHPFFODGMDGCNLEILJFOPKMBICOAECDLF, true);
            grz(KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF, false);
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            if (gql(gnk(gmw()), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(22672)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24648)] = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(22672);
                SavePara(PrintPara, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printer_rdo4_CheckedChanged(object sender, EventArgs e)
        {
            // This is the same guard, for the fourth button.
            if (!gou(JNDJCHCJEOEJPPGLLHOHBOLAPDILPOOCFALC))
            {
                return;
            }
            grz(BPONDCPFDJGCKGGMGFIAMNOFKAMHJGBBEBND, false);
            grz(AMAANDAFPGMBHOPFIGJKKPANLGCCEFMKBCIG, false);
            grz(DKLHHPFFODGMDGCNLEILJFOPKMBICOAECDLF, false);
            // Here only the fourth field receives true; the value saved below differs from those
            // of the other three handlers.
            grz(KLFDMLMBFNOFKAPEAPIEHCENFPPHEMBFLAEF, true);
            Dictionary<string, string> PrintPara = new Dictionary<string, string>();
            if (gql(gnk(gmw()), AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24692)))
            {
                PrintPara[(string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24648)] = (string)AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(24692);
                SavePara(PrintPara, false);
            }
        }
    }
}
