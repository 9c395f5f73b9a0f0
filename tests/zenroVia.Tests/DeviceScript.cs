using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The replacement backend (stubs/FennorioServer, copied into the test output) as a child
    /// process on a free local port. Extra arguments go to the server, e.g. "--MinAppVersion",
    /// "1.03".
    /// </summary>
    public sealed class BackendServer : IDisposable
    {
        private readonly Process _process;

        public string BaseUri { get; }
        public string CustomerSuccessUri { get; }
        public string CustomerSuccessLog { get; }

        public BackendServer(params string[] arguments)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string root = "http://127.0.0.1:" + port;
            BaseUri = root + "/talnotecServiceFENNORIO/Main/";
            CustomerSuccessUri = root + "/CustomerSuccess/LogCustomerSuccess";
            CustomerSuccessLog = Path.Combine(Path.GetTempPath(), "zenroVia.Server." + port + "." + Guid.NewGuid().ToString("N") + ".log");

            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "FennorioServer.dll"));
            foreach (string argument in new[] { "--urls", root, "--CustomerSuccessLog", CustomerSuccessLog })
            {
                start.ArgumentList.Add(argument);
            }
            foreach (string argument in arguments)
            {
                start.ArgumentList.Add(argument);
            }
            _process = Process.Start(start);
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();

            DateTime until = DateTime.UtcNow.AddSeconds(30);
            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException) when (DateTime.UtcNow < until && !_process.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill(true);
                _process.WaitForExit();
            }
            _process.Dispose();
        }
    }

    /// <summary>
    /// Runs the text-mode device (stubs/Device) on a script in its own process, as a user runs it:
    /// the app ends the process when the user quits, and a second start must be a new process.
    /// </summary>
    public static class DeviceScript
    {
        /// <summary>
        /// A fresh install's first start up to the login screen: the permission explanation, the
        /// permission request granted, the splash's wait.
        /// </summary>
        public static readonly string[] FirstStart = { "tap btnGotIt", "permissions grant", "wait 4" };

        /// <summary>
        /// Signs in on the login screen (the "_error" boxes are the ones shown until a wrong input)
        /// and waits for the requests.
        /// </summary>
        public static string[] LogIn(string user, string password)
        {
            return new[] { "type viewLogin_ib_username_error " + user, "type viewLogin_ib_password_error " + password, "tap viewLogin_button_continue", "wait 4" };
        }

        /// <summary>
        /// Joins script parts, e.g. Script(FirstStart, LogIn("demo", "demo123"), new[] { "screen" }).
        /// </summary>
        public static string[] Script(params string[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        /// <summary>
        /// A new, empty device folder: a fresh install.
        /// </summary>
        public static string NewDeviceDir(string job)
        {
            return Path.Combine(Path.GetTempPath(), "zenroVia." + job + "." + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Runs the commands and returns what the device printed. Without a server the backend
        /// settings point at a closed local port, so nothing leaves this machine.
        /// </summary>
        public static string Run(string deviceDir, BackendServer server, params string[] commands)
        {
            string script = deviceDir + "." + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllLines(script, commands);
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Device.dll"));
            start.ArgumentList.Add(script);
            start.Environment["DEVICE_DIR"] = deviceDir;
            start.Environment["FENNORIO_BASE_URI"] = server?.BaseUri ?? "http://127.0.0.1:1/talnotecServiceFENNORIO/Main/";
            start.Environment["FENNORIO_CYSANIX_URI"] = server?.CustomerSuccessUri ?? "http://127.0.0.1:1/CustomerSuccess/LogCustomerSuccess";
            using (Process device = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> errors = device.StandardError.ReadToEndAsync();
                string output = device.StandardOutput.ReadToEnd();
                Assert.True(device.WaitForExit(120000), "the device did not end");
                Assert.True(device.ExitCode == 0, output + errors.Result);
                return output;
            }
        }

        /// <summary>
        /// Asserts that the texts appear in the output in this order; returns the position after
        /// the last one.
        /// </summary>
        public static int InOrder(string output, params string[] texts)
        {
            int at = 0;
            foreach (string text in texts)
            {
                int index = output.IndexOf(text, at, StringComparison.Ordinal);
                Assert.True(index >= 0, "expected \"" + text + "\" after position " + at + " in:\n" + output);
                at = index + text.Length;
            }
            return at;
        }
    }
}
