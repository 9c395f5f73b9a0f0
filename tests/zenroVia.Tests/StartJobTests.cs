using System.Linq;
using SQLite;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The start job (issue 6) as the text-mode device drives it, run as a child process because
    /// the app ends the process when the user quits: a fresh install, then a second start.
    /// </summary>
    public class StartJobTests
    {
        [Fact]
        public void FreshInstallAsksForPermissionsSetsUpTheDatabaseAndOpensLogin_SecondStartWithoutNetworkQuits()
        {
            string deviceDir = DeviceScript.NewDeviceDir("StartJob");

            string first = DeviceScript.Run(deviceDir, null, "tap btnGotIt", "screen", "permissions deny", "screen", "permissions grant", "wait 4", "screen", "quit");

            DeviceScript.InOrder(first, "[shows viewSplash]", "[shows viewPermissions]", "> tap btnGotIt", "[shows viewSplash]", "[permission request]",
                "> permissions deny", "[permission request]", "> permissions grant", "[shows viewLogin]", "== viewLogin ==");
            // The grant resumes the splash once, so its flow runs once.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(first, @"\[shows viewLogin\]"));
            using (SQLiteConnection connection = new SQLiteConnection(DeviceScript.Database(deviceDir), true))
            {
                Assert.Equal("\"-1\"", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "SelectedItemID").Value);
                Assert.Equal("1080", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "ScreenWidth").Value);
                Assert.False(connection.Table<clsTableState>().Single().IsInitialized);
            }

            string second = DeviceScript.Run(deviceDir, null, "network off", "wait 4", "screen", "dialog neutral", "screen");

            Assert.DoesNotContain("viewPermissions", second);
            int at = DeviceScript.InOrder(second, "== viewSplash ==", "[dialog]", "neutral \"Quit\"", "> dialog neutral");
            Assert.Equal("[app exits]", second.Substring(at).Trim());
        }
    }
}
