/*
 * Tests the rules behind the search tree and the usage report, calling the static zonTreeManager,
 * the tree node classes, the JSON structure reader and the CustomerSuccess tracker directly. The
 * tree tests build a small fixed tree, load it with SetData and rebuild DynamicList through
 * RefreshDynamicTreeList with a query and three status flags. They then compare the visible node
 * keys. Each test that reads the manager loads a freshly built tree first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using jalleLio;
using x_commonFENNORIO;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// Rules of 002/003 that the search tree and the usage report rest on. zonTreeManager is static,
    /// so these tests share one collection and never run in parallel with each other.
    /// </summary>
    [Collection("zonTreeManager")]
    public class TreeAndReportRulesTests
    {
        /// <summary>
        /// Fleet "North" (1) with group "Pumps" (10: units 100 on, 101 off) and group "Backup" (11:
        /// unit 102 disconnected, unit 103 idle), fleet "South" (2) with group "Depot" (20: unit
        /// 200 on, named "North Pump" so a query can match a unit in another fleet).
        /// </summary>
        private static List<treeNode> buildTree()
        {
            // Every unit gets the same readings; only the status differs between them.
            treeUnit unit(int id, string name, eUnitStatus status) => new treeUnit(id, name, new treeUnitLive(status, "addr", "12", "1500", "80"));
            treeFleet north = new treeFleet(1, "North", new List<treeNode>
            {
                new treeGroup(10, "Pumps", new List<treeNode> { unit(100, "Alpha", eUnitStatus.on), unit(101, "Bravo", eUnitStatus.off) }),
                new treeGroup(11, "Backup", new List<treeNode> { unit(102, "Charlie", eUnitStatus.disconnected), unit(103, "Delta", eUnitStatus.idle) }),
            });
            treeFleet south = new treeFleet(2, "South", new List<treeNode>
            {
                new treeGroup(20, "Depot", new List<treeNode> { unit(200, "North Pump", eUnitStatus.on) }),
            });
            // The structure test below shows that this call sets each node's Parent and the
            // AssetsCount totals. The Parent lookup and the count test read these values.
            north.FinishSerialization();
            south.FinishSerialization();
            return new List<treeNode> { north, south };
        }

        private static string[] visibleKeys(string query, bool active = true, bool off = true, bool disconnected = true)
        {
            zonTreeManager.RefreshDynamicTreeList(query, active, off, disconnected);
            // RefreshDynamicTreeList rebuilds DynamicList, so reading it right after gives the
            // rows for this query and these flags.
            return zonTreeManager.DynamicList.Select(n => n.GetID()).ToArray();
        }

        [Fact]
        public void TreeDictKeysEveryNodeByKindPrefix()
        {
            zonTreeManager.SetData(buildTree());

            // Keys follow depth-first order and carry an f:, g: or u: prefix, so unit 10 and group
            // 10 could not clash.
            Assert.Equal(new[] { "f:1", "g:10", "u:100", "u:101", "g:11", "u:102", "u:103", "f:2", "g:20", "u:200" }, zonTreeManager.TreeDict.Keys.ToArray());
            Assert.Equal("Bravo", zonTreeManager.TreeDict["u:101"].Name);
            Assert.Equal("Pumps", zonTreeManager.TreeDict["u:101"].Parent.Name);
        }

        [Fact]
        public void QueryIsCaseInsensitiveAndKeepsAncestorsAndDescendants()
        {
            zonTreeManager.SetData(buildTree());

            Assert.Equal(10, visibleKeys("").Length);
            // A unit match keeps its group and fleet; a fleet match keeps everything below it.
            Assert.Equal(new[] { "f:1", "g:10", "u:101" }, visibleKeys("bRAVo"));
            // "north" matches the fleet North, which keeps everything below it. It also matches
            // the unit "North Pump", which keeps f:2 and g:20, so all ten nodes show.
            Assert.Equal(new[] { "f:1", "g:10", "u:100", "u:101", "g:11", "u:102", "u:103", "f:2", "g:20", "u:200" }, visibleKeys("north"));
            Assert.Equal(new[] { "f:1", "g:11", "u:102", "u:103" }, visibleKeys("backup"));
            Assert.Empty(visibleKeys("no such name"));
        }

        [Fact]
        public void StatusFiltersHideUnitsAndEmptiedContainers()
        {
            zonTreeManager.SetData(buildTree());

            // Idle counts as active for the filter.
            Assert.Equal(new[] { "f:1", "g:10", "u:100", "g:11", "u:103", "f:2", "g:20", "u:200" }, visibleKeys("", true, false, false));
            Assert.Equal(new[] { "f:1", "g:10", "u:101" }, visibleKeys("", false, true, false));
            Assert.Equal(new[] { "f:1", "g:11", "u:102" }, visibleKeys("", false, false, true));
            // With every state off, the manager itself shows nothing. Keeping the last state on is
            // a rule of the screen, not of this call.
            Assert.Empty(visibleKeys("", false, false, false));
        }

        [Fact]
        public void CollapseHidesChildrenButKeepsTheCollapsedRow()
        {
            zonTreeManager.SetData(buildTree());

            ((collapsableNode)zonTreeManager.TreeDict["g:10"]).IsCollapsed = true;
            // The collapsed group g:10 keeps its own row and loses units 100 and 101.
            Assert.Equal(new[] { "f:1", "g:10", "g:11", "u:102", "u:103", "f:2", "g:20", "u:200" }, visibleKeys(""));

            zonTreeManager.ForceCollapse(true);
            Assert.Equal(new[] { "f:1", "f:2" }, visibleKeys(""));

            // ForceCollapse(false) expands everything again, including g:10, which had been
            // collapsed by hand.
            zonTreeManager.ForceCollapse(false);
            Assert.Equal(10, visibleKeys("").Length);
        }

        [Fact]
        public void FleetAndGroupCountUnitsByStatus()
        {
            List<treeNode> tree = buildTree();
            LiveAssetsCount north = ((treeFleet)tree[0]).AssetsCount;
            LiveAssetsCount backup = ((treeGroup)((treeFleet)tree[0]).Children[1]).AssetsCount;

            // North: active 1 (100), off 1 (101), disconnected 1 (102) and alarms 1, which is idle
            // unit 103 being counted as an alarm.
            Assert.Equal((1, 1, 1, 1), (north.ActiveCount, north.OffCount, north.DisconnectedCount, north.AlarmsCount));
            Assert.Equal((0, 0, 1, 1), (backup.ActiveCount, backup.OffCount, backup.DisconnectedCount, backup.AlarmsCount));
            Assert.Equal(1, ((treeFleet)tree[1]).AssetsCount.ActiveCount);
        }

        [Fact]
        public void ReadsStringWrappedStructureWithTypeHints()
        {
            // The body GetStructure answers: a JSON string holding the DataContract JSON of a
            // transferStructure whose nodes start with their __type.
            string inner = "{\"MetaData\":{\"CsFleetsCount\":1,\"CsGroupsCount\":1,\"CsUnitsCount\":1,\"OrganizationName\":\"Org\",\"UserType\":\"admin\"},"
                + "\"zonTree\":[{\"__type\":\"treeFleet:#x_commonFENNORIO\",\"CellType\":0,\"ID\":1,\"Name\":\"North\",\"Parent\":null,"
                + "\"AssetsCount\":null,\"Children\":[{\"__type\":\"treeGroup:#x_commonFENNORIO\",\"CellType\":1,\"ID\":10,\"Name\":\"Pumps\",\"Parent\":null,"
                + "\"AssetsCount\":null,\"Children\":[{\"__type\":\"treeUnit:#x_commonFENNORIO\",\"CellType\":2,\"ID\":100,\"Name\":\"Alpha\",\"Parent\":null,"
                + "\"treeUnitLiveData\":{\"treeUnitHasAlarm\":true,\"treeUnitLiveAddress\":\"Harbour 1\",\"treeUnitLiveBatteryLevel\":\"12\","
                + "\"treeUnitLiveFuelLevel\":\"80\",\"treeUnitLiveRPM\":\"1500\",\"treeUnitLiveStatus\":0}}],\"IsCollapsed\":false}],\"IsCollapsed\":false}]}";
            // Wraps the JSON in quotes and escapes its inner quotes, like a body that carries the
            // structure as a JSON string. ToStringFromWeb unwraps it before DeserializeStructure
            // reads it.
            string body = "\"" + inner.Replace("\"", "\\\"") + "\"";

            transferStructure structure = clsJson.DeserializeStructure(clsJson.ToStringFromWeb(body)) as transferStructure;

            treeFleet fleet = Assert.IsType<treeFleet>(Assert.Single(structure.Tree));
            treeUnit unit = Assert.IsType<treeUnit>(Assert.Single(Assert.IsType<treeGroup>(Assert.Single(fleet.Children)).Children));
            // CellType 2 in the JSON reads as eCellSearchType.generator.
            Assert.Equal(eCellSearchType.generator, unit.CellType);
            // treeUnitLiveStatus 0 reads as eUnitStatus.off, and the alarm flag is kept separate
            // from the status.
            Assert.Equal(("Alpha", "Harbour 1", eUnitStatus.off, true), (unit.Name, unit.Live.Address, unit.Live.Status, unit.Live.HasAlarm));
            Assert.Equal("Org", structure.ServerMetaData.OrganizationName);
            fleet.FinishSerialization();
            // Before FinishSerialization every Parent is null, as in the JSON; after it, the
            // unit's Parent is the group node.
            Assert.Same(fleet.Children[0], unit.Parent);
            Assert.Equal(1, fleet.AssetsCount.OffCount);
        }

        [Fact]
        public void ClosedScreenVisitsEndUpInTheReport()
        {
            CustomerSuccess tracker = new CustomerSuccess("operator", "1080 x 1920");
            tracker.AddLoginEvent(CustomerSuccess.eLoginEvent.LogIn);
            tracker.AddScreenEvent(CustomerSuccess.eScreenEvent._screenEnter, "live");
            tracker.AddScreenEvent(CustomerSuccess.eScreenEvent._screenEnter, "Search");
            Thread.Sleep(20);
            tracker.AddScreenEvent(CustomerSuccess.eScreenEvent._screenLeave, "live");
            tracker.AddScreenEvent(CustomerSuccess.eScreenEvent._screenEnter, "live");
            tracker.AddScreenEvent(CustomerSuccess.eScreenEvent._screenLeave, "live");
            tracker.AddLoginEvent(CustomerSuccess.eLoginEvent.LogOut);

            Session session = tracker.GetSessionAndroidPRIRALIA();
            string report = CustomerSuccess.ConvertToSessionGENETOJSON(session, "Android", "1.02");

            // Search was never left, so only "live" (two visits) is reported.
            Assert.Equal(new[] { "live" }, session.ClientSession.Screens.Select(s => s.ScreenName).ToArray());
            // The screen is recorded as "live" but appears in the report under the key "Live".
            Assert.Contains("\"Live\":{\"AppearCount\":2", report);
            // Search was entered but never left, so the report lists it with zero appearances.
            Assert.Contains("\"Search\":{\"AppearCount\":0", report);
            Assert.Contains("\"ScreenResolution\":\"1080 x 1920\"", report);
            Assert.Contains("\"Platform\":\"Android\"", report);
            Assert.Contains("\"UUID\":\"" + session.ClientSession.ClientMetaData.UserUUID + "\"", report);

            // Each button counts its own clicks from 1; a session asked for twice counts the
            // still open Search once.
            tracker.AddBtnClick("live", "Map");
            tracker.AddBtnClick("live", "Map");
            tracker.AddBtnClick("live", "Refresh");
            tracker.GetSession(true);
            Session again = tracker.GetSession(true);
            // Two Map clicks count 2 and one Refresh click counts 1, each counted per button name.
            Assert.Equal(new[] { ("Map", 2), ("Refresh", 1) }, again.ClientSession.Screens.Single(s => s.ScreenName == "live").Actions.Select(a => (a.ActionName, a.ActionCount)));
            // GetSession was called twice, yet the still open Search visit is counted only once.
            Assert.Equal(1, again.ClientSession.Screens.Single(s => s.ScreenName == "Search").AppearCount);
        }
    }
}
