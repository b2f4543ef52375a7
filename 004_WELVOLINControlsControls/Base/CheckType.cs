namespace WELVOLIN.Controls.Base
{
    /// <summary>How a UCCheckBox of a group is drawn.</summary>
    public enum CheckType
    {
        Box
    }
}
