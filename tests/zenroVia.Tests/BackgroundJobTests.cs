/*
 * Runs the app's background jobs in the text-mode device, a child process driven by a DeviceScript
 * script. The device talks to a BackendServer, in some tests behind a BackendRelay that records
 * the time and line of every request. Results are read from the device's printed output, the
 * relay's request list, the device's SQLite database and secure-storage file, and the server's
 * customer-success log. BackgroundJobTests needs no shared collection, because each device run is
 * a process of its own. CrashLogTests runs in the app process instead: it installs the crash
 * logger and reads crash.log from the app folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;
using jalleLio;
using Newtonsoft.Json.Linq;
using SQLite;
using x_commonFENNORIO;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The jobs that run by themselves (issue 11) as the text-mode device drives the app against
    /// the replacement backend: the live-update timer, the usage report and the forced logout.
    /// </summary>
    public class BackgroundJobTests
    {
        /// <summary>
        /// Relay request times come from DateTime.UtcNow, so the result is positive when `to` was
        /// recorded after `from`.
        /// </summary>
        private static double seconds(BackendRelay.Request from, BackendRelay.Request to)
        {
            return (to.Time - from.Time).TotalSeconds;
        }

        [Fact]
        public void LiveTimerFetchesEveryElevenSecondsWhileAScreenIsShown_StopsWhenNoneIs_StartsAgainAtTheNextLogin()
        {
            using (BackendServer server = new BackendServer())
            using (BackendRelay relay = new BackendRelay(server))
            {
                // The first run opens unit 0 and stays on the main frame, then logs out and waits
                // 13 s on the login screen. It then logs in again and waits 10 s on the search
                // screen, all in one device process.
                string output = DeviceScript.Run(DeviceScript.NewDeviceDir("LiveTimer"), relay, DeviceScript.Script(DeviceScript.OpenUnit(0),
                    new[] { "wait 10", "screen", "tap btnOnScreen", "tap btnLogout", "dialog negative", "wait 13", "screen" },
                    DeviceScript.LogIn("demo", "demo123"), new[] { "wait 10", "screen", "quit" }));

                DeviceScript.InOrder(output, "[shows viewMainFrame]", "== viewMainFrame ==", "> dialog negative", "[shows viewLogin]", "== viewLogin ==", "[shows viewSearch]", "== viewSearch ==");
                BackendRelay.Request[] requests = relay.Requests;
                // The last /Login? request is the second login. Requiring an index above 0 proves
                // an earlier request, the first login, came before it.
                int secondLogin = Array.FindLastIndex(requests, r => r.Line.Contains("/Login?"));
                Assert.True(secondLogin > 0);
                BackendRelay.Request[] fetches = requests.Where(r => r.Line.Contains("/getLive?")).ToArray();
                // The getLive fetches are split at the second login: those before it belong to the
                // main frame, those after it to the search screen.
                BackendRelay.Request[] before = fetches.Where(r => r.Time < requests[secondLogin].Time).ToArray();
                BackendRelay.Request[] search = fetches.Where(r => r.Time > requests[secondLogin].Time).ToArray();

                // The main frame fetches as it opens; the timer counts ten ticks and fetches on the
                // eleventh, and nothing in between.
                BackendRelay.Request opened = before.First(r => r.Line.Contains("assetID=u101"));
                // Any fetch made within 1.5 s of the opening fetch is skipped. The first fetch
                // after that is the timer's.
                BackendRelay.Request timerFetch = before.FirstOrDefault(r => seconds(opened, r) > 1.5);
                // On failure, the message lists every request line the relay saw.
                Assert.True(timerFetch != null, string.Join("\n", requests.Select(r => r.Line)));
                // Eleven ticks take about 11 s. The 10 to 15 s window allows for scheduling delay.
                Assert.InRange(seconds(opened, timerFetch), 10, 15);
                // On the login screen (no live screen shown) nothing is fetched.
                Assert.True(seconds(before.Last(), requests[secondLogin]) > 12, "fetched while the login screen was shown");
                // After the next login the timer counts and fetches again.
                Assert.Equal(2, search.Length);
                // The two search-screen fetches are one timer period apart, within the same 10 to
                // 15 s window as on the main frame.
                Assert.InRange(seconds(search[0], search[1]), 10, 15);
            }
        }

        [Fact]
        public void UsageOfTheSessionIsSavedEverySecondFetchAndReportedAtTheNextLogin()
        {
            using (BackendServer server = new BackendServer())
            {
                // Both runs use one device folder, so the second start finds the first run's
                // database and install.
                string deviceDir = DeviceScript.NewDeviceDir("UsageReport");
                // Tapping btnFilterShowOffUnits twice gives the "Filtered List" count of 2
                // asserted below. The waits between taps set the screen durations that the 6 to 16
                // s ranges check.
                string first = DeviceScript.Run(deviceDir, server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"),
                    new[] { "tap btnAddFilter", "tap btnFilterShowOffUnits", "tap btnFilterShowOffUnits", "tap btnApply", "tap cellUnitSearch_Header 0", "wait 4" },
                    new[] { "wait 4", "tap imgHomeText", "wait 8", "tap imgTripsText", "wait 10", "screen", "quit" }));

                DeviceScript.InOrder(first, "[shows viewSearch]", "> tap btnFilterShowOffUnits", "[shows viewMainFrame]", "> tap imgHomeText", "> tap imgTripsText", "== viewMainFrame ==");
                // The first run reports nothing: the server's log file does not exist yet.
                Assert.False(File.Exists(server.CustomerSuccessLog));
                string saved;
                using (SQLiteConnection connection = new SQLiteConnection(DeviceScript.Database(deviceDir), true))
                {
                    // The session is saved as JSON text in the Value of the "CustomerSuccess" row
                    // of the key/value table.
                    saved = connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "CustomerSuccess").Value;
                }
                // The nested types the JSON holds are passed in so clsJson can rebuild them.
                Session session = (Session)clsJson.Deserialize<Session>(saved, new[] { typeof(SessionClient), typeof(ScreenSession), typeof(ScreenAction), typeof(SessionClientMetaData) });
                Dictionary<string, ScreenSession> screens = session.ClientSession.Screens.ToDictionary(s => s.ScreenName);
                // Ordinal order puts "Search" first, because 'S' (0x53) sorts before the lowercase
                // 'a' (0x61) and 'l'.
                Assert.Equal(new[] { "Search", "analytics", "live" }, screens.Keys.OrderBy(k => k, StringComparer.Ordinal));
                Assert.Equal(2, screens["Search"].Actions.Single(a => a.ActionName == "Filtered List").ActionCount);
                Assert.InRange(screens["live"].Duration.TotalSeconds, 6, 16);
                Assert.InRange(screens["analytics"].Duration.TotalSeconds, 6, 16);

                // No FirstStart steps this time: the same folder already holds the first run's
                // install.
                DeviceScript.Run(deviceDir, server, DeviceScript.Script(new[] { "wait 5" }, DeviceScript.LogIn("demo", "demo123"), new[] { "quit" }));

                // The server writes exactly one tab-separated line. Fields 1 and 2 are the user
                // and "FENNORIO", field 3 is the JSON report, and field 0 is not checked.
                string[] fields = File.ReadAllLines(server.CustomerSuccessLog).Single().Split('\t');
                Assert.Equal(new[] { "demo", "FENNORIO" }, fields.Skip(1).Take(2));
                JObject report = JObject.Parse(fields[3]);
                Assert.Equal("admin", (string)report["UserInfo"]["UserType"]);
                Assert.True((double)report["SessionDuration"] > 0);
                // The report's view names are capitalised, unlike the saved screen names ("live",
                // "analytics").
                foreach (string view in new[] { "Search", "Live", "Analytics" })
                {
                    Assert.Equal(1, (int)report["Views"][view]["AppearCount"]);
                    Assert.True((double)report["Views"][view]["Duration"] > 0, view);
                }
                // A view the user never opened is still in the report, with an AppearCount of 0.
                Assert.Equal(0, (int)report["Views"]["GeneratorActions"]["AppearCount"]);
            }
        }

        [Fact]
        public void AnalyticsAnsweredUnauthorizedAfterTheBackendRestartedLogsTheUserOut()
        {
            using (BackendServer server = new BackendServer())
            using (BackendServer restarted = new BackendServer())
            using (BackendRelay relay = new BackendRelay(server))
            {
                // When the app first asks for unit analytics, the relay switches to a second
                // server. That server knows none of the tokens the first one issued.
                relay.RestartAt("/getAnalytics?assetType=u", restarted);
                string deviceDir = DeviceScript.NewDeviceDir("ForcedLogout");

                // Tapping unit row 0 opens the main frame, which makes the analytics request that
                // lands on the restarted backend.
                string output = DeviceScript.Run(deviceDir, relay, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), new[] { "tap cellUnitSearch_Header 0", "wait 2", "screen", "quit" }));

                // At once, not after the main frame's "Failed to gather info" (3 s).
                int at = DeviceScript.InOrder(output, "[shows viewSearch]", "> tap cellUnitSearch_Header 0", "[shows viewMainFrame]", "[shows viewLogin]", "== viewLogin ==");
                // Once the login screen is shown, the output names no other screen.
                Assert.DoesNotContain("[shows", output.Substring(at));
                // Confirms that the analytics request for unit 101 was answered by the restarted
                // backend, not by the first server.
                Assert.Contains(relay.Requests, r => r.Line.Contains("/getAnalytics?assetType=u&assetID=101") && r.Backend == restarted);
                // Spaces are removed so the match does not depend on how the JSON is formatted.
                // The saved password is now the empty string.
                Assert.Contains("\"SECURE_PASS_ANDROID_FENNORIO\":\"\"", DeviceScript.SecureStorage(deviceDir).Replace(" ", ""));
                using (SQLiteConnection connection = new SQLiteConnection(DeviceScript.Database(deviceDir), true))
                {
                    // The selection is reset to "-1", stored as JSON text with its quotes.
                    Assert.Equal("\"-1\"", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "SelectedItemID").Value);
                }
            }
        }
    }

    /// <summary>
    /// The crash logger (issue 11) in the app process: set up as the app's start sets it up, it
    /// writes an exception that escapes a message of the UI loop to crash.log in the app's folder
    /// and keeps the app running. (No path a user can take on the device was found to throw.)
    /// </summary>
    [Collection("App process")]
    public class CrashLogTests
    {
        [Fact]
        public void AnExceptionEscapingTheUiLoopIsAppendedToCrashLogAndTheAppGoesOn()
        {
            // Any old crash.log is deleted first, so lines[0] below belongs to this test's
            // exception.
            string folder = clsApplication.AppContext.GetFolderPath();
            string crashLog = Path.Combine(folder, "crash.log");
            if (File.Exists(crashLog))
            {
                File.Delete(crashLog);
            }
            // Installs the logger for the app folder, as the app's start does.
            syroNex.Classes.System.clsAppCrashLogger.InitAppCrashLogger(folder);
            // Runs after the app's handler; keeps this test process alive should the app's
            // handler not take the exception.
            bool handledByTheApp = false;
            // Records e.Handled as the app's handler left it, before setting it itself.
            EventHandler<RaiseThrowableEventArgs> after = (s, e) => { handledByTheApp = e.Handled; e.Handled = true; };
            AndroidEnvironment.UnhandledExceptionRaiser += after;
            try
            {
                // A brief message for a fragment that has lost its activity: the async void
                // method throws on the UI thread.
                AndroidHost.RunOnUi(() => clsSystem.showBriefMessage(null, "Command sent"));
                // Waits until the UI loop has processed the message, so crash.log is written
                // before it is read.
                AndroidHost.WaitForIdle();
            }
            finally
            {
                // Removed in finally, so later tests in the process do not run this handler.
                AndroidEnvironment.UnhandledExceptionRaiser -= after;
            }

            Assert.True(handledByTheApp);
            string[] lines = File.ReadAllLines(crashLog);
            // Each entry starts with a timestamp line, then the message line, then stack-trace
            // lines. The time must fall within the last minute.
            Assert.True(DateTime.TryParse(lines[0], out DateTime time));
            Assert.InRange(time, DateTime.Now.AddMinutes(-1), DateTime.Now.AddSeconds(1));
            Assert.Equal(new NullReferenceException().Message, lines[1]);
            Assert.Contains(lines.Skip(2), l => l.Contains("showBriefMessage"));
            // The UI thread still answers a query after the exception, which shows the loop kept
            // running.
            Assert.Equal(2, AndroidHost.Query(() => 1 + 1));
        }

        [Fact]
        public void AFaultedTaskNobodyWaitedForIsLoggedWithItsCause()
        {
            string folder = clsApplication.AppContext.GetFolderPath();
            string crashLog = Path.Combine(folder, "crash.log");
            // crash.log is not deleted here: the message is searched for anywhere in the file, so
            // earlier entries do not matter.
            syroNex.Classes.System.clsAppCrashLogger.InitAppCrashLogger(folder);

            leaveFaultedTask();
            // Once leaveFaultedTask returns, the task is unreachable. Collecting it and running
            // finalizers makes the runtime raise TaskScheduler.UnobservedTaskException for its
            // exception.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            string[] lines = File.ReadAllLines(crashLog);
            int cause = Array.IndexOf(lines, "The unit did not answer");
            Assert.True(cause > 0, string.Join("\n", lines));
            // The line after the message is a stack frame of the task's lambda, whose name
            // includes leaveFaultedTask.
            Assert.Contains(nameof(leaveFaultedTask), lines[cause + 1]);
        }

        /// <summary>
        /// Kept out of the caller's frame, so no reference to the task outlives this method and
        /// GC.Collect can reclaim it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void leaveFaultedTask()
        {
            System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Run(() => throw new TimeoutException("The unit did not answer"));
            // Polls IsCompleted instead of calling Wait: Wait would rethrow the exception and mark
            // it observed, and then nothing would be logged.
            while (!task.IsCompleted)
            {
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
