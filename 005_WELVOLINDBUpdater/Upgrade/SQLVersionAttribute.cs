using System;

namespace WELVOLIN.DBUpdater
{
    /// <summary>
    /// The version Common.UpgradeSql orders the steps by (its ToString). It is set once on
    /// UpgradeHelper and inherited by every step, so the steps keep the order of the assembly;
    /// each step's own version is its FileVersionNumber.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class SQLVersionAttribute : Attribute
    {
        public SQLVersionAttribute(string version) { Version = version; }

        public string Version { get; private set; }

        public override string ToString() { return Version; }
    }
}
