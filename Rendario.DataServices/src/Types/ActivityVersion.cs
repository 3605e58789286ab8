using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// <para>Defines a specific version of an Activity.</para>
    /// <para>Version Released: 4.12.1</para>
    /// </summary>
    /// <remarks>
    /// 4.12.1 : First Released Version. 
    /// </remarks>
    [DataContract]
    [KnownType(typeof(DiagnosticModule))]
    public class ActivityVersion : Element, ISaveable, IDeletable
    {
        internal override ElementType ElementType { get { return ElementType.ActivityVersion; } }

        private Activity _ParentActivity;
        /// <summary>
        /// Reset to false whenever ParentActivity or Nodes is replaced. Changing the contents of
        /// the Nodes list does not reset it.
        /// </summary>
        internal bool _IsSaved = false;
        private List<ActivityVersionNode> _ActivityVersionNodes = new List<ActivityVersionNode>();

        /// <summary>
        /// <para>True if this activity has nodes pointing to other activities, False if it does not.</para>
        /// <para>Version Released: 4.12.1</para>
        /// </summary>
        /// <remarks>
        /// 4.12.1 : First Released Version. 
        /// </remarks>
        public bool HasChildren
        {
            get
            {
                var nodes = this.Nodes;
                // Nodes can be set to null through its setter, and in that case this returns
                // false.
                return nodes == null ? false : nodes.Any();
            }
        }

        /// <summary>
        /// <para>The Activity whose execution is defined by this ActivityVersion.</para>
        /// <para>Version Released: 4.12.1</para>
        /// </summary>
        /// <remarks>
        /// 4.12.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public Activity ParentActivity
        {
            get
            {
                return _ParentActivity;
            }
            set
            {
                _ParentActivity = value;
                _IsSaved = false;
            }
        }

        /// <summary>
        /// <para>The version of this Activity.</para>
        /// <para>Version Released: 4.12.1</para>
        /// </summary>
        /// <remarks>
        /// 4.12.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public int VersionNbr { get; set; }

        /// <summary>
        /// <para>True if this ActivityVersion stores its definition in one or more ActivityVersion Properties, False if its definition was serialized to a XOML and is schemaless. Element Properties provide additional metadata to introspect the values inside an ActivityVersion.</para>
        /// <para>Version Released: 4.12.1</para>
        /// </summary>
        /// <remarks>
        /// 4.12.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public virtual bool IsDefinedByElementProperties { get; set; }

        /// <summary>
        /// <para>Indicates whether the data created by this ActivityVersion is created in a valid state.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public ActivityDispositionType? ActivityDispositionType { get; set; }

        /// <summary>
        /// <para>The date after which the ActivityVersion's disposition has expired and the ActivityVersion and its corresponding Activity are eligible for purging. The null value indicates that the disposition is permanent and the ActivityVersion should not expire.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public DateTimeOffset? DispositionExpirationDtm { get; set; }

        /// <summary>
        /// <para>A string summarizing the ActivityDispositions on this ActivityVersion. For more information about why an ActivityVersion might need to be correctd for correctness, clients may call GetActivityVerisonDispostion()</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public string DispositionDisplayMessage { get; set; }

        /// <summary>
        /// <para>A detailed string explaining why the ActivityVersion wasn't disposed with an Accept state.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public string DispositionDetailMessage { get; set; }

        /// <summary>
        /// <para>The identifier of the latest Activity Execution associated with this ActivityVersion.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public DSID LatestActivityExecID { get; set; }

        /// <summary>
        /// <para>A pipe(|)-delimited string summarizing the hierarchy of the Activities that executed immediately before the Activity that produced this ActivityVersion</para> 
        /// <para>Version Released: 5.4.0</para>
        /// </summary>
        /// <remarks>
        /// 5.4.0 : First Released Version.
        /// </remarks>
        [DataMember]
        public string LatestActivityExecHierarchyPath { get; set; }

        /// <summary>
        /// <para>The nodes on the tree that refer to other Activities whose execution were required in order for this Activity to be run.</para>
        /// <para>Version Released: 4.12.1</para>
        /// </summary>
        /// <remarks>
        /// 4.12.1 : First Released Version. 
        /// </remarks>
        [DataMember]
        public List<ActivityVersionNode> Nodes
        {
            get { return _ActivityVersionNodes; }
            set
            {
                _ActivityVersionNodes = value;
                _IsSaved = false;
            }
        }

        /// <summary>
        /// <para>The RetentionPolicy to use when deleting data created by executing this Activity.</para>
        /// <para>Version Released: 4.26.1</para>
        /// </summary>
        /// <remarks>
        /// 4.26.1 : First Released Version.
        /// </remarks>
        public RetentionPolicy RetentionPolicy
        {
            get { return this._retentionPolicy; }
            // Only a non-empty ID replaces the stored policy ID. Assigning null, or a policy with
            // an empty ID, keeps the previous ID while the object reference changes.
            set
            {
                if (value != null && !DSID.IsNullOrEmpty(value.RetentionPolicyID))
                {
                    this._retentionPolicyID = value.RetentionPolicyID;
                }
                this._retentionPolicy = value;
            }
        }

        /// <summary>
        /// Numbers the tree from 1 at each level. For example, the second child of the first root
        /// node gets the path /1/2/.
        /// </summary>
        internal void SetNodePaths()
        {
            setNodePathsHelper(this._ActivityVersionNodes, "/");
        }

        private static void setNodePathsHelper(IEnumerable<ActivityVersionNode> rootActVerNode, string rootNodePath)
        {
            int val = 1;
            foreach (ActivityVersionNode actVer in rootActVerNode)
            {
                // The post-increment means the first sibling gets 1, the next 2, and so on. The
                // path always ends with a slash so a child can append its own number.
                actVer.NodePath = rootNodePath + val++ + "/";
                // A node whose Nodes returns null throws here.
                if (actVer.Nodes.Count > 0)
                {
                    setNodePathsHelper(actVer.Nodes, actVer.NodePath);
                }
            }
        }

        /// <summary>
        /// Points every node in the tree, at any depth, back to this version as its root.
        /// </summary>
        internal void SetRootActivityVersions()
        {
            foreach (ActivityVersionNode aVNode in _ActivityVersionNodes)
            {
                setRootActivityVersionsHelper(aVNode, this);
            }
        }

        private static void setRootActivityVersionsHelper(ActivityVersionNode actVerNode, ActivityVersion rootActVer)
        {
            actVerNode.RootActivityVersion = rootActVer;
            foreach (ActivityVersionNode aVNode in actVerNode.Nodes)
            {
                setRootActivityVersionsHelper(aVNode, rootActVer);
            }
        }
        public void Save()
        {
            Service.ActivityMethods.SaveActivityVersion(this);
        }
    }
}
