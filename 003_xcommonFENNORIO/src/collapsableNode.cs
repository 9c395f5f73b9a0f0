/*
 * Tree node that can hold children and a status count and can be collapsed. Fleets and groups
 * derive from it and override UpdateAssetsCount.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{
    [DataContract]
    public class collapsableNode : treeNode
    {
        [DataMember(Name = "IsCollapsed")]
        public bool IsCollapsed { get; set; }
        [DataMember(Name = "Children")]
        public List<treeNode> Children { get; set; } = new List<treeNode>();
        [DataMember(Name = "AssetsCount")]
        public LiveAssetsCount AssetsCount { get; set; } = new LiveAssetsCount();

        /// <summary>
        /// A null children argument keeps the empty default list, so Children is never null after
        /// construction.
        /// </summary>
        public collapsableNode(int id, string name, List<treeNode> children = null) : base(id, name)
        {
            if (children != null)
            {
                Children = children;
            }
        }

        public collapsableNode(int id, string name, LiveAssetsCount assetsCount) : base(id, name)
        {
            AssetsCount = assetsCount;
        }

        /// <summary>
        /// Does nothing here; treeFleet and treeGroup replace it with their own recount.
        /// </summary>
        public virtual void UpdateAssetsCount() { }
    }
}
