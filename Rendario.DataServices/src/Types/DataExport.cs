using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// An export request combines one or more file options with a single args object, which is one
    /// of the types listed as KnownType on DataExportArgs.
    /// </summary>
    [DataContract]
    public class DataExport
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataExport()
        {
            // This makes the list ready for Add calls. DataContractSerializer does not run
            // constructors, so after deserialization the list holds only what the message carried,
            // or null.
            FileFormatOptions = new List<FileFormatOption>();
        }

        List<FileFormatOption> _fileFormatOptions;

        /// <summary>
        /// One or more files can be exported - and information about their file names and sorting options
        /// </summary>
        [DataMember]
        public List<FileFormatOption> FileFormatOptions
        {
            get { return _fileFormatOptions; }
            set { _fileFormatOptions = value; }
        }

        /// <summary>
        /// Options to control the behavior of the export
        /// Always set DataExportArgs property AFTER adding file format option(s) to this class
        /// </summary>
        [DataMember]
        public DataExportArgs DataExportArgs { get; set; }

        /// <summary>
        /// Not a DataMember, so it is never serialized and is empty on the receiving side.
        /// </summary>
        internal ReadOnlyCollection<string> exportFilesList;
    }

    [DataContract]
    public class FileFormatOption
    {
        /// <summary>
        /// Name of table to be exported.
        /// </summary>
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Default name of data file is tableName.txt. Use this property to override
        /// and change file name extensions to .xls or .xlsx for excel file formatting.
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// If you're exporting to excel, set 1 or more columns to be formatted to ensure
        /// correct interpretation -or, if encountering an unsupported type, format the entire column as Text.
        /// </summary>
        [DataMember]
        public List<string> FormatColumnsForExcel { get; set; }
    }

    /// <summary>
    /// The serializer accepts a derived type through this abstract property only if it is listed
    /// here. A new args subclass must be added as a KnownType.
    /// </summary>
    [DataContract]
    [KnownType(typeof(EventParmsExportArgs))]
    [KnownType(typeof(ErrorNotificationExportArgs))]
    [KnownType(typeof(SysConfigExportArgs))]
    [KnownType(typeof(DiagnosticActivitiesExportArg))]
    [KnownType(typeof(EventPropertyExportArgs))]
    public abstract class DataExportArgs
    {
        [DataMember]
        public bool SchemaOnly;

        /// <summary>
        /// Not a DataMember, so it is never sent over the wire.
        /// </summary>
        internal ReadOnlyCollection<string> exportFilesList;
    }

    [DataContract]
    public class ErrorNotificationExportArgs : DataExportArgs
    {
        [DataMember]
        public List<DSID> InstrumentIDs { get; set; }
        [DataMember]
        public System.DateTimeOffset  StartDate { get; set; }
        [DataMember]
        public System.DateTimeOffset EndDate { get; set; }

        public void Validate()
        {
            // DateTimeOffset.MinValue means "not set". An unset EndDate skips the ordering check.
            // A set EndDate earlier than StartDate is rejected.
            if (EndDate != System.DateTimeOffset.MinValue && EndDate < StartDate)
                throw new DSArgumentException("EndDate should be later than StartDate.");
            // At least one bound is required. Leaving both at MinValue is rejected.
            if (EndDate == System.DateTimeOffset.MinValue && StartDate == System.DateTimeOffset.MinValue)
                throw new DSArgumentException("Either use start or end date.");
        }
    }

    [DataContract]
    public class EventParmsExportArgs : DataExportArgs
    {
        public EventParmsExportArgs()
        {
            // Constructors are skipped on deserialization, so a received value always comes from
            // the message.
            ForceParmSearch = false;
        }

        [DataMember]
        public DSID InstrumentID;

        [DataMember]
        public List<DSID> InstrumentIDs;

        [DataMember]
        public List<long> ParmIDs;

        [DataMember]
        public bool PlatformLoggedOnly;

        [DataMember]
        public bool LatestOnly;

        /// <summary>
        /// This class has no Validate. Any date left unset stays at DateTimeOffset.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTimeOffset AsOfDate;

        [DataMember]
        public System.DateTimeOffset StartDate;

        [DataMember]
        public System.DateTimeOffset EndDate;

        [DataMember]
        public bool ForceParmSearch { get; set; }

    }

    /// <summary>
    /// SysConfig Export Args
    /// </summary>
    [DataContract]
    public class SysConfigExportArgs : DataExportArgs
    {
        /// <summary>
        /// Date to export data since
        /// </summary>
        [DataMember]
        public System.DateTimeOffset StartDate { get; set; }
        /// <summary>
        /// Date to export data until
        /// </summary>
        [DataMember]
        public System.DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Validate the Export Args
        /// </summary>
        public void Validate()
        {
            // Same rules as ErrorNotificationExportArgs.Validate: MinValue means unset, and at
            // least one bound must be set.
            if (EndDate != System.DateTimeOffset.MinValue && EndDate < StartDate)
                throw new DSArgumentException("EndDate should be later than StartDate.");
            if (EndDate == System.DateTimeOffset.MinValue && StartDate == System.DateTimeOffset.MinValue)
                throw new DSArgumentException("Either use start or end date.");
        }
    }

    /// <summary>
    /// Control the export of DiagnosticActivities
    /// </summary>
    [DataContract]
    public class DiagnosticActivitiesExportArg : DataExportArgs
    {
        /// <summary>
        /// Export starting with the start date (inclusive)
        /// </summary>
        [DataMember]
        public System.DateTimeOffset StartDate { get; set; }

        /// <summary>
        /// Export ending with the last end date (inclusive)
        /// </summary>
        [DataMember]
        public System.DateTimeOffset EndDate { get; set; }

        /// <summary>
        /// Validate the information controlling the scope of data exported
        /// </summary>
        public void Validate()
        {
            if (EndDate != System.DateTimeOffset.MinValue && EndDate < StartDate)
                throw new DSArgumentException("EndDate should be later than StartDate.");
            // As above, supplying only EndDate passes, because a MinValue StartDate is never later
            // than it.
            if (EndDate == System.DateTimeOffset.MinValue && StartDate == System.DateTimeOffset.MinValue)
                throw new DSArgumentException("Either use start or end date.");
        }
    }

    [DataContract]
    public class EventPropertyExportArgs : DataExportArgs
    {
        public EventPropertyExportArgs()
        {
            ForceParmSearch = false;
        }

        [DataMember]
        public DSID InstrumentID;

        [DataMember]
        public List<DSID> InstrumentIDs;

        [DataMember]
        public List<long> ParmIDs;

        [DataMember]
        public bool PlatformLoggedOnly;

        /// <summary>
        /// Gets and filter by the latest event only
        /// </summary>
        [DataMember]
        public bool LatestOnly;

        /// <summary>
        /// Gets and filter by the event as of the given date only
        /// </summary>
        [DataMember]
        public System.DateTimeOffset AsOfDate;

        [DataMember]
        public System.DateTimeOffset StartDate;

        [DataMember]
        public System.DateTimeOffset EndDate;

        [DataMember]
        public bool ForceParmSearch { get; set; }

    }
}
