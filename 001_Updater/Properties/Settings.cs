namespace Updater.Properties
{
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        /// <summary>Prefix of the list URL that CheckIsXP rewrites on Windows XP.</summary>
        public string UpdateXPUrl => "https://updates.example";
    }
}
