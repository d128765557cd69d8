namespace GooglePlayGames
{
    /// <summary>
    /// This class represents the version of the plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// These are compile-time constants, so callers in other assemblies keep old values until
        /// rebuilt.
        /// </summary>
        public const int VersionInt = 2321;
        public const string VersionString = "0.9.11";
        // Minimum version of Google Play services to use with this plugin.
        public const long MinGmsCoreVersionCode = 6111000L;
    }
}
