/*
 * Drives the text-mode device through a first start and a login into the search screen, run
 * against a local BackendServer, and checks the screens it prints. Each test opens a server and
 * runs a command script in its own named device directory, using DeviceScript.Run or, for the
 * refresh test, a live DeviceSession. SearchScreen then parses the output. SearchScreen cuts the
 * output into search-screen blocks, rows and row names with regexes, so every assertion depends on
 * the exact printed format. Some tests then open the device's SQLite database to check what the
 * app saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SQLite;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The jobs of the fleet-tree search screen (issue 9) as the text-mode device drives them, a
    /// first login (which opens viewSearch) against the replacement backend; data from
    /// stubs/FennorioServer/data.json: North Region (Harbour: Harbour Gen A on, Harbour Gen B off
    /// with an alarm; Hospital: Hospital Backup idle), South Region (Shopping Mall: Mall Gen 1 on,
    /// Mall Gen 2 disconnected; Farms: Farm Pump Gen off).
    /// </summary>
    public class SearchJobTests
    {
        /// <summary>
        /// The whole tree in display order: each fleet, then each of its groups, then that group's
        /// units. It is the expected row list for any screen with no query, filter or collapse in
        /// effect.
        /// </summary>
        private static readonly string[] AllRows = { "North Region", "Harbour", "Harbour Gen A", "Harbour Gen B", "Hospital", "Hospital Backup",
            "South Region", "Shopping Mall", "Mall Gen 1", "Mall Gen 2", "Farms", "Farm Pump Gen" };

        /// <summary>
        /// Puts the first start and the demo login in front of the given commands, so they run on
        /// the search screen that the first login opens.
        /// </summary>
        private static string[] toSearch(params string[] commands)
        {
            return DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), commands);
        }

        [Fact]
        public void TheTreeShowsCountsForFleetsAndGroupsAndLiveReadingsForUnits()
        {
            using (BackendServer server = new BackendServer())
            {
                // "screen" prints the current view and "quit" ends the run, so the output holds
                // exactly one search screen.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("SearchTree"), server, toSearch("screen", "quit"));

                string screen = SearchScreen.Last(output);
                Assert.Equal(AllRows, SearchScreen.RowNames(screen));
                // On, Alarm (idle units), Off, Disconnected.
                Assert.Equal(new[] { "1", "1", "1", "0" }, SearchScreen.Counts(screen, "North Region"));
                // Harbour Gen B shows an alarm icon, yet Harbour's Alarm column is 0. That column
                // counts idle units, as the comment above says, and Harbour has no idle unit.
                Assert.Equal(new[] { "1", "0", "1", "0" }, SearchScreen.Counts(screen, "Harbour"));
                Assert.Equal(new[] { "1", "0", "0", "1" }, SearchScreen.Counts(screen, "Shopping Mall"));
                string genA = SearchScreen.Row(screen, "Harbour Gen A");
                // InOrder only requires these pieces to appear in this order within the row. The
                // row prints address, RPM, fuel in L and battery in V, then the status icon and
                // the status text.
                DeviceScript.InOrder(genA, "#cellUnitSearch_SubHeader \"Pier Road 3\"", "\"1500 RPM\"", "\"71 L\"", "\"13.4 V\"",
                    "#cellUnitSearch_unitStatusIcon image=_6_search_on_icon", "#cellUnitSearch_txtUnitStatus \"On\"");
                // Gen A has no alarm, so its row has no alerts-icon cell at all.
                Assert.DoesNotContain("#cellUnitSearch_alertsIcon", genA);
                DeviceScript.InOrder(SearchScreen.Row(screen, "Harbour Gen B"), "\"Pier Road 5\"", "image=_6_search_off_icon", "#cellUnitSearch_txtUnitStatus \"Off\"",
                    "#cellUnitSearch_alertsIcon image=_6_alert_cell_unit");
                // A disconnected unit gets the grey unit icon, and each reading is printed as "-"
                // followed by its unit.
                DeviceScript.InOrder(SearchScreen.Row(screen, "Mall Gen 2"), "#cellUnitSearch_Icon image=_6_unit_icon_grey", "\"- RPM\"", "\"- L\"", "\"- V\"",
                    "image=_6_search_disconnected_icon", "#cellUnitSearch_txtUnitStatus \"Disconnected\"");
            }
        }

        [Fact]
        public void SearchByNameNarrowsHighlightsAndClears_ClearOnAnEmptyQueryLeaves()
        {
            using (BackendServer server = new BackendServer())
            {
                // Screens are numbered in the order of the "screen" commands. 0 is after HARB, 1
                // after "gen b", 2 after Enter, 3 after zzz, 4 with an empty query, and 5 after
                // clearing "mall". The last clear tap is not followed by a screen.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("SearchByName"), server, toSearch(
                    "type etSearchQuery HARB", "screen",
                    "type etSearchQuery gen b", "screen", "key etSearchQuery enter", "screen",
                    "type etSearchQuery zzz", "screen",
                    "type etSearchQuery", "screen",
                    "type etSearchQuery mall", "tap imgbtnGoTextClear", "screen",
                    "tap imgbtnGoTextClear", "quit"));

                string[] screens = SearchScreen.All(output);
                // A group match keeps its fleet and its units; the match is marked in each name.
                Assert.Equal(new[] { "North Region", "Harbour", "Harbour Gen A", "Harbour Gen B" }, SearchScreen.RowNames(screens[0]));
                // The highlight is printed in the name's own case, "Harb", although the query was
                // typed as "HARB".
                Assert.Contains("#cellGroup_Header \"Harbour\" highlight \"Harb\"", screens[0]);
                // The trailing newline proves the fleet header carries no highlight; only the
                // matched group does.
                Assert.Contains("#cellFleet_Header \"North Region\"\n", screens[0]);
                // Case-insensitive; a unit match keeps its group and fleet; Enter takes the keyboard down.
                Assert.Equal(new[] { "North Region", "Harbour", "Harbour Gen B" }, SearchScreen.RowNames(screens[1]));
                Assert.Contains("#cellUnitSearch_Header \"Harbour Gen B\" highlight \"Gen B\"", screens[1]);
                Assert.Contains("[keyboard]", screens[1]);
                Assert.DoesNotContain("[keyboard]", screens[2]);
                // Enter hides the keyboard but leaves the typed text in the box.
                Assert.Contains("#etSearchQuery \"gen b\"", screens[2]);
                // A query that matches nothing leaves no rows at all, not even fleets.
                Assert.Empty(SearchScreen.RowNames(screens[3]));
                Assert.Equal(AllRows, SearchScreen.RowNames(screens[4]));
                Assert.Equal(AllRows, SearchScreen.RowNames(screens[5]));
                // After a clear the box shows its hint, meaning the text is empty. An empty query
                // shows the full tree, as screen 4 shows too.
                Assert.Contains("#etSearchQuery hint \"Search\"", screens[5]);
                // The second clear tap hits an already empty box, and it leaves for the main frame
                // instead of doing nothing.
                DeviceScript.InOrder(output, "> tap imgbtnGoTextClear", "> tap imgbtnGoTextClear", "[shows viewMainFrame]");
            }
        }

        [Fact]
        public void StatusFilterNarrowsByState_TheLastStateStaysOn_ApplyClosesTheOverlay()
        {
            using (BackendServer server = new BackendServer())
            {
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("SearchFilter"), server, toSearch(
                    "tap btnAddFilter", "screen",
                    "tap btnFilterShowOffUnits", "screen",
                    "tap btnFilterShowDisconnectedUnits", "tap btnFilterShowActiveUnits", "screen",
                    "tap btnApply", "screen", "quit"));

                string[] screens = SearchScreen.All(output);
                // The "\n" right after _6_filter_icon excludes the "_activated" variant. With
                // every state still selected, the filter icon stays plain.
                DeviceScript.InOrder(screens[0], "#imgViewShadow image=_6_filter_icon\n", "#filterOverlay", "#imgViewActivePickBox image=_6_search_filters_active_selected",
                    "#imgViewOffPickBox image=_6_search_filters_active_selected", "#imgViewDisconnectedPickBox image=_6_search_filters_active_selected", "#btnApply \"Apply\"");
                // Off units go, and the Farms group with them (it has no other unit).
                Assert.Equal(new[] { "North Region", "Harbour", "Harbour Gen A", "Hospital", "Hospital Backup", "South Region", "Shopping Mall", "Mall Gen 1", "Mall Gen 2" },
                    SearchScreen.RowNames(screens[1]));
                // Once any state is deselected, the filter icon switches to its activated image.
                DeviceScript.InOrder(screens[1], "#imgViewShadow image=_6_filter_icon_activated", "#imgViewOffPickBox image=_6_search_filters_active_unselected");
                // Turning off the last state (Active) would hide everything: it stays on.
                string[] activeOnly = { "North Region", "Harbour", "Harbour Gen A", "Hospital", "Hospital Backup", "South Region", "Shopping Mall", "Mall Gen 1" };
                // Disconnected was switched off first, which removes Mall Gen 2. The tap on Active
                // then did nothing, because Active was the last state still on.
                Assert.Equal(activeOnly, SearchScreen.RowNames(screens[2]));
                DeviceScript.InOrder(screens[2], "#imgViewActivePickBox image=_6_search_filters_active_selected", "#imgViewOffPickBox image=_6_search_filters_active_unselected",
                    "#imgViewDisconnectedPickBox image=_6_search_filters_active_unselected");
                // Apply closes the overlay and keeps the list that the taps had already produced.
                Assert.Equal(activeOnly, SearchScreen.RowNames(screens[3]));
                Assert.DoesNotContain("#filterOverlay", screens[3]);
                Assert.DoesNotContain("#btnApply", screens[3]);
            }
        }

        [Fact]
        public void CollapseAndExpandAllOrOneFleetOrGroup()
        {
            using (BackendServer server = new BackendServer())
            {
                // btnFilter collapses or expands every fleet. "cellFleet_Header 1" is the second
                // visible fleet header, South Region. "cellGroup_Header 1" is the second visible
                // group header, Hospital.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("SearchCollapse"), server, toSearch(
                    "tap btnFilter", "screen",
                    "tap cellFleet_Header 1", "screen",
                    "tap btnFilter", "screen",
                    "tap cellGroup_Header 1", "screen", "quit"));

                string[] screens = SearchScreen.All(output);
                Assert.Equal(new[] { "North Region", "South Region" }, SearchScreen.RowNames(screens[0]));
                DeviceScript.InOrder(screens[0], "#imgViewExipandCollapse image=_6_collapse", "#cellFleet_collapseCell image=_6_expand_cell");
                // Expanding one fleet shows its groups, but they stay collapsed, so no units
                // appear under them.
                Assert.Equal(new[] { "North Region", "South Region", "Shopping Mall", "Farms" }, SearchScreen.RowNames(screens[1]));
                DeviceScript.InOrder(SearchScreen.Row(screens[1], "South Region"), "#cellFleet_collapseCell image=_6_collapse_cell");
                Assert.Equal(AllRows, SearchScreen.RowNames(screens[2]));
                // A second btnFilter tap expands everything and switches the button image back.
                Assert.Contains("#imgViewExipandCollapse image=_6_expand\n", screens[2]);
                Assert.Equal(AllRows.Where(n => n != "Hospital Backup").ToArray(), SearchScreen.RowNames(screens[3]));
                DeviceScript.InOrder(SearchScreen.Row(screens[3], "Hospital"), "#cellGroup_collapseCell image=_6_expand_cell");
            }
        }

        [Fact]
        public void SelectingAUnitOpensTheMainFrameForItAndSavesTheChoice()
        {
            using (BackendServer server = new BackendServer())
            {
                string deviceDir = DeviceScript.NewDeviceDir("SearchSelect");
                // Unit index 1 is the second unit row, Harbour Gen B. The wait gives the main
                // frame time to open before it is printed.
                string output = DeviceScript.Run(deviceDir, server, toSearch("tap cellUnitSearch_Header 1", "wait 2", "screen", "quit"));

                // InOrder returns the position after its last match, so the substring checks only
                // what the main frame printed.
                int at = DeviceScript.InOrder(output, "> tap cellUnitSearch_Header 1", "[shows viewMainFrame]", "== viewMainFrame ==");
                Assert.Contains("#lblTitleSelectedFleet \"Harbour Gen B\"", output.Substring(at));
                using (SQLiteConnection connection = new SQLiteConnection(DeviceScript.Database(deviceDir), true))
                {
                    // The selection is saved under the kind-prefixed key of the unit, while the
                    // key-value table stores JSON-quoted strings.
                    Assert.Equal("u:102", connection.Table<clsTableState>().Single().SelectedFleet);
                    Assert.Equal("\"102\"", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "SelectedItemID").Value);
                    Assert.Equal("\"Harbour Gen B\"", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "SelectedItemName").Value);
                }
            }
        }

        /// <summary>
        /// The rows on screen at the start are the first four (North Region down to Harbour Gen B);
        /// Mall Gen 1 (row 8) comes into view after scrolling five rows. The timer refreshes only the
        /// rows on screen, so the poll below ends right after a timer refresh, and the next one is
        /// about 11 s away when the scroll's own refresh is checked.
        /// </summary>
        [Fact]
        public void TimerAndScrollRefreshTheRowsOnScreenWithTheServersNewStatus()
        {
            // A DeviceSession keeps the app running between Sends, which the search screen's
            // refresh timer needs in order to fire.
            using (BackendServer server = new BackendServer())
            using (DeviceSession device = new DeviceSession(DeviceScript.NewDeviceDir("SearchRefresh"), server))
            {
                string start = SearchScreen.Last(device.Send(toSearch("screen")));
                Assert.Contains("#cellUnitSearch_txtUnitStatus \"Off\"", SearchScreen.Row(start, "Harbour Gen B"));
                Assert.Contains("#cellUnitSearch_txtUnitStatus \"On\"", SearchScreen.Row(start, "Mall Gen 1"));

                // Starts unit 102 (Harbour Gen B) and stops unit 104 (Mall Gen 1) on the server.
                // The device only learns of this through its own refreshes.
                using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
                {
                    client.Command(102, "engine_start");
                    client.Command(104, "engine_stop");
                }

                string screen = null;
                // Polls for up to 30 s in half-second steps until Gen B shows On. If that never
                // happens, screen keeps the last capture and the assertions below fail.
                DateTime until = DateTime.UtcNow.AddSeconds(30);
                while (DateTime.UtcNow < until)
                {
                    screen = SearchScreen.Last(device.Send("wait 0.5", "screen"));
                    if (SearchScreen.Row(screen, "Harbour Gen B").Contains("#cellUnitSearch_txtUnitStatus \"On\""))
                    {
                        break;
                    }
                }

                DeviceScript.InOrder(SearchScreen.Row(screen, "Harbour Gen B"), "\"1500 RPM\"", "image=_6_search_on_icon", "#cellUnitSearch_txtUnitStatus \"On\"");
                // With Gen B on, Harbour counts two units on and none off.
                Assert.Equal(new[] { "2", "0", "0", "0" }, SearchScreen.Counts(screen, "Harbour"));
                // Not on screen, so not refreshed yet.
                Assert.Contains("#cellUnitSearch_txtUnitStatus \"On\"", SearchScreen.Row(screen, "Mall Gen 1"));
                // South Region's counts are also still the old ones: one on (Mall Gen 1), one off
                // (Farm Pump Gen) and one disconnected (Mall Gen 2).
                Assert.Equal(new[] { "1", "0", "1", "1" }, SearchScreen.Counts(screen, "South Region"));

                // Scrolling five rows brings Mall Gen 1 into view. The refresh that the scroll
                // triggers runs within the one-second wait, well before the next timer refresh.
                screen = SearchScreen.Last(device.Send("scroll recyclerView 5", "wait 1", "screen"));
                DeviceScript.InOrder(SearchScreen.Row(screen, "Mall Gen 1"), "\"0 RPM\"", "image=_6_search_off_icon", "#cellUnitSearch_txtUnitStatus \"Off\"");
                // Mall Gen 1 now counts as off, so South Region moves to 0 on and 2 off.
                Assert.Equal(new[] { "0", "0", "2", "1" }, SearchScreen.Counts(screen, "South Region"));
            }
        }

        [Fact]
        public void BackHidesTheKeyboardThenClosesTheFilterOverlayThenLeavesForTheMainFrame()
        {
            using (BackendServer server = new BackendServer())
            {
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("SearchBack"), server, toSearch(
                    "type etSearchQuery harb", "back", "screen",
                    "tap btnAddFilter", "back", "screen",
                    "back", "wait 1", "screen", "quit"));

                string[] screens = SearchScreen.All(output);
                Assert.DoesNotContain("[keyboard]", screens[0]);
                Assert.Equal(new[] { "North Region", "Harbour", "Harbour Gen A", "Harbour Gen B" }, SearchScreen.RowNames(screens[0]));
                Assert.DoesNotContain("#filterOverlay", screens[1]);
                // The third "screen" runs after leaving, so it prints the main frame, which All
                // filters out.
                Assert.Equal(2, screens.Length);
                int at = DeviceScript.InOrder(output, "> back", "> back", "> back", "[shows viewMainFrame]", "== viewMainFrame ==");
                Assert.DoesNotContain("viewSearch", output.Substring(at));
            }
        }

        /// <summary>
        /// The status filters outlive the screen (they are static); the query box starts empty on
        /// each visit and the list follows it.
        /// </summary>
        [Fact]
        public void FiltersStayWhenSearchIsOpenedAgainButTheQueryDoesNot()
        {
            using (BackendServer server = new BackendServer())
            {
                // With the query "mall" and Disconnected hidden, unit index 0 is Mall Gen 1.
                // Tapping lblTitleMessage on the main frame returns to search.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("SearchAgain"), server, toSearch(
                    "type etSearchQuery mall", "tap btnAddFilter", "tap btnFilterShowDisconnectedUnits", "tap btnApply",
                    "tap cellUnitSearch_Header 0", "wait 2", "tap lblTitleMessage", "wait 1", "screen", "quit"));

                int at = DeviceScript.InOrder(output, "> tap cellUnitSearch_Header 0", "[shows viewMainFrame]", "> tap lblTitleMessage", "[shows viewSearch]");
                string screen = SearchScreen.Last(output.Substring(at));
                // The Disconnected filter still hides Mall Gen 2, while the empty query lets every
                // other row back in.
                Assert.Equal(AllRows.Where(n => n != "Mall Gen 2").ToArray(), SearchScreen.RowNames(screen));
                DeviceScript.InOrder(screen, "#imgViewShadow image=_6_filter_icon_activated", "#etSearchQuery hint \"Search\"");
            }
        }
    }

    /// <summary>
    /// Reads the search screen out of the device's `screen` output.
    /// </summary>
    internal static class SearchScreen
    {
        private const string HEADER = "== viewSearch ==";

        /// <summary>
        /// Each printed search screen below its header.
        /// </summary>
        public static string[] All(string output)
        {
            // Keeps only the screens that contain the search header, and cuts each one just after
            // the header, so the text starts at the screen's content.
            return DeviceScript.Screens(output).Where(s => s.Contains(HEADER)).Select(s => s.Substring(s.IndexOf(HEADER, StringComparison.Ordinal) + HEADER.Length)).ToArray();
        }

        public static string Last(string output)
        {
            string[] screens = All(output);
            // Fails with the full output when no search screen was printed, instead of throwing on
            // an empty array.
            Assert.True(screens.Length > 0, "no search screen in:\n" + output);
            return screens[screens.Length - 1];
        }

        private static IEnumerable<string> rows(string screen)
        {
            // Rows are printed as "\n    row N: " with four spaces. Skip(1) drops the text before
            // the first row, so a screen with no rows gives an empty sequence.
            return Regex.Split(screen, "\n    row \\d+: ").Skip(1);
        }

        private static string nameOf(string row)
        {
            // Takes the first header cell's quoted text. A row with no header cell yields an empty
            // string.
            return Regex.Match(row, "#cell\\w+_Header \"([^\"]*)\"").Groups[1].Value;
        }

        public static string[] RowNames(string screen)
        {
            return rows(screen).Select(nameOf).ToArray();
        }

        public static string Row(string screen, string name)
        {
            // Returns the first row with that name and asserts that one exists.
            string row = rows(screen).FirstOrDefault(r => nameOf(r) == name);
            Assert.True(row != null, "no row \"" + name + "\" in:\n" + screen);
            return row;
        }

        /// <summary>
        /// A fleet's or group's On, Alarm, Off and Disconnected counts.
        /// </summary>
        public static string[] Counts(string screen, string name)
        {
            // Collects each count field of the row in printed order. The order On, Alarm, Off,
            // Disconnected that the tests expect is therefore the order the cell prints them.
            return Regex.Matches(Row(screen, name), "#cell(?:Fleet|Group)_txt\\w+Counts? \"(\\d+)\"").Select(m => m.Groups[1].Value).ToArray();
        }
    }
}
