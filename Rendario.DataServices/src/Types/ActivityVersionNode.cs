/*
 * Represents one node in an ActivityVersion tree. Each node wraps an ActivityVersion, and by
 * default its children are that version's own Nodes list, so the tree nests through
 * ActivityVersion.Nodes and ActivityVersionNode.Nodes in turn. NodePath and RootActivityVersion
 * are filled by ActivityVersion.SetNodePaths and SetRootActivityVersions, and the comparer matches
 * nodes by version DSID and label.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rendario.DataServices.Types
{
    /// <summary>
    /// IsReference serializes shared objects once as references, which covers RootActivityVersion
    /// pointing back to the version that holds these nodes.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ActivityVersionNode
    {
        #region Fields

        /// <summary>
        /// Starts as a fresh ActivityVersion, so Nodes reads through it unless ActivityVersion is
        /// later set to null.
        /// </summary>
        private ActivityVersion _ActivityVersion = new ActivityVersion();
        private List<ActivityVersionNode> _Nodes = new List<ActivityVersionNode>();
        private string _NodeLabel;
        private string _NodePath;
        private ActivityVersion _RootActivityVersion;

        #endregion

        #region Properties

        [DataMember]
        public List<ActivityVersionNode> Nodes
        {
            get
            {
                // Falls back to the node's own list only when there is no wrapped version or its
                // list is null.
                return _ActivityVersion != null && _ActivityVersion.Nodes != null ?
                    _ActivityVersion.Nodes : _Nodes;
            }
            set
            {
                // Writing both keeps the two lists the same until ActivityVersion is replaced,
                // because that setter does not carry _Nodes over.
                if (this._ActivityVersion != null)
                {
                    _ActivityVersion.Nodes = value;
                }
                _Nodes = value;
            }
        }

        [DataMember]
        public ActivityVersion ActivityVersion
        {
            get
            {
                return _ActivityVersion;
            }
            set
            {
                _ActivityVersion = value;
            }
        }

        [DataMember]
        public string NodePath
        {
            get
            {
                return _NodePath;
            }
            set
            {
                _NodePath = value;
            }
        }

        [DataMember]
        public string NodeLabel
        {
            get
            {
                return _NodeLabel;
            }

            set
            {
                _NodeLabel = value;
            }
        }

        [DataMember]
        public ActivityVersion RootActivityVersion
        {
            get { return _RootActivityVersion; }
            set { _RootActivityVersion = value; }
        }

        #endregion

        #region Constructors

        public ActivityVersionNode() { }

        public ActivityVersionNode(ActivityVersion actVer)
        {
            this.ActivityVersion = actVer;
        }

        public ActivityVersionNode(ActivityVersion actVer, string nodeLabel)
        {
            this.ActivityVersion = actVer;
            this.NodeLabel = nodeLabel;
        }

        #endregion
    }

    public class ActivityVersionNodeComparer : IEqualityComparer<ActivityVersionNode>
    {
        public bool Equals(ActivityVersionNode x, ActivityVersionNode y)
        {
            if (x == null || y == null)
            {
                return x == y;
            }

            // Both ActivityVersion values must be non-null by this point.
            return x.ActivityVersion.DSID == y.ActivityVersion.DSID && x.NodeLabel == y.NodeLabel;
        }

        public int GetHashCode(ActivityVersionNode obj)
        {
            // Only the label feeds the hash, which stays consistent with Equals because equal
            // nodes share a label; a null label hashes to 0.
            return obj.NodeLabel == null ? 0 : obj.NodeLabel.GetHashCode();
        }
    }
}
