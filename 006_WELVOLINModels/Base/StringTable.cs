namespace WELVOLIN.Models
{
    /// <summary>
    /// Stand-in for the program's hidden string table, which is not decoded here: it gives back the
    /// index as text. Its only callers name the changed column for SetValueCall, which records the
    /// property name instead.
    /// </summary>
    internal static class StringTable
    {
        internal static object GetString(int index) { return index.ToString(); }
    }
}
