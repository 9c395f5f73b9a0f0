/*
 * Top-level tree node whose children are groups. It recounts unit statuses through its groups and
 * can re-link parent references.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{ 
    [DataContract]
    public class treeFleet : collapsableNode
    {
         /// <summary>
         /// Passes children to the base, then replaces the base's default count with the given one
         /// or with a fresh zero count.
         /// </summary>
         public treeFleet(int id, string name, List<treeNode> children = null, LiveAssetsCount assetsCount = null) : base(id, name, children)
         {
            CellType = eCellSearchType.fleet;
            AssetsCount = (assetsCount == null) ? new LiveAssetsCount() : assetsCount;
         }
        /// <summary>
        /// Every child must be a treeGroup, or the foreach cast throws. Each group recounts first
        /// and its four totals are then added: groups of 2 active plus 1 off and of 1 disconnected
        /// give active 2, off 1, alarms 0, disconnected 1.
        /// </summary>
        public override void UpdateAssetsCount()
        {
            AssetsCount = new LiveAssetsCount();

            foreach (treeGroup group in Children)
            {
                group.UpdateAssetsCount();
                LiveAssetsCount groupCount = group.AssetsCount;

                AssetsCount.ActiveCount += groupCount.ActiveCount;
                AssetsCount.OffCount += groupCount.OffCount;
                AssetsCount.AlarmsCount += groupCount.AlarmsCount;
                AssetsCount.DisconnectedCount += groupCount.DisconnectedCount;
            }
        }

        /// <summary>
        /// Points each group's Parent at this fleet and each unit's Parent at its group, then
        /// recounts, so a tree whose Parent fields are unset gets its links and totals back.
        /// </summary>
        public void FinishSerialization()
        {
            foreach (treeGroup group in Children)
            {
                group.Parent = this;

                foreach (treeNode unit in group.Children)
                {
                    unit.Parent = group;
                }
            }

            UpdateAssetsCount();
        }
    }
}
