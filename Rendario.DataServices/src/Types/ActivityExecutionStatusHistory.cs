/*
 * Keeps an execution's status history as a list and converts it to and from a flat XML form.
 * XmlToHistory appends one entry per Status element found anywhere in the input, and HistoryToXml
 * writes each non-empty entry as a Status element under a StatusHistory root, so the names in
 * AttributeNames must match on both sides. The list itself is the shared state: parsing adds to
 * whatever it already holds rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rendario.DataServices.Types
{
    public class ActivityExecutionStatusHistory : List<ActivityExecutionStatus>
    {
        #region CONSTANTS
        /// <summary>
        /// Names shared by reading and writing; Status is used as the element name, the others as
        /// attribute names.
        /// </summary>
        private struct AttributeNames
        {
            internal const string Status = "Status";
            internal const string id = "id";
            internal const string datetime = "datetime";
            internal const string Message = "message";
            internal const string UpdAgentType = "UpdAgentTypeID";
        }   
        #endregion CONSTANTS
        /// <summary>
        /// Returns this same instance with the parsed entries appended, and null or empty input
        /// leaves the list untouched. A Status element without an id or datetime attribute makes
        /// GetNamedItem return null and the read throws, and a non-numeric id or agent type fails
        /// in Int32.Parse.
        /// </summary>
        internal List<ActivityExecutionStatus> XmlToHistory(string activityExecutionStatusHistoryXml)
        {
            if (string.IsNullOrEmpty(activityExecutionStatusHistoryXml))
                return this;

            // With no resolver, external resources referenced by the XML are not fetched while
            // loading.
            XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };
            xmlDoc.LoadXml(activityExecutionStatusHistoryXml);
            if (!xmlDoc.HasChildNodes)
                return this;

            foreach (XmlNode statusNode in xmlDoc.GetElementsByTagName(AttributeNames.Status))
            {
                ActivityExecStatus execStatus = (ActivityExecStatus)Int32.Parse(statusNode.Attributes.GetNamedItem(AttributeNames.id).Value);
                // Parsed with the current culture's rules; it reads back the fixed pattern with an
                // offset that the writer emits.
                DateTimeOffset execStatusDateTime = DateTimeOffset.Parse(statusNode.Attributes.GetNamedItem(AttributeNames.datetime).Value);
                // The agent type starts as Unknown so that history without an UpdAgentTypeID
                // attribute still loads.
                ActivityExecutionStatus status = new ActivityExecutionStatus()
                {
                    ActivityExecStatus = execStatus,
                    ActivityExecDateTime = execStatusDateTime,
                    AgentType = ActivityExecutionAgentType.Unknown
                };

                XmlNode statusMessageAttribute = statusNode.Attributes.GetNamedItem(AttributeNames.Message);
                if (statusMessageAttribute != null)
                {
                    status.StatusMessage = statusMessageAttribute.Value;
                }
                //Read agent type if present
                if (statusNode.Attributes.GetNamedItem(AttributeNames.UpdAgentType) != null)
                {
                    status.AgentType =(ActivityExecutionAgentType)Int32.Parse(statusNode.Attributes.GetNamedItem(AttributeNames.UpdAgentType).Value);
                }
                Add(status);
            }
            return this;
        }
        internal string HistoryToXml()
        {
            XmlDocument historyXmlDoc = new XmlDocument();
            historyXmlDoc.LoadXml("<StatusHistory></StatusHistory>");

            foreach (ActivityExecutionStatus actExecStat in this)
            {
                // Entries equal to ActivityExecutionStatus.Empty are left out of the XML, so they
                // do not survive a round trip.
                if (actExecStat != ActivityExecutionStatus.Empty)
                {
                    addActivityExecutionStatusToXMLDoc(historyXmlDoc, actExecStat);
                }
            }
            return historyXmlDoc.InnerXml;
        }

        private static void addActivityExecutionStatusToXMLDoc(XmlDocument xmlDoc, ActivityExecutionStatus status)
        {
            XmlNode statusNode = xmlDoc.CreateNode(XmlNodeType.Element, AttributeNames.Status, String.Empty);

            var statusIdAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, AttributeNames.id, String.Empty);
            statusIdAttribute.Value = ((int)status.ActivityExecStatus).ToString(DSConstants.DSCultureInfo);
            statusNode.Attributes.SetNamedItem(statusIdAttribute);

            var statusDateTimeAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, AttributeNames.datetime, String.Empty);
            // Only hundredths of a second are kept, so 12.345 seconds is written as 12.34; K
            // appends the offset.
            statusDateTimeAttribute.Value = status.ActivityExecDateTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss.ffK");
            statusNode.Attributes.SetNamedItem(statusDateTimeAttribute); 

            if (!string.IsNullOrEmpty(status.StatusMessage))
            {
                var statusMessageAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, AttributeNames.Message, String.Empty);
                statusMessageAttribute.Value = status.StatusMessage;
                statusNode.Attributes.SetNamedItem(statusMessageAttribute);
            }

            // Unlike the message, the agent type is always written, so a parsed Unknown comes back
            // out as its number.
            var statusUpdAgentTypeAttribute = xmlDoc.CreateNode(XmlNodeType.Attribute, AttributeNames.UpdAgentType, String.Empty);
            statusUpdAgentTypeAttribute.Value = ((int)status.AgentType).ToString(DSConstants.DSCultureInfo);
            statusNode.Attributes.SetNamedItem(statusUpdAgentTypeAttribute);

            if (xmlDoc.DocumentElement != null)
            {
                xmlDoc.DocumentElement.AppendChild(statusNode);
            }
        }
        
    }
}
