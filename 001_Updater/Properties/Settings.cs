namespace Updater.Properties
{
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        /// <summary>Prefix of the list URL for which CheckIsXP turns on TLS 1.2 on Windows XP.</summary>
        public string UpdateXPUrl => "https://updates.example";
    }
}
