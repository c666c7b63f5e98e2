namespace GooglePlayGames
{
    public class PluginVersion
    {
        /// <summary>
        /// Keys of earlier releases, written in the same zero-padded form as VersionKey, some with
        /// a letter suffix.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        public const string VersionKeyU5 = "00915";

        public const string VersionKey27Patch = "00927a";

        public const string VersionKeyJarResolver = "00928";

        public const string VersionKeyNativeCRM = "00930";

        public const string VersionKeyJNIStats = "00934";

        public const string VersionKeyJarResolverDLL = "00935";

      public const int VersionInt = 2358;

        /// <summary>
        /// Keep in step with VersionKey below: 0.9.36 is written 00936, its digits zero-padded to
        /// five.
        /// </summary>
        public const string VersionString = "0.9.36";

        /// <summary>
        /// The string rendering of the current version
        /// </summary>
        public const string VersionKey = "00936";

        /// <summary>
        /// The minimum version that we support.
        /// </summary>
        public const int MinGmsCoreVersionCode = 8487000;

        /// <summary>
        /// Sets the minimum play services version required.
        /// </summary>
        public const string PlayServicesVersionConstraint = "9+";
    }
}
