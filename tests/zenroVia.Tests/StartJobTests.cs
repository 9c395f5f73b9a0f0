using System;
using System.Diagnostics;
using System.IO;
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
        /// <summary>
        /// Runs the device on a script in its own process; the backend settings point at a closed
        /// local port, so nothing leaves this machine.
        /// </summary>
        private static string runDevice(string deviceDir, params string[] commands)
        {
            string script = Path.Combine(deviceDir, "..", Path.GetFileName(deviceDir) + "." + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(script, commands);
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Device.dll"));
            start.ArgumentList.Add(script);
            start.Environment["DEVICE_DIR"] = deviceDir;
            start.Environment["FENNORIO_BASE_URI"] = "http://127.0.0.1:1/talnotecServiceFENNORIO/Main/";
            start.Environment["FENNORIO_CYSANIX_URI"] = "http://127.0.0.1:1/CustomerSuccess/LogCustomerSuccess";
            using (Process device = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> errors = device.StandardError.ReadToEndAsync();
                string output = device.StandardOutput.ReadToEnd();
                Assert.True(device.WaitForExit(60000), "the device did not end");
                Assert.True(device.ExitCode == 0, output + errors.Result);
                return output;
            }
        }

        private static int indexAfter(string output, string text, int from)
        {
            int index = output.IndexOf(text, from, StringComparison.Ordinal);
            Assert.True(index >= 0, "expected \"" + text + "\" after position " + from + " in:\n" + output);
            return index + text.Length;
        }

        [Fact]
        public void FreshInstallAsksForPermissionsSetsUpTheDatabaseAndOpensLogin_SecondStartWithoutNetworkQuits()
        {
            string deviceDir = Path.Combine(Path.GetTempPath(), "zenroVia.StartJob." + Guid.NewGuid().ToString("N"));

            string first = runDevice(deviceDir, "tap btnGotIt", "screen", "permissions deny", "screen", "permissions grant", "wait 4", "screen", "quit");

            int at = indexAfter(first, "[shows viewSplash]", 0);
            at = indexAfter(first, "[shows viewPermissions]", at);
            at = indexAfter(first, "> tap btnGotIt", at);
            at = indexAfter(first, "[shows viewSplash]", at);
            at = indexAfter(first, "[permission request]", at);
            at = indexAfter(first, "> permissions deny", at);
            at = indexAfter(first, "[permission request]", at);
            at = indexAfter(first, "> permissions grant", at);
            at = indexAfter(first, "[shows viewLogin]", at);
            indexAfter(first, "== viewLogin ==", at);
            string database = Path.Combine(deviceDir, "sdcard", "Talnotec", "FENNORIO", "FENNORIO_001.db");
            using (SQLiteConnection connection = new SQLiteConnection(database, true))
            {
                Assert.Equal("\"-1\"", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "SelectedItemID").Value);
                Assert.Equal("1080", connection.Table<clsTableKeyValueDictionary>().Single(r => r.Property == "ScreenWidth").Value);
                Assert.False(connection.Table<clsTableState>().Single().IsInitialized);
            }

            string second = runDevice(deviceDir, "network off", "wait 4", "screen", "dialog neutral", "screen");

            Assert.DoesNotContain("viewPermissions", second);
            at = indexAfter(second, "== viewSplash ==", 0);
            at = indexAfter(second, "[dialog]", at);
            at = indexAfter(second, "neutral \"Quit\"", at);
            at = indexAfter(second, "> dialog neutral", at);
            Assert.Equal("[app exits]", second.Substring(at).Trim());
        }
    }
}
