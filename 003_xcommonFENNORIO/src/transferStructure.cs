/*
 * Sent tree of fleets, groups and units, together with session metadata whose three counts the
 * constructor derives from that same tree.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalleLio;

namespace x_commonFENNORIO
{
    [DataContract]
    public class transferStructure
    {
        [DataMember(Name = "MetaData")]
        public SessionServerMetaData ServerMetaData { get; set; }
        [DataMember(Name = "zonTree")]
        public List<treeNode> Tree { get; set; } = new List<treeNode>();


        public transferStructure(List<treeNode> tree, string userType, string orgName)
        {
            Tree = tree;
            // GetAssetsCount casts each top-level entry and each of its children to
            // collapsableNode, so those two levels must be fleets and groups.
            zonTreeManager.TreeCount count = zonTreeManager.GetAssetsCount(tree);
            ServerMetaData = new SessionServerMetaData(orgName, userType, count.FleetCount, count.GroupCount, count.UnitCount);
        }
    }
}
