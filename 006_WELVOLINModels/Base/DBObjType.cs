namespace WELVOLIN.Models
{
    /// <summary>Kind of database object that UpgradeHelper.CreateDBObject creates.</summary>
    public enum DBObjType
    {
        TABLE,
        VIEW,
        PROCEDURE,
        TRIGGER,
        FUNCTION
    }
}
