using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using x_commonFENNORIO;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The addresses the app is given for its backend (FENNORIO_BASE_URI, FENNORIO_CYSANIX_URI):
    /// a BackendServer's own, or a BackendRelay's in front of one.
    /// </summary>
    public interface IBackend
    {
        string BaseUri { get; }
        string CustomerSuccessUri { get; }
    }

    /// <summary>
    /// The replacement backend (stubs/FennorioServer, copied into the test output) as a child
    /// process on a free local port. Extra arguments go to the server, e.g. "--MinAppVersion",
    /// "1.03".
    /// </summary>
    public sealed class BackendServer : IBackend, IDisposable
    {
        private readonly Process _process;

        public string BaseUri { get; }
        public string CustomerSuccessUri { get; }
        public string CustomerSuccessLog { get; }

        /// <summary>
        /// A local port nothing listens on just now.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public BackendServer(params string[] arguments)
        {
            int port = FreePort();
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
    /// The address the app is given for its backend, in front of a BackendServer: every request is
    /// recorded (time, request line, which backend answered) and passed on over a connection of
    /// its own. RestartAt hands the address over to another backend from a chosen request on, as
    /// if the backend restarted just then (a restarted backend knows none of the tokens issued
    /// before); Fail answers chosen requests itself with an error.
    /// </summary>
    public sealed class BackendRelay : IBackend, IDisposable
    {
        public sealed class Request
        {
            public DateTime Time;
            public string Line;
            public BackendServer Backend;
        }

        private readonly TcpListener _listener;
        private readonly List<Request> _requests = new List<Request>();
        private BackendServer _backend;
        private BackendServer _restarted;
        private string _restartAt;
        private string _failing;
        private int _failStatus;
        private TimeSpan _failDelay;

        public string BaseUri { get; }
        public string CustomerSuccessUri { get; }

        public BackendRelay(BackendServer backend)
        {
            _backend = backend;
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            string root = "http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port;
            BaseUri = root + new Uri(backend.BaseUri).AbsolutePath;
            CustomerSuccessUri = root + new Uri(backend.CustomerSuccessUri).AbsolutePath;
            Task.Run(acceptAll);
        }

        /// <summary>
        /// From the first request whose line contains requestPart on, requests go to restarted.
        /// </summary>
        public void RestartAt(string requestPart, BackendServer restarted)
        {
            lock (_requests)
            {
                _restartAt = requestPart;
                _restarted = restarted;
            }
        }

        /// <summary>
        /// Every request whose line contains requestPart reaches no backend: after the delay it is
        /// answered with the HTTP status and an empty body (its Backend stays null).
        /// </summary>
        public void Fail(string requestPart, int status, TimeSpan delay)
        {
            lock (_requests)
            {
                _failing = requestPart;
                _failStatus = status;
                _failDelay = delay;
            }
        }

        public Request[] Requests
        {
            get
            {
                lock (_requests)
                {
                    return _requests.ToArray();
                }
            }
        }

        private async Task acceptAll()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => pass(client)).ContinueWith(t => t.Exception);
            }
        }

        /// <summary>
        /// Reads the request head, asks the backend to close the connection after its answer (so
        /// each request picks its backend anew), sends the head and the rest (a form body) on and
        /// the answer back.
        /// </summary>
        private void pass(TcpClient client)
        {
            using (client)
            {
                NetworkStream fromApp = client.GetStream();
                StringBuilder head = new StringBuilder();
                while (head.Length < 4 || head.ToString(head.Length - 4, 4) != "\r\n\r\n")
                {
                    int b = fromApp.ReadByte();
                    if (b < 0)
                    {
                        return;
                    }
                    head.Append((char)b);
                }

                string[] lines = head.ToString().Split("\r\n");
                Request request = new Request { Time = DateTime.UtcNow, Line = lines[0] };
                string failure = null;
                lock (_requests)
                {
                    if (_restartAt != null && request.Line.Contains(_restartAt))
                    {
                        _backend = _restarted;
                        _restartAt = null;
                    }
                    if (_failing != null && request.Line.Contains(_failing))
                    {
                        failure = "HTTP/1.1 " + _failStatus + " " + (HttpStatusCode)_failStatus + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                    }
                    else
                    {
                        request.Backend = _backend;
                    }
                    _requests.Add(request);
                }

                if (failure != null)
                {
                    Thread.Sleep(_failDelay);
                    fromApp.Write(Encoding.Latin1.GetBytes(failure));
                    return;
                }

                string forwarded = string.Join("\r\n", lines.Where(l => l.Length > 0 && !l.StartsWith("Connection:", StringComparison.OrdinalIgnoreCase))) + "\r\nConnection: close\r\n\r\n";
                using (TcpClient backend = new TcpClient())
                {
                    backend.Connect(IPAddress.Loopback, new Uri(request.Backend.BaseUri).Port);
                    NetworkStream toBackend = backend.GetStream();
                    toBackend.Write(Encoding.Latin1.GetBytes(forwarded));
                    fromApp.CopyToAsync(toBackend).ContinueWith(t => t.Exception);
                    toBackend.CopyTo(fromApp);
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }

    /// <summary>
    /// The replacement backend as a second client sees it: signs in and reads or commands units.
    /// </summary>
    internal sealed class BackendClient : IDisposable
    {
        private readonly HttpClient _client = new HttpClient();
        private readonly string _baseUri;

        public BackendClient(string baseUri, string user, string password)
        {
            _baseUri = baseUri;
            FormUrlEncodedContent credentials = new FormUrlEncodedContent(new Dictionary<string, string> { { "username", user }, { "password", password } });
            string login = _client.PostAsync(baseUri + "Login?platform=android&deviceUUID=tests&appVersion=1.02&mobileVersion=10&localization=eng", credentials).Result.Content.ReadAsStringAsync().Result;
            _client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", (string)JObject.Parse(login)["Token"]);
        }

        public transferSummary Analytics(string assetType, int id)
        {
            return JsonConvert.DeserializeObject<transferSummary>(_client.GetStringAsync(_baseUri + "getAnalytics?assetType=" + assetType + "&assetID=" + id).Result);
        }

        public transferLive Live(int unitId)
        {
            return JsonConvert.DeserializeObject<transferLive>(_client.GetStringAsync(_baseUri + "getLive?assetID=u" + unitId + "&lastUpdateTime=&newesetAlertIndex=-1").Result);
        }

        public void Command(int unitId, string cmd)
        {
            using (HttpResponseMessage response = _client.GetAsync(_baseUri + "userCommand?unitId=" + unitId + "&cmd=" + cmd).Result)
            {
                Assert.True(response.IsSuccessStatusCode, cmd + " on " + unitId + " gave " + response.StatusCode);
            }
        }

        public void Dispose()
        {
            _client.Dispose();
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
        /// A fresh install signs in and taps the N-th unit row of the search screen (0 Harbour Gen
        /// A on, 1 Harbour Gen B off with an alarm, 4 Mall Gen 2 disconnected, 5 Farm Pump Gen
        /// without commands), which opens the main frame.
        /// </summary>
        public static string[] OpenUnit(int row, string user = "demo", string password = "demo123")
        {
            return Script(FirstStart, LogIn(user, password), new[] { "tap cellUnitSearch_Header " + row, "wait 4" });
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
        /// The app's database in the device folder.
        /// </summary>
        public static string Database(string deviceDir)
        {
            return Path.Combine(deviceDir, "sdcard", "Talnotec", "FENNORIO", "FENNORIO_001.db");
        }

        /// <summary>
        /// What the app keeps in the device's secure storage (empty before it keeps anything).
        /// </summary>
        public static string SecureStorage(string deviceDir)
        {
            string file = Path.Combine(deviceDir, "securestorage.json");
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        /// <summary>
        /// The device's process, its backend settings pointed at the backend. Without a backend
        /// they point at a closed local port, so nothing leaves this machine.
        /// </summary>
        internal static ProcessStartInfo Device(string deviceDir, IBackend backend)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Device.dll"));
            start.Environment["DEVICE_DIR"] = deviceDir;
            start.Environment["FENNORIO_BASE_URI"] = backend?.BaseUri ?? "http://127.0.0.1:1/talnotecServiceFENNORIO/Main/";
            start.Environment["FENNORIO_CYSANIX_URI"] = backend?.CustomerSuccessUri ?? "http://127.0.0.1:1/CustomerSuccess/LogCustomerSuccess";
            return start;
        }

        /// <summary>
        /// Runs the commands against the backend (a BackendServer, a BackendRelay or null) and
        /// returns what the device printed.
        /// </summary>
        public static string Run(string deviceDir, IBackend backend, params string[] commands)
        {
            return RunInLanguage(null, deviceDir, backend, commands);
        }

        /// <summary>
        /// Run on a device whose language is the locale (LANG, e.g. "es_ES.UTF-8"; null keeps the
        /// test process's).
        /// </summary>
        public static string RunInLanguage(string locale, string deviceDir, IBackend backend, params string[] commands)
        {
            string script = deviceDir + "." + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllLines(script, commands);
            ProcessStartInfo start = Device(deviceDir, backend);
            if (locale != null)
            {
                start.Environment["LANG"] = locale;
                start.Environment["LC_ALL"] = locale;
            }
            start.RedirectStandardInput = false;
            start.ArgumentList.Add(script);
            using (Process device = Process.Start(start))
            {
                Task<string> errors = device.StandardError.ReadToEndAsync();
                string output = device.StandardOutput.ReadToEnd();
                Assert.True(device.WaitForExit(120000), "the device did not end");
                Assert.True(device.ExitCode == 0, output + errors.Result);
                return output;
            }
        }

        /// <summary>
        /// The text of every "screen" command, in order.
        /// </summary>
        public static List<string> Screens(string output)
        {
            return runs(output, "screen");
        }

        /// <summary>
        /// What the device printed after the n-th (from 0) run of the command, up to the next
        /// command.
        /// </summary>
        public static string After(string output, string command, int n = 0)
        {
            List<string> found = runs(output, command);
            Assert.True(found.Count > n, "no " + (n + 1) + " runs of \"" + command + "\" in:\n" + output);
            return found[n];
        }

        /// <summary>
        /// What the device printed after each run of the command, each up to and with the line
        /// end before the next command (a command that printed nothing gets the next one's part).
        /// </summary>
        private static List<string> runs(string output, string command)
        {
            output = output.Replace("\r\n", "\n");
            List<string> found = new List<string>();
            int start = -1;
            while ((start = output.IndexOf("> " + command + "\n", start + 1, StringComparison.Ordinal)) >= 0)
            {
                int from = start + command.Length + 3;
                int end = output.IndexOf("\n> ", from, StringComparison.Ordinal);
                found.Add(end < 0 ? output.Substring(from) : output.Substring(from, end + 1 - from));
            }

            return found;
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

    /// <summary>
    /// The text-mode device as a child process fed one batch of commands at a time on its standard
    /// input, for jobs where something has to happen between two steps (a change on the server).
    /// </summary>
    internal sealed class DeviceSession : IDisposable
    {
        private const string Done = "wait 0.01";
        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();
        private readonly StringBuilder _errors = new StringBuilder();
        private int _read;

        public DeviceSession(string deviceDir, IBackend backend)
        {
            _process = Process.Start(DeviceScript.Device(deviceDir, backend));
            _process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null)
                {
                    return;
                }

                lock (_output)
                {
                    _output.Append(e.Data).Append('\n');
                    Monitor.PulseAll(_output);
                }
            };
            _process.ErrorDataReceived += (s, e) =>
            {
                lock (_errors)
                {
                    _errors.Append(e.Data).Append('\n');
                }
            };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        /// <summary>
        /// Sends the commands and returns what the device printed for them, once it has carried
        /// them all out.
        /// </summary>
        public string Send(params string[] commands)
        {
            foreach (string command in commands.Append(Done))
            {
                _process.StandardInput.WriteLine(command);
            }

            _process.StandardInput.Flush();
            DateTime until = DateTime.UtcNow.AddSeconds(120);
            lock (_output)
            {
                int end;
                while ((end = _output.ToString(_read, _output.Length - _read).IndexOf("\n> " + Done + "\n", StringComparison.Ordinal)) < 0)
                {
                    Assert.True(DateTime.UtcNow < until && !_process.HasExited, "the device did not finish:\n" + _output);
                    Monitor.Wait(_output, 500);
                }

                string batch = _output.ToString(_read, end + 1);
                _read += end + Done.Length + 4;
                return batch;
            }
        }

        /// <summary>
        /// Ends the input, as the end of a script does, and returns what the device printed after
        /// the last batch, once it has ended without a crash.
        /// </summary>
        public string End()
        {
            _process.StandardInput.Close();
            bool ended = _process.WaitForExit(120000);
            if (!ended)
            {
                _process.Kill(true);
            }

            Assert.True(ended, "the device did not end");
            _process.WaitForExit();
            lock (_output)
            {
                Assert.True(_process.ExitCode == 0, _output.ToString() + _errors);
                return _output.ToString(_read, _output.Length - _read);
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.StandardInput.WriteLine("quit");
                _process.StandardInput.Close();
                if (!_process.WaitForExit(30000))
                {
                    _process.Kill(true);
                }
            }

            _process.Dispose();
        }
    }
}
