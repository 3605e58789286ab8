namespace Rendario.DataServices
{
    /// <summary>
    /// Contains constant strings used for XML Serialization/Shredding workflows
    /// </summary>
    internal struct XmlConsts
    {
        #region Xml Element & Attribute Name Constants

        /// <summary>
        /// Element Description
        /// </summary>
        public const string Desc = "Description";

        /// <summary>
        /// UID
        /// </summary>
        public const string Guid = "Guid";

        /// <summary>
        /// UniqueName
        /// </summary>
        public const string UniqueName = "UniqueName";

        /// <summary>
        /// Path
        /// </summary>
        public const string Path = "Path";

        /// <summary>
        /// Activity
        /// </summary>
        public const string Activity = "Activity";

        /// <summary>
        /// AVGuid
        /// </summary>
        public const string AVGuid = "ActivityVersionGuid";

        /// <summary>
        /// Label
        /// </summary>
        public const string Label = "Label";

        /// <summary>
        /// NodePath
        /// </summary>
        public const string NodePath = "Path";

        /// <summary>
        /// Type
        /// </summary>
        public const string Type = "Type";

        /// <summary>
        /// ReportingRole
        /// </summary>
        public const string ReportingRole = "ReportingRole";

        /// <summary>
        /// Activities
        /// </summary>
        public const string Activities = "Activities";

        /// <summary>
        /// ApplicationScope
        /// </summary>
        public const string ApplicationScope = "ApplicationScope";

        /// <summary>
        /// InstrumentRetainDays
        /// </summary>
        public const string InstrumentRetainDays = "InstrumentRetainDays";

        /// <summary>
        /// CdsRetainDays
        /// </summary>
        public const string CdsRetainDays = "CdsRetainDays";

        #endregion
    }
}
