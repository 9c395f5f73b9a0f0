/*
 * Runs scripted sessions on the text-mode device against a local BackendServer and checks the
 * login jobs against that backend. A session's printed output, the device's secure storage, its
 * SQLite state row and, through a BackendRelay, the request lines are all checked. Each device
 * directory keeps its state between runs, so a later Run on the same directory tests auto-login or
 * the logged-out start. DeviceScript.After(output, marker, n) reads the text after the n-th
 * occurrence of a command. InOrder requires its fragments to appear in sequence.
 */
using System.Linq;
using System.Text.RegularExpressions;
using SQLite;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The login jobs (issue 8) as the text-mode device drives them against the replacement
    /// backend: log in, auto-login, forgot / expired password, forced upgrade, log out and leaving
    /// the app.
    /// </summary>
    public class LoginJobTests
    {
        /// <summary>
        /// Each reset-page link must end with this suffix. Links in another language put the
        /// two-letter code in front of it.
        /// </summary>
        private const string RESET_PAGE = "/UserAuthentication/Default_UserAuthentication?issuer=fennorio]";

        private static clsTableState savedState(string deviceDir)
        {
            // Opens the state database in the device directory. Single throws unless exactly one
            // clsTableState row exists, so every caller also asserts that there is one saved row.
            using (SQLiteConnection connection = new SQLiteConnection(DeviceScript.Database(deviceDir), true))
            {
                return connection.Table<clsTableState>().Single();
            }
        }

        /// <summary>
        /// The two counters of the analytics tab (spent, saved).
        /// </summary>
        private static string[] analyticsCounters(string screen)
        {
            // The regex captures the quoted text after each counter label in screen order. Take(2)
            // returns fewer when fewer labels are shown, which is why callers check the length.
            return Regex.Matches(screen, "#CounterControl_lblCounter \"([^\"]*)\"").Select(m => m.Groups[1].Value).Take(2).ToArray();
        }

        [Fact]
        public void LogIn_ContinueWaitsForBothFields_WrongPasswordShowsWrongInput_RightOneOpensSearchAndIsKept()
        {
            using (BackendServer server = new BackendServer())
            using (BackendRelay relay = new BackendRelay(server))
            {
                // A new directory per test keeps saved login and state from leaking between tests.
                string deviceDir = DeviceScript.NewDeviceDir("LogIn");

                string output = DeviceScript.Run(deviceDir, relay, DeviceScript.Script(DeviceScript.FirstStart, new[] {
                    "screen", "type viewLogin_ib_username_error demo", "screen",
                    "type viewLogin_ib_password_error wrong", "tap viewLogin_button_continue", "wait 3", "screen",
                    "type viewLogin_ib_password_input demo123", "key viewLogin_ib_password_error enter", "wait 4", "screen", "quit" }));

                // With no index, After reads the first screen dump: nothing typed, so Continue
                // must be disabled. The next dump, with only a username, must still be disabled.
                string empty = DeviceScript.After(output, "screen");
                Assert.Contains("EditText #viewLogin_ib_password_error hint \"Password\"", empty);
                Assert.Contains("Button #viewLogin_button_continue \"Continue\" (disabled)", empty);
                Assert.Contains("Button #viewLogin_button_continue \"Continue\" (disabled)", DeviceScript.After(output, "screen", 1));

                // After the failed attempt, the third dump must show both typed values in the
                // _input fields and no element whose id contains _error.
                string wrong = DeviceScript.After(output, "screen", 2);
                Assert.Contains("EditText #viewLogin_ib_username_input \"demo\"", wrong);
                Assert.Contains("EditText #viewLogin_ib_password_input \"wrong\"", wrong);
                Assert.DoesNotContain("_error", wrong);
                // The newline right after the label proves that no "(disabled)" suffix follows, so
                // Continue is enabled again.
                Assert.Contains("Button #viewLogin_button_continue \"Continue\"\n", wrong);

                // Pressing enter in the password field submits the right password, which must lead
                // to the search view and its fleet and unit headers.
                DeviceScript.InOrder(output, "> key viewLogin_ib_password_error enter", "[shows viewSearch]", "== viewSearch ==",
                    "TextView #cellFleet_Header \"North Region\"", "TextView #cellUnitSearch_Header \"Harbour Gen A\"");
                Assert.Contains("\"demo123\"", DeviceScript.SecureStorage(deviceDir));
                // The successful login must be stored: the password in secure storage, and the
                // username and initialized flag in the state row.
                clsTableState state = savedState(deviceDir);
                Assert.Equal("demo", state.Username);
                Assert.True(state.IsInitialized);
                // The credentials travel in the body of a POST, not in the logged address.
                Assert.Equal(2, relay.Requests.Count(r => r.Line.StartsWith("POST ") && r.Line.Contains("/Login?")));
                Assert.DoesNotContain(relay.Requests, r => r.Line.Contains("password") || r.Line.Contains("demo123"));
            }
        }

        [Fact]
        public void AutoLogin_SecondStartOpensSearch_OrTheMainFrameWithTheUnitChosenBefore_BackThereAsksToClose()
        {
            using (BackendServer server = new BackendServer())
            {
                string searchDir = DeviceScript.NewDeviceDir("AutoLogin");
                // The first run only seeds a logged-in device. The second run on the same
                // directory sends no login steps at all.
                DeviceScript.InOrder(DeviceScript.Run(searchDir, server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), new[] { "quit" })),
                    "[shows viewSearch]");

                string search = DeviceScript.Run(searchDir, server, "wait 2", "screen", "quit");

                Assert.DoesNotContain("viewLogin", search);
                DeviceScript.InOrder(search, "[shows viewSplash]", "[shows viewSearch]", "== viewSearch ==", "TextView #cellUnitSearch_Header \"Harbour Gen A\"");

                string unitDir = DeviceScript.NewDeviceDir("AutoLogin");
                // The second device taps the unit cell at index 1 and opens the analytics tab, so
                // the counters captured here belong to that unit.
                string first = DeviceScript.Run(unitDir, server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"),
                    new[] { "tap cellUnitSearch_Header 1", "wait 3", "tap imgHomeText", "wait 1", "screen", "quit" }));

                DeviceScript.InOrder(first, "[shows viewSearch]", "> tap cellUnitSearch_Header 1", "[shows viewMainFrame]");
                string[] chosen = analyticsCounters(DeviceScript.After(first, "screen"));
                Assert.Equal(2, chosen.Length);

                // The second start must skip login and search. It goes to the main frame with the
                // earlier unit and the same counters. Back asks to close, neutral keeps the frame,
                // and back followed by negative leaves to the home screen.
                string second = DeviceScript.Run(unitDir, server, "wait 2", "tap imgHomeText", "wait 1", "screen",
                    "back", "screen", "dialog neutral", "screen", "back", "dialog negative", "screen");

                Assert.DoesNotContain("viewLogin", second);
                Assert.DoesNotContain("viewSearch", second);
                DeviceScript.InOrder(second, "[shows viewSplash]", "[shows viewMainFrame]", "== viewMainFrame ==", "#lblTitleSelectedFleet \"Harbour Gen B\"");
                Assert.Equal(chosen, analyticsCounters(DeviceScript.After(second, "screen")));
                Assert.Contains("[dialog] \"Do you want to close the app?\"", DeviceScript.After(second, "screen", 1));
                Assert.Contains("== viewMainFrame ==", DeviceScript.After(second, "screen", 2));
                Assert.Contains("== no activity (home screen) ==", DeviceScript.After(second, "screen", 3));
                clsTableState state = savedState(unitDir);
                Assert.True(state.IsInitialized);
                // The chosen unit is kept in the state row, which is what lets the next start open
                // the main frame directly.
                Assert.Equal("u:102", state.SelectedFleet);
            }
        }

        [Fact]
        public void ExpiredPasswordShowsTheExpiryDialogWhoseButtonOpensTheResetPage_AsForgotPasswordDoes()
        {
            using (BackendServer server = new BackendServer())
            {
                string deviceDir = DeviceScript.NewDeviceDir("Expired");

                // The positive button of the expiry dialog and the forgot-password link must both
                // print a link ending in the same reset page.
                string output = DeviceScript.Run(deviceDir, server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("expired", "expired123"),
                    new[] { "screen", "dialog positive", "screen", "tap viewLogin_forgotPassword", "quit" }));

                string expired = DeviceScript.After(output, "screen");
                Assert.Contains("== viewLogin ==", expired);
                Assert.Contains("[dialog] \"Password expired\"", expired);
                Assert.Contains("positive \"Reset password\"", expired);
                Assert.EndsWith(RESET_PAGE, DeviceScript.After(output, "dialog positive").Trim());
                Assert.DoesNotContain("[dialog]", DeviceScript.After(output, "screen", 1));
                Assert.EndsWith(RESET_PAGE, DeviceScript.After(output, "tap viewLogin_forgotPassword").Trim());
                // An expired login must store neither the password nor an initialized state, so
                // the next start does not log in by itself.
                Assert.DoesNotContain("expired123", DeviceScript.SecureStorage(deviceDir));
                Assert.False(savedState(deviceDir).IsInitialized);

                // The page is in the device's language, by its two-letter code.
                string spanish = DeviceScript.RunInLanguage("es_ES.UTF-8", DeviceScript.NewDeviceDir("Expired"), server, DeviceScript.Script(DeviceScript.FirstStart, new[] { "tap viewLogin_forgotPassword", "quit" }));
                // For the es_ES locale, the page path starts with "/es" directly before the fixed
                // suffix.
                Assert.EndsWith("/es" + RESET_PAGE, DeviceScript.After(spanish, "tap viewLogin_forgotPassword").Trim());
            }
        }

        [Fact]
        public void ForcedUpgrade_FromLoginAndFromAutoLogin_UpgradeOpensTheStoreAndDismissEndsTheApp()
        {
            // The directory is created outside both servers so that a device logged in under the
            // first server can start again under the second.
            string deviceDir = DeviceScript.NewDeviceDir("Upgrade");
            using (BackendServer server = new BackendServer())
            {
                DeviceScript.InOrder(DeviceScript.Run(deviceDir, server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), new[] { "quit" })),
                    "[shows viewSearch]");
            }

            // This server is started with a minimum app version option. Under it, both a fresh
            // login and the earlier auto-login must end on the force-upgrade view.
            using (BackendServer server = new BackendServer("--MinAppVersion", "1.03"))
            {
                string login = DeviceScript.Run(DeviceScript.NewDeviceDir("Upgrade"), server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), new[] { "screen", "quit" }));
                DeviceScript.InOrder(login, "> tap viewLogin_button_continue", "[shows viewForceUpgrade]", "== viewForceUpgrade ==", "Button #buttonUpgrade \"Upgrade\"", "Button #buttonDismiss \"Dismiss\"");

                // No login steps are sent, so reaching viewForceUpgrade after the splash shows
                // that the upgrade check also covers auto-login.
                string auto = DeviceScript.Run(deviceDir, server, "wait 2", "screen", "tap buttonUpgrade", "screen", "tap buttonDismiss", "screen");

                Assert.DoesNotContain("viewLogin", auto);
                DeviceScript.InOrder(auto, "[shows viewSplash]", "[shows viewForceUpgrade]", "== viewForceUpgrade ==");
                // Upgrade opens a store view intent and leaves the app on the force-upgrade view.
                // Dismiss must end the app with nothing else printed.
                Assert.StartsWith("[app opens android.intent.action.VIEW market://details?id=", DeviceScript.After(auto, "tap buttonUpgrade").Trim());
                Assert.Contains("== viewForceUpgrade ==", DeviceScript.After(auto, "screen", 1));
                Assert.Equal("[app exits]", DeviceScript.After(auto, "tap buttonDismiss").Trim());
            }
        }

        [Fact]
        public void LogOut_ReturnsToLogin_BackThereAsksToClose_TheNextStartDoesNotLogInByItself()
        {
            using (BackendServer server = new BackendServer())
            {
                string deviceDir = DeviceScript.NewDeviceDir("LogOut");

                // After opening the unit at index 0, the logout button asks for confirmation. Here
                // the negative answer confirms, and then back, neutral, back and negative test the
                // close dialog on the login view.
                string output = DeviceScript.Run(deviceDir, server, DeviceScript.Script(DeviceScript.FirstStart, DeviceScript.LogIn("demo", "demo123"), new[] {
                    "tap cellUnitSearch_Header 0", "wait 3", "tap btnOnScreen", "tap btnLogout", "screen", "dialog negative", "wait 1", "screen",
                    "back", "screen", "dialog neutral", "screen", "back", "dialog negative" }));

                Assert.Contains("[dialog] \"Do you want to log out?\"", DeviceScript.After(output, "screen"));
                Assert.Contains("[shows viewLogin]", DeviceScript.After(output, "dialog negative"));
                Assert.Contains("== viewLogin ==", DeviceScript.After(output, "screen", 1));
                Assert.Contains("[dialog] \"Do you want to close the app?\"", DeviceScript.After(output, "screen", 2));
                string declined = DeviceScript.After(output, "screen", 3);
                Assert.Contains("== viewLogin ==", declined);
                Assert.DoesNotContain("[dialog]", declined);
                // The trimmed output must end with the final back, the negative answer and the
                // exit, so the app quits on that answer.
                Assert.EndsWith("> back\n> dialog negative\n[app exits]", output.Trim());
                Assert.DoesNotContain("demo123", DeviceScript.SecureStorage(deviceDir));

                // A later start on the same directory must stop at login, with only the username
                // prefilled from the saved state.
                string next = DeviceScript.Run(deviceDir, server, "wait 2", "screen", "quit");

                Assert.DoesNotContain("viewSearch", next);
                Assert.DoesNotContain("viewMainFrame", next);
                DeviceScript.InOrder(next, "[shows viewSplash]", "[shows viewLogin]", "== viewLogin ==", "EditText #viewLogin_ib_username_input \"demo\"");
            }
        }
    }
}
