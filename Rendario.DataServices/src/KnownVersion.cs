using System;

namespace Rendario.DataServices
{

    /// <summary>
    /// Schema versions of the data service at which features became available, for comparing
    /// against a server's version.
    /// </summary>
    public static class KnownVersion
    {
        // the VersionInfo table is added as of v3.2.0.175
        public static Version VersionDSVersionInfoAdded => new Version(3, 2, 0, 175);

        // DataServices Schema Package Version Added in v3.3.0.0
        public static Version VersionDSPackageAdded => new Version(3, 3, 0, 0);

        // added as of v3.5.3.0
        public static Version VersionDbGuidSupported => new Version(3, 5, 3, 0);

        // added in v3.6.0.225
        public static Version VersionSupportingMultipleDbidValues => new Version(3, 6, 0, 225);

        // added in v3.6.0.243
        public static Version VersionSupportingMetrologySessions => new Version(3, 6, 0, 243);

        // added in v5.0.2.2552
        public static Version VersionLegacyDbidSupport => new Version(5, 0, 2, 2552);

        // added in v5.2.0.0
        public static Version PostgresAdded => new Version(5, 2, 0, 0);

        /// <summary>
        /// Each property returns a new Version instance on every access.
        /// </summary>
        public static Version MinimumLastKnownCompatibleSchemaVersion => new Version(5, 3, 1, 4000);

        public static Version MetriosSmartAutomationSoftwareType => new Version(5, 4, 3, 5272);
    }
}
