/*
 * Turns a database error into separate fields by parsing an XML string in which each DbError
 * element carries attributes such as ProcedureName, ErrorNbr and UsrMessage. The SqlException
 * constructor passes its Message to the string constructor. That constructor keeps the raw text in
 * XMLMessage and fills the read-only properties from whatever attributes it finds. If parsing or
 * any number or date conversion throws, the raw string goes into Message instead. DSFault is a
 * separate data contract that carries an exception as a serialized string.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Rendario.DataServices.Types
{
    [Serializable()]
    [KnownType(typeof(DSID))]
    public class DBError
    {
        private string message;
        private string procedureName;
        private DateTimeOffset datetimeOffset;
        private string server;
        private string database;
        private string dataServicesVersion;
        private int errorNbr;
        private int severity;
        private int lineNbr;
        private string sysMessage;
        private string devMessage;
        private string devDetail;
        private string userMessage;
        private string userDetail;
        /// <summary>
        /// Starts as a new DSID and is not assigned again in this class; it only backs the obsolete
        /// Collision property.
        /// </summary>
        private DSID collision= new DSID();
        private string exceptionClassName;

        /// <summary>
        /// Set only when parsing throws. After a successful parse it stays null, and the details
        /// are in the other properties.
        /// </summary>
        public string Message
        {
            get { return this.message; }
        }

        public string ProcedureName
        {
            get { return this.procedureName; }
        }
        public DateTimeOffset Datetime
        {
            get { return this.datetimeOffset; }
        }
        public string Server
        {
            get { return this.server; }
        }
        public string Database
        {
            get { return this.database; }
        }
        public string DataServicesVersion
        {
            get { return this.dataServicesVersion; }
        }
        public int ErrorNumber
        {
            get { return this.errorNbr; }
        }
        public int Severity
        {
            get { return this.severity; }
        }
        public int LineNumber
        {
            get { return this.lineNbr; }
        }
        public string SysMessage
        {
            get { return this.sysMessage; }
        }
        public string DevMessage
        {
            get { return this.devMessage; }
        }
        public string DevDetail
        {
            get { return this.devDetail; }
        }
        public string UserMessage
        {
            get { return this.userMessage; }
        }
        public string UserDetail
        {
            get { return this.userDetail; }
        }
        [Obsolete("Property is unused and is only to support deserializing exceptions in older DSAL clients.")]
        public DSID Collision
        {
            get 
            { 
                return this.collision;
            }
        }

        internal string ExceptionClassName { get { return this.exceptionClassName; } }


        /// <summary>
        /// Delegates to the string constructor, so the fields fill only when the exception's
        /// Message text is DbError XML.
        /// </summary>
        internal DBError(SqlException exception)
            : this(exception.Message)
        {

        }

        internal DBError(String exceptionString)
        {
            // Stored before parsing, so the raw text is kept whether or not the XML loads.
            this.XMLMessage = exceptionString;
            try
            {
                var dom = new XmlDocument();
                // With no resolver, the parser fetches no external DTDs or entities while it loads
                // the message.
                dom.XmlResolver = null;
                dom.LoadXml(exceptionString);
                if (dom.HasChildNodes)
                {
                    // Reads each DbError element in turn. Attributes on a later element overwrite
                    // those from an earlier one, except ProcedureName, which is appended.
                    foreach (XmlNode node in dom.GetElementsByTagName("DbError"))
                    {
                        if (node.Attributes.GetNamedItem("ProcedureName") != null)
                        {
                            // Joins procedure names across elements: elements naming A and then B
                            // leave ProcedureName as "A : B". The separator is added only once a
                            // name is already present.
                            this.procedureName += !String.IsNullOrEmpty(this.procedureName) ? " : " : String.Empty;
                            this.procedureName += node.Attributes.GetNamedItem("ProcedureName").Value;
                        }
                        if (node.Attributes.GetNamedItem("Datetime") != null)
                        {
                            // DateTimeOffset.Parse and the Int32.Parse calls below throw on
                            // malformed text. That sends control to the catch block with any
                            // fields set before it unchanged.
                            this.datetimeOffset = DateTimeOffset.Parse(node.Attributes.GetNamedItem("Datetime").Value);
                        }
                        if (node.Attributes.GetNamedItem("Server") != null)
                        {
                            this.server = node.Attributes.GetNamedItem("Server").Value;
                        }
                        if (node.Attributes.GetNamedItem("Database") != null)
                        {
                            this.database = node.Attributes.GetNamedItem("Database").Value;
                        }
                        if (node.Attributes.GetNamedItem("DSVersion") != null)
                        {
                            this.dataServicesVersion = node.Attributes.GetNamedItem("DSVersion").Value;
                        }
                        if (node.Attributes.GetNamedItem("ErrorNbr") != null)
                        {
                            this.errorNbr = Int32.Parse(node.Attributes.GetNamedItem("ErrorNbr").Value);
                        }
                        if (node.Attributes.GetNamedItem("Severity") != null)
                        {
                            this.severity = Int32.Parse(node.Attributes.GetNamedItem("Severity").Value);

                        }
                        if (node.Attributes.GetNamedItem("LineNbr") != null)
                        {
                            this.lineNbr = Int32.Parse(node.Attributes.GetNamedItem("LineNbr").Value);
                        }
                        if (node.Attributes.GetNamedItem("SysMessage") != null)
                        {
                            this.sysMessage = node.Attributes.GetNamedItem("SysMessage").Value;
                        }
                        if (node.Attributes.GetNamedItem("DevMessage") != null)
                        {
                            this.devMessage = node.Attributes.GetNamedItem("DevMessage").Value;
                        }
                        if (node.Attributes.GetNamedItem("DevDetail") != null)
                        {                            
                            this.devDetail = node.Attributes.GetNamedItem("DevDetail").Value;
                        }
                        // The XML attributes for the user texts are spelled UsrMessage and
                        // UsrDetail, not UserMessage and UserDetail.
                        if (node.Attributes.GetNamedItem("UsrMessage") != null)
                        {                            
                            this.userMessage = node.Attributes.GetNamedItem("UsrMessage").Value;
                        }
                        if (node.Attributes.GetNamedItem("UsrDetail") != null)
                        {
                            this.userDetail = node.Attributes.GetNamedItem("UsrDetail").Value;
                        }
                        if (node.Attributes.GetNamedItem("ExceptionClassName") != null)
                        {
                            this.exceptionClassName = node.Attributes.GetNamedItem("ExceptionClassName").Value;
                        }
                    }
                }
            }
            catch
            {
                // A non-XML string, or one whose attributes fail to convert, is stored here whole,
                // so callers still get its text through Message.
                this.message = exceptionString;
            }

        }

        /// <summary>
        /// Holds the exception string exactly as it was received; only this class can set it.
        /// </summary>
        internal String XMLMessage { private set; get; }

    }

    /// <summary>
    /// Carries an exception in string form as its one DataMember, so it can travel as a data
    /// contract.
    /// </summary>
    [DataContract()]
    internal class DSFault
    {
        public DSFault() { }
        
        [DataMember()]
        public String SerializedException { get; set; }

    }
}
