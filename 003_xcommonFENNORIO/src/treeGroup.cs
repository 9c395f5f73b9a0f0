/*
 * Middle tree node holding units; its count is rebuilt from each unit's live status.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{
    [DataContract]
    public class treeGroup : collapsableNode
    {
        /// <summary>
        /// Like the fleet constructor, a null count argument becomes a fresh zero count.
        /// </summary>
        public treeGroup(int id, string name, List<treeNode> children = null, LiveAssetsCount assetsCount = null) : base(id, name, children)
        {
            CellType = eCellSearchType.group;
            AssetsCount = (assetsCount == null) ? new LiveAssetsCount() : assetsCount;
        }

        /// <summary>
        /// Every child must be a treeUnit with non-null Live, or the cast or the status read
        /// throws. Idle goes to AlarmsCount here, and statuses outside the listed cases add
        /// nothing. Example: units that are on, moving, idle and disconnected give active 2, alarms
        /// 1, disconnected 1.
        /// </summary>
        public override void UpdateAssetsCount()
        {
            AssetsCount = new LiveAssetsCount();

            foreach (treeUnit child in Children)
            {
                switch (child.Live.Status)
                {
                    case eUnitStatus.off:
                        AssetsCount.OffCount += 1;
                        break;
                    case eUnitStatus.on:
                    case eUnitStatus.moving:
                    case eUnitStatus.stop:
                        AssetsCount.ActiveCount += 1;
                        break;
                    case eUnitStatus.idle:
                        AssetsCount.AlarmsCount += 1;
                        break;
                    case eUnitStatus.disconnected:
                        AssetsCount.DisconnectedCount += 1;
                        break;
                }
            }
        }
    }
}
