// Stand-in for the obfuscator runtime that the designer parts of UCShopingCart and UCKeyBorderNum
// call under their obfuscated names. The first commit holds neither the string table nor the
// runtime. No hidden string is decoded here: the table lookup answers null (no text), and the
// runtime start does nothing.
namespace WELVOLIN.Controls
{
    internal static class GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN
    {
        internal static class KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ
        {
            /// <summary>Hidden string by number: the table is not in the first commit, so null.</summary>
            internal static string KX0HrYNeb(int id)
            {
                return null;
            }
        }
    }

    internal static class JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO
    {
        internal static class DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ
        {
            /// <summary>Runtime start of the obfuscator: nothing to do here.</summary>
            internal static void KECDEBPOAOGCGLBKJPHJJMOLFDPBDBOPBKGL()
            {
            }
        }
    }
}
