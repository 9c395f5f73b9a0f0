/*
 * Drives the app's main screen end to end through a scripted text-mode device, checks its screen
 * dumps, and checks some of the rules behind those screens directly on app classes. Each device
 * test builds a command script with DeviceScript and runs it against a BackendServer, either
 * directly or through a BackendRelay that makes chosen requests fail after a delay. It then splits
 * the output into screen dumps and reads single views out of them with MainScreen. Expected values
 * often come from the same backend through a BackendClient, so the device is compared with the
 * backend's own answers. The rule tests change static clsSystem state, the current culture and an
 * environment variable, so they share one xUnit collection and restore what they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using x_commonFENNORIO;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// Reads the main screen's views out of the device's `screen` output (issue 10).
    /// </summary>
    internal static class MainScreen
    {
        /// <summary>
        /// The printed lines of the views with that id name, trimmed.
        /// </summary>
        public static List<string> Lines(string screen, string idName)
        {
            // A line belongs to view idName when it contains "#idName " or ends with "#idName". So
            // "imgHome" matches the toggle's own line but not a line for "#imgHomeText". Lines
            // keep their order in the dump, so item i is the i-th such view from the top. An id
            // that never appears gives an empty list, which is how tests assert that a view is
            // absent.
            return screen.Split('\n').Select(line => line.Trim()).Where(line => line.Contains("#" + idName + " ") || line.EndsWith("#" + idName, StringComparison.Ordinal)).ToList();
        }

        /// <summary>
        /// Returns the index-th matching line, counted from zero. If there are not that many, it
        /// fails the test with the whole screen in the message. Use Lines instead when the view may
        /// legitimately be missing.
        /// </summary>
        public static string Line(string screen, string idName, int index = 0)
        {
            List<string> lines = Lines(screen, idName);
            Assert.True(lines.Count > index, "no view #" + idName + " " + index + " in:\n" + screen);
            return lines[index];
        }
    }

    /// <summary>
    /// The main screen's own jobs (issue 10) as the text-mode device drives them against the
    /// replacement backend: tabs, analytics and its span choice, the analytics fetch after a unit
    /// is chosen in search and its failure.
    /// </summary>
    public class MainScreenJobTests
    {
        /// <summary>
        /// The first dump after OpenUnit is the trips tab. Each tab text is then tapped in turn,
        /// ending back on trips, with a dump after each tap. So screens[i] pairs with toggles[i]
        /// and content[i].
        /// </summary>
        [Fact]
        public void TabTextsSwitchTheContentTheCheckedToggleAndTheTopBar_TitleShowsTheUnit()
        {
            using (BackendServer server = new BackendServer())
            {
                // Only the analytics tab gets a second before its dump. The other tabs are dumped
                // right after their tap.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("MainTabs"), server, DeviceScript.Script(DeviceScript.OpenUnit(0), new[]
                {
                    "screen", "tap imgHomeText", "wait 1", "screen", "tap imgGenActionText", "screen", "tap imgAlertText", "screen", "tap imgTripsText", "screen"
                }));

                List<string> screens = DeviceScript.Screens(output);
                // The toggle expected to be checked on each of the five dumps, in script order.
                // Trips appears twice because the script returns to it at the end.
                string[] toggles = { "imgTrips", "imgHome", "imgGenActions", "imgAlerts", "imgTrips" };
                // A text that only that tab's content shows. On the generator actions tab it is
                // the unit-name title.
                string[] content = { "#appbarLayout", "#analytics_scrollView", "#tvTitleUnitName \"Harbour Gen A\"", "#frgAssetEvents_AlertsList", "#appbarLayout" };
                for (int i = 0; i < 5; i++)
                {
                    Assert.StartsWith("== viewMainFrame ==", screens[i]);
                    Assert.Contains("#lblTitleSelectedFleet \"Harbour Gen A\"", screens[i]);
                    Assert.Contains(content[i], screens[i]);
                    // Exactly one of the four toggles is checked per dump: its line ends "[x]" and
                    // the other three end "[ ]".
                    foreach (string toggle in new[] { "imgHome", "imgTrips", "imgGenActions", "imgAlerts" })
                    {
                        Assert.EndsWith(toggle == toggles[i] ? "[x]" : "[ ]", MainScreen.Line(screens[i], toggle));
                    }

                    // The time span button shows only on the analytics tab, and the sandwatch only
                    // on the other tabs. Each appears once where it is shown.
                    bool analytics = toggles[i] == "imgHome";
                    Assert.Equal(analytics, MainScreen.Lines(screens[i], "btnTimeSpan").Count == 1);
                    Assert.Equal(!analytics, MainScreen.Lines(screens[i], "btnSandwatch").Count == 1);
                }
                // The analytics dump holds no FrameLayoutTreeOpen view, and the first trips dump
                // holds no linearParentFrgLiveMap view.
                Assert.Empty(MainScreen.Lines(screens[1], "FrameLayoutTreeOpen"));
                Assert.Empty(MainScreen.Lines(screens[0], "linearParentFrgLiveMap"));
            }
        }

        [Fact]
        public void AnalyticsShowTheChosenUnitsSummary_SpanChoiceSwitchesTheFigures_ScrollingTheGraphMovesItsValue()
        {
            using (BackendServer server = new BackendServer())
            {
                transferSummary summary;
                // The expected summary for unit 101, of type "u", is fetched with the demo login
                // before the device runs. The assertions therefore follow whatever figures the
                // backend serves.
                using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
                {
                    summary = client.Analytics("u", 101);
                }

                // The span is chosen on the analytics tab opened a second time: the first one's
                // view is gone by then.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("MainAnalytics"), server, DeviceScript.Script(DeviceScript.OpenUnit(0), new[]
                {
                    "tap imgHomeText", "wait 1", "screen", "tap imgTripsText", "wait 1", "tap imgHomeText", "wait 1",
                    "tap btnTimeSpan", "screen", "tap btnSeven", "wait 1", "screen",
                    "tap btnTimeSpan", "tap btnThirty", "wait 1", "screen", "tap analytics_btnSaved", "tap analytics_btnSpend",
                    "scroll ctrlHorizontalScrollView -100", "wait 1", "screen"
                }));

                // Dumps in order: 0 is the analytics tab on first open, 1 has the span choice
                // open, 2 follows choosing 7 days, 3 follows choosing 30 days, and 4 follows
                // toggling saved and spend and scrolling the graph by -100.
                List<string> screens = DeviceScript.Screens(output);
                // The hints of the chosen unit, not of the whole organisation fetched at login.
                List<string> hints = MainScreen.Lines(screens[0], "cellHint_Header");
                // The device must list the same hints as summary.Hints, in the same order and
                // count, each as a TextView line quoting its text.
                Assert.Equal(summary.Hints.Select(h => "TextView #cellHint_Header \"" + h.Hint + "\"").ToList(), hints);
                Assert.Contains("image=_6_person", MainScreen.Line(screens[0], "cellHint_Image"));
                // The 7 and 30 days buttons show only after btnTimeSpan is tapped. They are gone
                // again once one of them has been chosen (dumps 1 and 2).
                Assert.Empty(MainScreen.Lines(screens[0], "btnSeven"));

                Assert.Contains("#btnSeven \"7 days\"", screens[1]);
                Assert.Contains("#btnThirty \"30 days\"", screens[1]);

                // Seven days shows SecondarySummary and thirty days shows MainSummary; these tests
                // fix that pairing.
                assertFigures(screens[2], summary.SecondarySummary);
                Assert.Empty(MainScreen.Lines(screens[2], "btnSeven"));
                assertFigures(screens[3], summary.MainSummary);

                // The first counter view is not one of the gauge counters, since assertFigures
                // skips two. Scrolling the graph must change its text.
                string spentBefore = MainScreen.Line(screens[3], "CounterControl_lblCounter", 0);
                string spentAfter = MainScreen.Line(screens[4], "CounterControl_lblCounter", 0);
                Assert.NotEqual(spentBefore, spentAfter);
            }
        }

        /// <summary>
        /// The five footers and the three gauge counters (top, left, right) as loadData and
        /// loadGauges write them.
        /// </summary>
        private static void assertFigures(string screen, analyticsSummary s)
        {
            // Footers must match what the app writes. The first goes float, then string, then
            // double, and is formatted "n0" (group separators, no decimals) plus " L". The fourth
            // goes the same way with "n1" plus " h". The fifth is cast to int, dropping any
            // fraction, so 7.9 reads "7 h". The second and third are concatenated as they are, the
            // third with two trailing spaces.
            Assert.Equal("TextView #analytics_lblWeek1 \"" + string.Format("{0:n0}", Convert.ToDouble(Convert.ToString((float)s.FirstFooterValue))) + " L\"", MainScreen.Line(screen, "analytics_lblWeek1"));
            Assert.Equal("TextView #analytics_lblSpentCost \"" + s.SecondFooterValue + " %\"", MainScreen.Line(screen, "analytics_lblSpentCost"));
            Assert.Equal("TextView #analytics_lblSavedCost \"" + s.ThirdFooterValue + "  \"", MainScreen.Line(screen, "analytics_lblSavedCost"));
            Assert.Equal("TextView #_analytics_lblProductivity3 \"" + string.Format("{0:n1}", Convert.ToDouble(Convert.ToString((float)s.FourthFooterValue))) + " h\"", MainScreen.Line(screen, "_analytics_lblProductivity3"));
            Assert.Equal("TextView #analytics_lblWeek5 \"" + (int)s.FifthFooterValue + " h\"", MainScreen.Line(screen, "analytics_lblWeek5"));
            // On the analytics tab, the third, fourth and fifth counter views from the top are the
            // top, left and right gauges. The first two are skipped.
            List<string> counters = MainScreen.Lines(screen, "CounterControl_lblCounter");
            Assert.Equal(new[] { s.TopGaugeLevel, s.LeftGaugeLevel, s.RightGaugeLevel }.Select(level => "TextView #CounterControl_lblCounter \"" + level + "\""), counters.Skip(2).Take(3));
        }

        [Fact]
        public void TappingTheTitleOpensSearch_ChoosingAnotherUnitShowsItAndFetchesItsAnalytics()
        {
            using (BackendServer server = new BackendServer())
            {
                transferSummary summary;
                using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
                {
                    // Row 1 of the search list opens Harbour Gen B. The hints that tab then shows
                    // equal this summary for unit 102, tying the two together.
                    summary = client.Analytics("u", 102);
                }

                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("MainSearch"), server, DeviceScript.Script(DeviceScript.OpenUnit(0), new[]
                {
                    "tap lblTitleMessage", "wait 1", "screen", "tap cellUnitSearch_Header 1", "wait 3", "screen", "tap imgHomeText", "wait 1", "screen"
                }));

                List<string> screens = DeviceScript.Screens(output);
                // InOrder requires these log lines to appear in this order in output. Tapping the
                // title shows viewSearch, and tapping row 1 brings viewMainFrame back.
                DeviceScript.InOrder(output, "> tap lblTitleMessage", "[shows viewSearch]", "> tap cellUnitSearch_Header 1", "[shows viewMainFrame]");
                Assert.StartsWith("== viewSearch ==", screens[0]);
                Assert.Contains("#cellUnitSearch_Header \"Harbour Gen B\"", screens[0]);
                Assert.Contains("#lblTitleSelectedFleet \"Harbour Gen B\"", screens[1]);
                // After the choice, the chosen unit's pin is drawn with the yellow icon.
                Assert.Contains("icon pin_minimize_yellow", screens[1]);
                Assert.Equal(summary.Hints.Select(h => "TextView #cellHint_Header \"" + h.Hint + "\"").ToList(), MainScreen.Lines(screens[2], "cellHint_Header"));
                // Checking one hint by its text keeps the test from passing when both lists are
                // empty. It also shows that the hints belong to the chosen unit.
                Assert.Contains("#cellHint_Header \"Harbour Gen B: Low fuel level. Check the unit, then reset its alarms.\"", screens[2]);
            }
        }

        [Fact]
        public void AnalyticsThatCannotBeFetchedAfterChoosingAUnitShowTheFailureAndGoBack()
        {
            using (BackendServer server = new BackendServer())
            using (BackendRelay relay = new BackendRelay(server))
            {
                // The device talks to the relay, not the server. This rule makes the analytics
                // request for unit 102 answer 500 only after a 2 s delay, so the pending state can
                // be dumped first.
                relay.Fail("/getAnalytics?assetType=u&assetID=102 ", 500, TimeSpan.FromSeconds(2));
                // The three dumps fall about 1 s after the choice (request still pending), about
                // 3.2 s after it (the delayed failure has arrived) and about 7.2 s after it (the
                // failure screen has closed).
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("MainAnalyticsFailure"), relay, DeviceScript.Script(DeviceScript.OpenUnit(0), new[]
                {
                    "tap lblTitleMessage", "wait 1", "tap cellUnitSearch_Header 1", "wait 1", "screen", "wait 2.2", "screen", "wait 4", "screen"
                }));

                List<string> screens = DeviceScript.Screens(output);
                Assert.Contains("#lblTitleSelectedFleet \"Harbour Gen B\"", screens[0]);
                Assert.Contains("#progressGatherInfo \"Gathering analytics..\"", screens[0]);
                Assert.Contains("#progressGatherInfo \"Failed to gather info\"", screens[1]);
                // The failed screen closed itself without asking; the one it was opened from
                // (through search) is shown again.
                int at = DeviceScript.InOrder(output, "[shows viewMainFrame]", "[shows viewSearch]", "[shows viewMainFrame]", "> wait 2.2", "[shows viewMainFrame]", "> screen");
                Assert.StartsWith("== viewMainFrame ==", screens[2]);
                Assert.Empty(MainScreen.Lines(screens[2], "progressGatherInfo"));
                Assert.DoesNotContain("[dialog]", screens[2]);
                Assert.DoesNotContain("[shows", output.Substring(at));
            }
        }
    }

    /// <summary>
    /// The main screen's jobs that follow the unit live (issue 10): the live map and list, the
    /// generator commands, the alert log and the manual refresh with the sandwatch, against the
    /// replacement backend that a second client changes while the device runs.
    /// </summary>
    public class MainScreenLiveJobTests
    {
        /// <summary>
        /// OpenUnit(1) opens Harbour Gen B, unit 102, which the client starts halfway through. The
        /// session stays open so the command lands between the two batches of device commands.
        /// </summary>
        [Fact]
        public void LiveShowsTheUnitsPinAndRows_MapTypeToggles_ShowMoreAddsAndRemovesDetails_TheTimerUpdatesTheRows()
        {
            using (BackendServer server = new BackendServer())
            using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
            using (DeviceSession device = new DeviceSession(DeviceScript.NewDeviceDir("MainLive"), server))
            {
                // Dumps 0 to 3: the live tab, after the first map button tap, after the second
                // tap, and after "Show more".
                string output = device.Send(DeviceScript.Script(DeviceScript.OpenUnit(1), new[]
                {
                    "screen", "tap btndashboard_map_button", "screen", "tap btndashboard_map_button", "screen", "tap textViewLabelResult", "screen"
                }));
                // The command goes straight to the backend. The following "wait 15" gives the
                // device's live timer time to fetch the change, which appears in dump 4.
                client.Command(102, "engine_start");
                // Dumps 4 to 6: after the live update, after tapping "Show less", and after
                // lockOnUnit. End closes the session and adds its remaining output.
                output += device.Send("wait 15", "screen", "tap textViewLabelResult", "screen", "tap lockOnUnit", "screen") + device.End();

                List<string> screens = DeviceScript.Screens(output);
                // The four texts shown only while the details are open. The first of them must be
                // absent in the collapsed dumps 0 and 5.
                string[] details = { "DSE 7320", "Volta/G200 (2014)", "NR-1102", "Standby for berth 3" };
                // In the collapsed live view, one marker sits on the unit's position and the
                // camera is on it at zoom 10 and bearing 0.
                Assert.Contains("map normal, camera (53.5452, 9.9702) zoom 10 bearing 0, 1 markers", screens[0]);
                Assert.Contains("marker (53.5452, 9.9702) icon pin_minimize_yellow", screens[0]);
                Assert.Contains("#textViewTitle \"Harbour Gen B\"", screens[0]);
                Assert.Contains("#textViewLabelResult \"Show more  \u25bc\"", screens[0]);
                Assert.Equal("ImageView #cellGeneratorAlerm_image image=_6_alert_system", MainScreen.Line(screens[0], "cellGeneratorAlerm_image"));
                Assert.Equal("TextView #cellGeneratorAlerm_text \"Low fuel level\"", MainScreen.Line(screens[0], "cellGeneratorAlerm_text"));
                Assert.Contains("#live_generator_txtContact \"Off\"", screens[0]);
                Assert.Contains("#live_generator_txtMode \"Auto\"", screens[0]);
                Assert.Contains("#live_generator_txt_fuel \"18\"", screens[0]);
                Assert.DoesNotContain(details[0], screens[0]);

                // The map button toggles between normal and hybrid. Its background names the other
                // choice: showOnMap while hybrid, showOnSat while normal.
                Assert.Contains("map hybrid", screens[1]);
                Assert.Contains("#btndashboard_map_button background=showOnMap", screens[1]);
                Assert.Contains("map normal", screens[2]);
                Assert.Contains("#btndashboard_map_button background=showOnSat", screens[2]);

                Assert.Contains("#textViewLabelResult \"Show less  \u25b2\"", screens[3]);
                foreach (string detail in details)
                {
                    Assert.Contains("#textViewLabel \"" + detail + "\"", screens[3]);
                }

                // The next live update shows the started generator and keeps the details open.
                Assert.Contains("marker (53.5452, 9.9702) icon pin_minimize_green", screens[4]);
                Assert.Contains("#live_generator_txtContact \"On\"", screens[4]);
                Assert.NotEqual(MainScreen.Line(screens[0], "textViewLabel"), MainScreen.Line(screens[4], "textViewLabel"));
                Assert.Contains("#textViewLabelResult \"Show less  \u25b2\"", screens[4]);
                Assert.Contains("#textViewLabel \"" + details[3] + "\"", screens[4]);

                Assert.Contains("#textViewLabelResult \"Show more  \u25bc\"", screens[5]);
                Assert.DoesNotContain(details[0], screens[5]);
                // After the camera has been left alone through the update, lockOnUnit brings it
                // back onto the unit at zoom 10.
                Assert.Contains("camera (53.5452, 9.9702) zoom 10", screens[6]);
            }
        }

        /// <summary>
        /// In the command dialog, "No" is the neutral button and "Yes" the negative one. The script
        /// declines manual, accepts off, waits for a live update, then accepts auto and leaves for
        /// the alerts tab before that command's delayed failure arrives.
        /// </summary>
        [Fact]
        public void AGeneratorCommandAsksFirst_NoSendsNothing_YesSendsItAndTheNextLiveUpdateShowsIt()
        {
            using (BackendServer server = new BackendServer())
            using (BackendRelay relay = new BackendRelay(server))
            {
                // The last command answers after the user has gone to the alerts tab.
                relay.Fail("cmd=mode_auto", 500, TimeSpan.FromSeconds(2));
                // The device goes through the relay so that only the mode_auto command fails, 2 s
                // late. The off command still reaches the server, as the final backend check
                // shows.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("MainActions"), relay, DeviceScript.Script(DeviceScript.OpenUnit(0), new[]
                {
                    "tap imgGenActionText", "wait 1", "screen", "tap buttonModeManual", "screen", "dialog neutral",
                    "tap buttonControlOff", "screen", "dialog negative", "wait 15", "screen",
                    "tap buttonAuto", "dialog negative", "tap imgAlertText", "wait 3", "screen"
                }));

                List<string> screens = DeviceScript.Screens(output);
                Assert.Contains("#tvTitleUnitName \"Harbour Gen A\"", screens[0]);
                // Before any command, unit A is in auto mode and on. The off button's line has no
                // "(disabled)" suffix, so it can be tapped.
                Assert.Equal("ImageView #imgAuto image=_6_generator_actions_auto_selected", MainScreen.Line(screens[0], "imgAuto"));
                Assert.Equal("ImageView #imgModeManual image=_6_generator_actions_manual_unselected", MainScreen.Line(screens[0], "imgModeManual"));
                Assert.Equal("ImageView #imgControlOn image=_6_generator_actions_on_selected", MainScreen.Line(screens[0], "imgControlOn"));
                Assert.Equal("ImageView #imgControlOff image=_6_generator_actions_off_unselected", MainScreen.Line(screens[0], "imgControlOff"));
                Assert.Equal("Button #buttonControlOff", MainScreen.Line(screens[0], "buttonControlOff"));
                // Dumps 1 and 2 are taken while the question is open, for the declined and the
                // accepted command alike. Both show the same text and the same two buttons.
                foreach (string asking in new[] { screens[1], screens[2] })
                {
                    Assert.Contains("[dialog] \"Send this command to the generator?\"\n  buttons: neutral \"No\", negative \"Yes\"", asking);
                }

                // After the accepted off command and a live update, off is selected and on is not.
                // Auto stays selected because manual was declined.
                Assert.Equal("ImageView #imgControlOff image=_6_generator_actions_off_selected", MainScreen.Line(screens[3], "imgControlOff"));
                Assert.Equal("ImageView #imgControlOn image=_6_generator_actions_on_unselected", MainScreen.Line(screens[3], "imgControlOn"));
                Assert.Equal("ImageView #imgAuto image=_6_generator_actions_auto_selected", MainScreen.Line(screens[3], "imgAuto"));
                // The last-successful-update label changes between dumps 0 and 3, so a live update
                // did arrive during the 15 s wait.
                Assert.NotEqual(MainScreen.Line(screens[0], "tvLabelLastSuccessfulUpdate"), MainScreen.Line(screens[3], "tvLabelLastSuccessfulUpdate"));
                Assert.DoesNotContain("[dialog]", screens[3]);
                // The late failure of the auto command arrives while the alerts tab is shown. It
                // brings up no dialog there and no app error anywhere in the output.
                Assert.Contains("#frgAssetEvents_AlertsList", screens[4]);
                Assert.DoesNotContain("[dialog]", screens[4]);
                Assert.DoesNotContain("[app error", output);

                // A fresh client reads the backend's own state for unit 101. The unit is off
                // because the off command arrived, and its mode is still Auto because manual was
                // never sent.
                using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
                {
                    liveAsset unit = client.Live(101).Live;
                    Assert.False(unit.IsOn);
                    Assert.Equal(x_commonFENNORIO.eGeneratorMode.Auto, unit.WorkingMode);
                }
            }
        }

        /// <summary>
        /// The viewer row is the user without the policy, on the same unit A that demo commands in
        /// the test above. The two demo rows open other units from the list.
        /// </summary>
        [Theory]
        [InlineData("demo", "demo123", 5, "Farm Pump Gen")]
        [InlineData("demo", "demo123", 4, "Mall Gen 2")]
        [InlineData("viewer", "view123", 0, "Harbour Gen A")]
        public void ActionButtonsAreDisabledWithoutCommandSupportForADisconnectedUnitAndForAUserWithoutThePolicy(string user, string password, int row, string unitName)
        {
            using (BackendServer server = new BackendServer())
            {
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("MainActionsOff"), server, DeviceScript.Script(DeviceScript.OpenUnit(row, user, password), new[]
                {
                    "tap imgGenActionText", "wait 1", "screen", "tap buttonControlOn", "screen"
                }));

                List<string> screens = DeviceScript.Screens(output);
                Assert.Contains("#tvTitleUnitName \"" + unitName + "\"", screens[0]);
                // The auto and on images use their disconnected variants. Each of the six controls
                // ends "(disabled)".
                Assert.Equal("ImageView #imgAuto image=_6_generator_actions_auto_disconnected", MainScreen.Line(screens[0], "imgAuto"));
                Assert.Equal("ImageView #imgControlOn image=_6_generator_actions_on_disconnected", MainScreen.Line(screens[0], "imgControlOn"));
                foreach (string button in new[] { "buttonAuto", "buttonStop", "buttonModeManual", "buttonControlOn", "buttonControlOff", "imgResetAlerts" })
                {
                    Assert.EndsWith("(disabled)", MainScreen.Line(screens[0], button));
                }

                // Tapping a disabled control asks no question.
                Assert.DoesNotContain("[dialog]", screens[1]);
            }
        }

        [Fact]
        public void AlertsShowAHeaderAndOneRowPerAlert_ANewAlertAppearsAfterALiveUpdate()
        {
            using (BackendServer server = new BackendServer())
            using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
            using (DeviceSession device = new DeviceSession(DeviceScript.NewDeviceDir("MainAlerts"), server))
            {
                // The expected alerts are read from the backend before the device opens the unit.
                // The device must list them in this order.
                List<alertsLogEntry> alerts = client.Live(101).Alerts;
                string output = device.Send(DeviceScript.Script(DeviceScript.OpenUnit(0), new[] { "tap imgAlertText", "wait 1", "screen" }));
                // alarms_reset is issued while the session is open. It logs a new alert, which the
                // device shows after its next live update within the 15 s wait.
                client.Command(101, "alarms_reset");
                output += device.Send("wait 15", "screen") + device.End();

                List<string> screens = DeviceScript.Screens(output);
                Assert.Equal("ImageView #cellListHeader_Icon image=_6_icon_alert", MainScreen.Line(screens[0], "cellListHeader_Icon"));
                Assert.Equal("TextView #cellListHeader_Header \"Latest alerts\"", MainScreen.Line(screens[0], "cellListHeader_Header"));
                // Severity-to-icon map as the device draws it. An alert with any other severity
                // would make the indexer below throw KeyNotFoundException, failing the test.
                Dictionary<alertsLogEntry.eAlertSeverity, string> icons = new Dictionary<alertsLogEntry.eAlertSeverity, string>
                {
                    { alertsLogEntry.eAlertSeverity.advisory, "_6_alert_blue" }, { alertsLogEntry.eAlertSeverity.warning, "_6_alert_red" }, { alertsLogEntry.eAlertSeverity.caution, "_6_alert_yellow" }
                };
                // At least two alerts are required, so the row order is actually tested.
                Assert.True(alerts.Count > 1);
                Assert.Equal(alerts.Count, MainScreen.Lines(screens[0], "cellAlert_Title").Count);
                for (int i = 0; i < alerts.Count; i++)
                {
                    Assert.Equal("ImageView #cellAlert_Icon image=" + icons[alerts[i].Severity], MainScreen.Line(screens[0], "cellAlert_Icon", i));
                    Assert.Equal("TextView #cellAlert_Title \"" + alerts[i].Name + "\"", MainScreen.Line(screens[0], "cellAlert_Title", i));
                    Assert.Equal("TextView #cellAlert_Info \"" + alerts[i].AlertInfo + "\"", MainScreen.Line(screens[0], "cellAlert_Info", i));
                    Assert.Equal("TextView #cellAlert_Date \"" + alerts[i].TimeStamp + "\"", MainScreen.Line(screens[0], "cellAlert_Date", i));
                }

                // The new alert is added as the last row, at index alerts.Count. It has the
                // advisory (blue) icon, a "User command" title and info naming the command and the
                // user.
                Assert.Equal(alerts.Count + 1, MainScreen.Lines(screens[1], "cellAlert_Title").Count);
                Assert.Equal("ImageView #cellAlert_Icon image=_6_alert_blue", MainScreen.Line(screens[1], "cellAlert_Icon", alerts.Count));
                Assert.Equal("TextView #cellAlert_Title \"User command\"", MainScreen.Line(screens[1], "cellAlert_Title", alerts.Count));
                Assert.Equal("TextView #cellAlert_Info \"alarms_reset by demo\"", MainScreen.Line(screens[1], "cellAlert_Info", alerts.Count));
            }
        }

        [Fact]
        public void ManualRefreshFetchesLiveDataAtOnce_TheSandwatchStepsThroughItsFiveFrames()
        {
            using (BackendServer server = new BackendServer())
            using (BackendClient client = new BackendClient(server.BaseUri, "demo", "demo123"))
            using (DeviceSession device = new DeviceSession(DeviceScript.NewDeviceDir("MainRefresh"), server))
            {
                // Opening the unit fetches live data, so the timer's next fetch is about 11 s away.
                string output = device.Send(DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), new[] { "tap cellUnitSearch_Header 0", "wait 2", "screen" }));
                // The engine is stopped right after dump 0. The timer is not due for about 11 s,
                // so dump 1 still shows On, and only the sandwatch tap fetches Off at once.
                client.Command(101, "engine_stop");
                // Dump 1 comes before the refresh and dump 2 comes 1.5 s after the sandwatch tap.
                // Thirteen more dumps follow one second apart (dumps 3 to 15).
                List<string> rest = new List<string> { "screen", "tap btnSandwatch", "wait 1.5", "screen" };
                for (int i = 0; i < 13; i++)
                {
                    rest.AddRange(new[] { "wait 1", "screen" });
                }
                output += device.Send(rest.ToArray()) + device.End();

                List<string> screens = DeviceScript.Screens(output);
                Assert.Contains("#live_generator_txtContact \"On\"", screens[1]);
                Assert.Contains("#live_generator_txtContact \"Off\"", screens[2]);
                Assert.Contains("icon pin_minimize_yellow", screens[2]);

                // Takes the frame from each dump's sandwatch image and collapses consecutive
                // repeats, so the list holds each change once. For example, dumps showing 1, 1, 2,
                // 2, 3 give [1, 2, 3].
                List<int> frames = new List<int>();
                foreach (string screen in screens.Skip(3))
                {
                    string line = MainScreen.Line(screen, "imgSandwatch");
                    // The line must end in a single-digit frame number. int.Parse throws
                    // otherwise, which fails the test.
                    int frame = int.Parse(line.Substring(line.Length - 1));
                    if (frames.Count == 0 || frames.Last() != frame)
                    {
                        frames.Add(frame);
                    }
                }

                // Frames 1 to 5 in turn, one every second tick, then again from 1.
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, frames.Distinct().OrderBy(f => f));
                for (int i = 1; i < frames.Count; i++)
                {
                    // Each change steps up by one and wraps from 5 to 1: 3 % 5 + 1 is 4, and 5 % 5
                    // + 1 is 1. A skipped or backward frame fails here.
                    Assert.Equal(frames[i - 1] % 5 + 1, frames[i]);
                }
            }
        }
    }

    /// <summary>
    /// The rules the main-screen jobs rest on, run on app classes in this process: the live
    /// request's query, the reading-to-gauge scale, the live unit labels and the analytics graph
    /// points.
    /// </summary>
    [Collection("App process")]
    public class MainScreenRuleTests
    {
        /// <summary>
        /// A local HttpListener answers the single request GetLive makes and hands back its raw
        /// URL, so the query the app builds can be checked exactly.
        /// </summary>
        [Fact]
        public async Task GetLiveAsksForTheHeldUnitWithItsUpdateTimeAndNewestAlertIndex()
        {
            // FreePort picks the port. root is both the listener prefix and the start of the base
            // URI handed to the app.
            string root = "http://127.0.0.1:" + BackendServer.FreePort() + "/";
            // Saved so the finally block can put the variable back for later tests in the same
            // process.
            string previous = Environment.GetEnvironmentVariable("FENNORIO_BASE_URI");
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(root);
                listener.Start();
                // The task blocks in GetContext until the app's request arrives. It then answers
                // with a fixed JSON body and returns the request's RawUrl. It is awaited only
                // after GetLive has returned.
                Task<string> asked = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("{\"ResultCode\":600,\"Live\":null,\"Alerts\":[]}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                    return context.Request.RawUrl;
                });
                try
                {
                    // The app reads its backend root from this variable. The expected URL path
                    // begins with exactly the path set here.
                    Environment.SetEnvironmentVariable("FENNORIO_BASE_URI", root + "talnotecServiceFENNORIO/Main/");
                    // The query's assetID joins SelectedObjectType and SelectedObjectId ("u" and
                    // "101" give u101). lastUpdateTime and newesetAlertIndex come from the held
                    // TransferLive's Live.
                    clsSystem.SelectedObjectType = "u";
                    clsSystem.SelectedObjectId = "101";
                    clsSystem.SelectedUnitId = "101";
                    clsSystem.TransferLive = new transferLive { Live = new liveAsset { ID = 101, UpdateTime = "2026-01-02 03:04:05", NewesetAlertIndex = 7 } };

                    // The test expects GetLive to read this canned reply as noUpdate.
                    Assert.Equal(clsEnums.eGetLiveResult.noUpdate, await webAPIManager.GetLive());
                    // The space in the update time is sent as %20, while the colons are left
                    // unescaped.
                    Assert.Equal("/talnotecServiceFENNORIO/Main/getLive?assetID=u101&lastUpdateTime=2026-01-02%2003:04:05&newesetAlertIndex=7", await asked);
                }
                finally
                {
                    // Restored in finally, so a failing assertion still leaves the process state
                    // clean for the other tests in this collection.
                    Environment.SetEnvironmentVariable("FENNORIO_BASE_URI", previous);
                    clsSystem.TransferLive = null;
                    clsSystem.SelectedUnitId = string.Empty;
                }
            }
        }

        /// <summary>
        /// level = reading / scale * 100, kept within 0 to 100. 75 of 150 gives 50. 12.5 of 18
        /// gives 69.4, shown as 69. 6000 of 5000 would be 120 and gives 100. -3 gives 0, and a
        /// dash, blank or other non-number gives 0.
        /// </summary>
        [Theory]
        [InlineData("75", 150, 50)]
        [InlineData("12.5", 18, 69)]
        [InlineData("1500", 5000, 30)]
        [InlineData("6000", 5000, 100)]
        [InlineData("-3", 100, 0)]
        [InlineData("-", 100, 0)]
        [InlineData(" - ", 100, 0)]
        [InlineData("", 100, 0)]
        [InlineData("n/a", 100, 0)]
        public void AGaugeLevelIsTheReadingAsAPercentOfTheScaleKeptWithin0To100(string reading, double scale, int level)
        {
            Assert.Equal(level, clsSystem.GetGaugeLevel(reading, scale));
        }

        [Fact]
        public void LiveUnitLabelsFormatReadingsOrKeepThemAsSentAndGaugesOutsideTheScaleShowNothing()
        {
            // The arguments, as the assertions read them: a location text, then readings for rpm,
            // speed, fuel and battery. Leaving out the status gives a disconnected unit.
            zenroVia.Data.liveUnits formatted = new zenroVia.Data.liveUnits(7, "t1", "t2", "(50.5,3.25)", "Gen A", "Dan", "5000", "200", "12.5", "12.5", "Main st 1");
            Assert.Equal("12.50", formatted.FuelLevelLabel);
            // The figures fit these scales: fuel 12.5 gives 25 (scale 50), battery 12.5 gives 83
            // (12.5 / 15), rpm 5000 gives 50 (scale 10000). Speed 200 gives 0 while 90 gives 50
            // (scale 180). So here a reading above the scale shows nothing, where GetGaugeLevel
            // would clamp it to 100.
            Assert.Equal(25, formatted.FuelLevelGaugeLevel);
            Assert.Equal("12.50", formatted.BatteryVoltageLabel);
            Assert.Equal(83, formatted.BatteryGaugeLevel);
            Assert.Equal("5000", formatted.RPMLabel);
            Assert.Equal(50, formatted.RPMGaugeLevel);
            Assert.Equal("200", formatted.SpeedLabel);
            Assert.Equal(0, formatted.SpeedGaugeLevel);
            Assert.Equal(50.5, formatted.Location.Latitude);
            Assert.Equal(3.25, formatted.Location.Longitude);
            Assert.Equal(eUnitStatus.disconnected, formatted.Status);

            // Dashes keep their text as label and give gauge 0. A location text that is not a
            // coordinate pair gives (0, 0).
            zenroVia.Data.liveUnits noFuel = new zenroVia.Data.liveUnits(7, "t1", "t2", "unknown", "Gen A", "Dan", "-", "90", "-", "-", "Main st 1");
            Assert.Equal("-", noFuel.FuelLevelLabel);
            Assert.Equal(0, noFuel.FuelLevelGaugeLevel);
            Assert.Equal("-", noFuel.BatteryVoltageLabel);
            Assert.Equal(0, noFuel.BatteryGaugeLevel);
            Assert.Equal(0, noFuel.RPMGaugeLevel);
            Assert.Equal(50, noFuel.SpeedGaugeLevel);
            Assert.Equal(0, noFuel.Location.Latitude);
            Assert.Equal(0, noFuel.Location.Longitude);

            // Readings come with a dot, whatever the device's culture.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // Under a culture whose decimal separator is a comma, "12.5" and "(50.5,3.25)" must
            // still parse with the dot. The original culture is restored in finally.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                zenroVia.Data.liveUnits german = new zenroVia.Data.liveUnits(7, "t1", "t2", "(50.5,3.25)", "Gen A", "Dan", "5000", "200", "12.5", "12.5", "Main st 1");
                Assert.Equal((50.5, 3.25), (german.Location.Latitude, german.Location.Longitude));
                Assert.Equal((25, 83), (german.FuelLevelGaugeLevel, german.BatteryGaugeLevel));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }

            // With status on passed, the battery label stays "12.5" as sent, where the
            // default-status unit above showed "12.50". " - " as the fuel reading gives gauge 0,
            // and rpm 1500 gives 15.
            zenroVia.Data.liveUnits asSent = new zenroVia.Data.liveUnits(7, "t1", "t2", "(50.5,3.25)", "Gen A", "Dan", "1500", "0", " - ", "12.5", "Main st 1", eUnitStatus.on);
            Assert.Equal(" - ", asSent.FuelLevelLabel);
            Assert.Equal(0, asSent.FuelLevelGaugeLevel);
            Assert.Equal("12.5", asSent.BatteryVoltageLabel);
            Assert.Equal(83, asSent.BatteryGaugeLevel);
            Assert.Equal(15, asSent.RPMGaugeLevel);
            Assert.Equal(eUnitStatus.on, asSent.Status);
        }

        /// <summary>
        /// Forty days, newest first as the backend sends them: spent 13, 14, ... and saved 0, 1,
        /// ... going back in time.
        /// </summary>
        private static List<zenroVia.Data.analyticsGraphDataSetEntry> fortyDays()
        {
            // Entry k lies k days back: it spends 13 + k and saves k. So the newest entry (k = 0)
            // spends 13 and saves 0, and the oldest (k = 39) spends 52.
            return Enumerable.Range(0, 40).Select(k => new zenroVia.Data.analyticsGraphDataSetEntry("d" + k, 13 + k, k)).ToList();
        }

        [Fact]
        public void GraphPointsRunOldestToNewestOver240DaysWithRollingSumsAndTheNewest56MakeTheSevenDayGraph()
        {
            // The graph's Y coordinates are heights from clsSystem.LayoutGrid, as the heightBySpan
            // comparisons below show, so the grid is set before the data is built.
            clsSystem.LayoutGrid = new x_Android.GridManager(12, 12, 1080, 1920);
            // The constructor's result is discarded. Building it fills the static data sets and
            // bitmaps read below, replacing those of any earlier build.
            new zenroVia.Data.analyticsGraphData(fortyDays());
            List<zenroVia.Data.analyticsGraphPoint> thirty = zenroVia.Data.analyticsGraphData.ThirtyDaysDataSet;
            List<zenroVia.Data.analyticsGraphPoint> seven = zenroVia.Data.analyticsGraphData.SevenDaysDataSet;

            // 240 points for the thirty-day graph and 56 for the seven-day graph, although the
            // history here covers only 40 days.
            Assert.Equal(240, thirty.Count);
            Assert.Equal(56, seven.Count);
            // The newest point is the last: the sums of its 30 (7) newest days.
            Assert.Equal(Enumerable.Range(13, 30).Sum(), thirty[239].MainValue);
            Assert.Equal(Enumerable.Range(0, 30).Sum(), thirty[239].SecondaryValue);
            // One point older shifts the window one day back: days 1 to 30, spending 14 to 43.
            Assert.Equal(Enumerable.Range(14, 30).Sum(), thirty[238].MainValue);
            Assert.Equal(Enumerable.Range(13, 7).Sum(), seven[55].MainValue);
            Assert.Equal(Enumerable.Range(0, 7).Sum(), seven[55].SecondaryValue);
            // Days before the history are zero; the first 29 points hold their own day only.
            Assert.Equal(0, thirty[100].MainValue);
            Assert.Equal(0, thirty[28].MainValue);
            // Scores come from the point's own day: spent 13 gives 78, 81 and 75.
            Assert.Equal(78, thirty[239].DrivingValue);
            Assert.Equal(81, thirty[239].DisciplineValue);
            Assert.Equal(75, thirty[239].ProductivityValue);

            // Left to right at equal steps; the highest spending is drawn highest (smallest y).
            Assert.True(zenroVia.Data.analyticsGraphData.XStep30DaysTimeSpan > 0);
            for (int i = 1; i < 240; i++)
            {
                Assert.Equal(zenroVia.Data.analyticsGraphData.XStep30DaysTimeSpan, thirty[i].CoordinateX - thirty[i - 1].CoordinateX);
            }
            for (int i = 1; i < 56; i++)
            {
                Assert.Equal(zenroVia.Data.analyticsGraphData.XStep7DaysTimeSpan, seven[i].CoordinateX - seven[i - 1].CoordinateX);
            }
            // thirty[0], a zero sum, lands on the upper bound. thirty[200] is the oldest point
            // holding history (day 39 alone, spending 52) and lands on the lower bound. The newest
            // point lies strictly between them.
            int lower = clsSystem.LayoutGrid.heightBySpan(ctrlLineGraph.LOWER_NORMALIZING_GRAPH_BOUND);
            int upper = clsSystem.LayoutGrid.heightBySpan(ctrlLineGraph.UPPER_NORMALIZING_GRAPH_BOUND);
            Assert.Equal(lower, thirty[200].CoordinateYMainValue);
            Assert.Equal(upper, thirty[0].CoordinateYMainValue);
            Assert.True(thirty[239].CoordinateYMainValue > lower && thirty[239].CoordinateYMainValue < upper);
            // The newest saved sum, 0 + 1 + ... + 29 = 435, lands on the upper bound.
            Assert.Equal(upper, thirty[239].CoordinateYSecondaryValue);
        }

        [Fact]
        public void AFlatSpentHistoryStillGivesAllGraphPointsAndBitmaps()
        {
            clsSystem.LayoutGrid = new x_Android.GridManager(12, 12, 1080, 1920);
            // Every day spends 0, so all spent values are equal. The graph must still build every
            // point and both bitmaps, and the saved sums are unaffected.
            new zenroVia.Data.analyticsGraphData(Enumerable.Range(0, 40).Select(k => new zenroVia.Data.analyticsGraphDataSetEntry("d" + k, 0, k)).ToList());

            Assert.Equal(240, zenroVia.Data.analyticsGraphData.ThirtyDaysDataSet.Count);
            Assert.Equal(56, zenroVia.Data.analyticsGraphData.SevenDaysDataSet.Count);
            Assert.Equal(Enumerable.Range(0, 30).Sum(), zenroVia.Data.analyticsGraphData.ThirtyDaysDataSet[239].SecondaryValue);
            Assert.NotNull(zenroVia.Data.analyticsGraphData.SpentThirtyBitmap);
            Assert.NotNull(zenroVia.Data.analyticsGraphData.SavedSevenBitmap);
        }
    }
}
