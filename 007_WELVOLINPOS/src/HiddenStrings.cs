// Stand-in for the program's hidden string tables (the obfuscator's table read by number, and the
// Strings table). The first commit holds neither table, and no hidden string is decoded here:
// every lookup answers null (no text), as the UI library's stand-in does.
namespace WELVOLIN.POS
{
    internal static class GNLMOCJGBDCGBMDKABJLMLFNKDHCIPNFPHFN
    {
        internal static class KDCBGDCBCAPMLPPKAJEJHDAMKOBGHJMHFHOJ
        {
            internal static string KX0HrYNeb(int id)
            {
                return null;
            }
        }
    }

    internal static class Strings
    {
        internal static string Get(int id)
        {
            return null;
        }
    }
}
