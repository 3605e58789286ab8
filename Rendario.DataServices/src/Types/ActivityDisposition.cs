using System;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// <para>ActivityDisposition tracks the condition of an ActivityVersion annd informs Scan client applications of any data changes they need to make to ensure the quality and correctness of their data. For example, the ActivityDisposition can inform a client application that the data returned by a given ActivityVersion is obsolete and no longer vlaid so the client can notify the instrument user and request their action.</para>
    /// <para>Version Released: 4.26.1</para>
    /// </summary>
    /// <remarks>
    /// 4.26.1 : First Released Version. 
    /// </remarks>
    [DataContract]
    public class ActivityDisposition
    {
        /// <summary>
        /// <para>The ActivityVersion that will be disposed.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version.
        /// </remarks>
        [DataMember]
        public DSID ActivityVersionID { get; set; }
        /// <summary>
        /// <para>The date that the disposition took effect.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public DateTimeOffset DispositionDtm { get; set; }
        /// <summary>
        /// <para>The disposition to assign to the ActivityVersion after posting this ActivityDisposition.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public ActivityDispositionType DispositionType { get; set; }
        /// <summary>
        /// <para>The date after which this disposition is expired and the ActivityVersion and its corresponding Activity are eligible to be purged. Expiration may be null if the disposition represents a permanent change to the ActivityVersion</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public DateTimeOffset? ExpirationDtm { get; set; }
        /// <summary>
        /// <para>Identifies the Activity Execution (if any) that resulted in this disposition.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public DSID SourceActivityExecutionID { get; set; }
        /// <summary>
        /// <para>A summary of the reason the disposition was made.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public string DisplayMessage { get; set; }
        /// <summary>
        /// <para>Detailed explanation of the disposition.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public string DetailMessage { get; set; }
    }
}
