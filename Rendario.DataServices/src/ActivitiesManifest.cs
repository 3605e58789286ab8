/*
 * Reads an XML activity manifest and registers its contents with the data service, returning the
 * saved activity versions. RegisterManifest loads the file and takes a default software type from
 * the Activities element. For each Activity element it saves the parsed Activity first, so that
 * its DSID is on the parent before each nested ActivityVersion is built and saved.
 * getActivityVersion builds a version through parseActivityVersion and attaches its node tree
 * through the recursive addChildNodeToActivityVersion, which resolves each referenced version with
 * a service call. Root versions are set on the returned list only after every version has been
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rendario.DataServices.Client.Services;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
    internal class ActivitiesManifest
    {
        /// <summary>
        /// Reads the manifest from the configured path. The entry assembly name is copied from the
        /// session handle, or left null when no handle is given.
        /// </summary>
        public List<ActivityVersion> RegisterManifest(IService service, SessionHandle sessionHandle)
        {
            var args = new MethodArgs();
            args.EntryAssemblyName = sessionHandle?.EntryAssemblyName;
            return RegisterManifest(service, sessionHandle, null, args);
        }

        /// <summary>
        /// A null or empty manifestFilepath falls back to the configured ManifestFilePath, whose
        /// default is "./Activities.xml". args is passed unchanged to every service call and may be
        /// null.
        /// </summary>
        public List<ActivityVersion> RegisterManifest(IService service, SessionHandle sessionHandle, string manifestFilepath, MethodArgs args = null)
        {
            List<ActivityVersion> activityVersions = new List<ActivityVersion>();
            XmlDocument activityManifest = new XmlDocument();
            
            manifestFilepath = !string.IsNullOrEmpty(manifestFilepath) ? manifestFilepath :
                DSSettingsConfigSection.Instance.ManifestFilePath;
            
            // XmlDocument.Load throws if the file is missing or not well-formed, so nothing is
            // saved in that case.
            activityManifest.Load(manifestFilepath);

            // Example: ApplicationScope="unidentifieddsclient" parses case-insensitively to
            // UnidentifiedDSClient and is then turned into Unknown. A missing or empty attribute
            // also leaves Unknown, while a name that is not a SoftwareType member makes Enum.Parse
            // throw.
            var defaultSoftwareType = SoftwareType.Unknown;
            var applicationScopeNode = activityManifest.SelectSingleNode("//Activities");
            if (applicationScopeNode != null && applicationScopeNode.Attributes["ApplicationScope"] != null 
                && !string.IsNullOrEmpty(applicationScopeNode.Attributes["ApplicationScope"].Value))
            {
                defaultSoftwareType = (SoftwareType)Enum.Parse(typeof(SoftwareType), applicationScopeNode.Attributes["ApplicationScope"].Value, true);
                if (defaultSoftwareType == SoftwareType.UnidentifiedDSClient)
                {
                    defaultSoftwareType = SoftwareType.Unknown;
                }
            }
            
            
            // GetElementsByTagName matches Activity elements at any depth, in document order, but
            // not the Activities container.
            var activityNodes = activityManifest.GetElementsByTagName("Activity");
            // for each Activity element found, gather the attributes to construct a new Activity type object
            foreach (XmlNode activityNode in activityNodes)
            {
                // send the new Activity to the DS to save it and update our 'manifestActivity.DSID' reference so that
                // we can add the Activity's DSID to the new ActivityVersion's Parent Activity reference and send that to
                // the DS, too.
                Activity manifestActivity = parseActivity(activityNode, defaultSoftwareType);
                // The Activity is saved before its versions so that the returned DSID is on the
                // parent when each version is saved.
                manifestActivity.DSID = service.SaveActivity(manifestActivity, sessionHandle, args);

                // now handle the ActivtyVersionNodes which are nested within this activity
                var childNodes = activityNode.SelectNodes(".//ActivityVersion");
                // The descendant query finds ActivityVersion elements at any depth below this
                // Activity, and each one is saved as its own version.
                if (childNodes != null)
                {
                    foreach (XmlNode childNode in childNodes)
                    {
                        ActivityVersion manifestActivityVersion = getActivityVersion(service, childNode, manifestActivity, args);
                        
                        // save the RetentionPolicy
                        if (manifestActivityVersion.RetentionPolicy != null)
                        {
                            // The policy is saved first so that the version carries its
                            // RetentionPolicyID when it is saved next.
                            manifestActivityVersion.RetentionPolicy.RetentionPolicyID =
                                service.SaveRetentionPolicy(manifestActivityVersion.RetentionPolicy, args);
                        }
                        
                        // Versions are saved one at a time, and earlier saves are not undone here
                        // if a later call throws.
                        manifestActivityVersion.DSID = service.SaveActivityVersion(manifestActivityVersion, sessionHandle, args);
                        activityVersions.Add(manifestActivityVersion);
                    }
                }
            }

            // Runs only after every version in the manifest has been saved and has been given its
            // DSID.
            foreach (var version in activityVersions)
            {
                version.SetRootActivityVersions();
            }
            return activityVersions;
        }

        /// <summary>
        /// Description and UniqueName are required, because GetNamedItem returns null for a missing
        /// attribute and reading its Value then throws. Guid is optional; without it the DSID stays
        /// a new DSID() with no GuidValue assigned. ReportingRole is parsed case-insensitively.
        /// </summary>
        private static Activity parseActivity(XmlNode activityNode, SoftwareType defaultApplicationScope)
        {
            XmlAttributeCollection attr = activityNode.Attributes;
            if (attr == null)
                return null;

            Activity activity = new Activity();
            activity.Description = attr.GetNamedItem("Description").Value;
            activity.ApplicationScope = defaultApplicationScope;
            activity.DSID = new DSID();
            if (attr.GetNamedItem("Guid") != null)
            {
                activity.DSID.GuidValue = new Guid(attr.GetNamedItem("Guid").Value);
            }

            if (attr["ReportingRole"] != null)
            {
                // handles a mistake where the Activity Roles Environment.xml file contained "JobOrRecipe"
                // instead of the correct ActivityReportingRole enumeration value of "Recipe".
                var reportingRole = attr.GetNamedItem("ReportingRole").Value;
                if (reportingRole == "JobOrRecipe")
                    reportingRole = "Recipe";

                activity.ReportingRole = (ActivityReportingRole)Enum.Parse(typeof(ActivityReportingRole),
                    reportingRole, true);
            }

            activity.UniqueName = attr.GetNamedItem("UniqueName").Value;

            return activity;
        }


        /// <summary>
        /// Nodes are gathered only when the version element has child nodes. SetNodePaths runs once
        /// the whole node tree has been added.
        /// </summary>
        private ActivityVersion getActivityVersion(IService service, XmlNode activityVersionNode, 
            Activity parentActivity, MethodArgs args = null)
        {
            ActivityVersion activityVersion = parseActivityVersion(activityVersionNode, parentActivity);

            // next, go through each ActivityVersionNode element found beneath this ActivityVersionNode and add them as
            // child nodes to this ActivityVersionNode
            if (activityVersionNode.ChildNodes.Count > 0)
            {
                // Only the outermost ActivityVersionNode elements are taken here, because
                // addChildNodeToActivityVersion recurses into their children.
                var nodeList = activityVersionNode.SelectNodes(".//ActivityVersionNode[not(ancestor::ActivityVersionNode)]");
                // go through each ActivityVersionNode ('childNode') found below this activity version node...
                foreach (XmlNode versionNode in nodeList)
                {
                    // for each of these ActivityVersionNodes, add a VersionVersionNode to our new ActivityVersion to 
                    // represent it
                    activityVersion.Nodes.Add(addChildNodeToActivityVersion(service, versionNode, args));
                }
                activityVersion.SetNodePaths();
            }
            
            return activityVersion;
        }

        /// <summary>
        /// Description is required. Guid is optional, handled the same way as for activities.
        /// </summary>
        private static ActivityVersion parseActivityVersion(XmlNode activityVersionNode, Activity parentActivity)
        {
            XmlAttributeCollection attr = activityVersionNode.Attributes;
            if (attr == null)
                return null;

            ActivityVersion activityVersion = new ActivityVersion();
            activityVersion.ParentActivity = parentActivity;
            activityVersion.DSID = new DSID();
            if (attr.GetNamedItem("Guid") != null)
            {
                activityVersion.DSID.GuidValue = new Guid(attr.GetNamedItem("Guid").Value);
            }
            activityVersion.Description = attr.GetNamedItem("Description").Value;

            // Retention Policy
            var retentionNode = activityVersionNode.SelectSingleNode(".//RetentionPolicy");
            if (retentionNode?.Attributes != null)
            {
                // Example: <RetentionPolicy InstrumentRetainDays="30"/> gives RetentionPolicy(30,
                // null), and adding CdsRetainDays="90" gives (30, 90). An empty
                // InstrumentRetainDays leaves RetentionPolicy null, while a non-numeric value
                // makes int.Parse throw.
                if (!string.IsNullOrEmpty(retentionNode.Attributes["InstrumentRetainDays"].Value))
                {
                    int? cdsRetainDays = null;
                    if(retentionNode.Attributes["CdsRetainDays"] != null)
                        cdsRetainDays = int.Parse(retentionNode.Attributes["CdsRetainDays"].Value);
                    activityVersion.RetentionPolicy = new RetentionPolicy(
                        int.Parse(retentionNode.Attributes["InstrumentRetainDays"].Value),
                        cdsRetainDays);
                }
            }

            return activityVersion;
        }

        /// <summary>
        /// Each ActivityVersionNode element becomes a node whose ActivityVersion is fetched from
        /// the service by its ActivityVersionGuid attribute, so every node costs one service call.
        /// Label is required. The method recurses into element children, so the nodes nest the same
        /// way as the XML.
        /// </summary>
        private ActivityVersionNode addChildNodeToActivityVersion(IService service, XmlNode nodeNode, MethodArgs args = null)
        {
            XmlAttributeCollection attr = nodeNode.Attributes;

            ActivityVersionNode activityVersionNode = new ActivityVersionNode();
            activityVersionNode.ActivityVersion =
                service.GetActivityVersion(new DSID(attr.GetNamedItem("ActivityVersionGuid")?.Value), args);
            activityVersionNode.NodeLabel = attr.GetNamedItem("Label").Value;

            if (nodeNode.ChildNodes.Count > 0)
            {
                var childNodeList = nodeNode.ChildNodes;
                // ChildNodes also includes text and comment nodes, which have no attributes and
                // are skipped here.
                foreach (XmlNode childNode in childNodeList)
                {
                    if (childNode.NodeType != XmlNodeType.Element)
                        continue;
                    activityVersionNode.Nodes.Add(addChildNodeToActivityVersion(service, childNode, args));
                }
            }

            return activityVersionNode;
        }
    }
}
