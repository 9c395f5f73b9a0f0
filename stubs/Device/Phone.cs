// Stand-in for the Android host: the text-mode device (a phone of 1080 x 1920 px) that starts the
// app on stubs/Mono.Android, takes commands and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Runtime;
using Android.Views;

namespace FennorioDevice
{
    /// <summary>
    /// Does the host's part and no more: loads the app assembly (zenroVia.dll beside the device),
    /// creates its [Application] class and starts its [Activity(MainLauncher = true)] activity,
    /// then carries out one command a line (see Execute) and prints what a person would see. Usable
    /// in-process (one app per process: the app keeps static state, and some of its paths end the
    /// process) or as a child process (dotnet Device.dll SCRIPT, with DEVICE_DIR set).
    /// </summary>
    public sealed class Phone
    {
        public const string AppAssemblyName = "zenroVia";

        readonly TextWriter _out;
        bool _ended;

        public Phone(TextWriter output)
        {
            _out = TextWriter.Synchronized(output);
            AndroidHost.ActivityResumed += name => _out.WriteLine("[shows " + name + "]");
            AndroidHost.ExternalActivityStarted += what => _out.WriteLine("[app opens " + what + "]");
            AndroidHost.Exiting += status => Ended("[app exits]");
            AndroidHost.UncaughtException += (ex, handled) =>
            {
                if (handled)
                {
                    _out.WriteLine("[app error, logged by the app: " + ex.GetType().Name + ": " + ex.Message + "]");
                }
                else
                {
                    _out.WriteLine("[app crashed: " + ex + "]");
                }
            };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Ended("[app exits]");
        }

        /// <summary>
        /// True once the app has crashed (its UI thread stopped).
        /// </summary>
        public bool Crashed
        {
            get { return AndroidHost.CrashException != null; }
        }

        void Ended(string message)
        {
            if (!_ended)
            {
                _ended = true;
                _out.WriteLine(message);
                _out.Flush();
            }
        }

        /// <summary>
        /// Loads the app and starts it: the [Application] class through its JNI constructor and
        /// OnCreate, then the MainLauncher activity.
        /// </summary>
        public void Start()
        {
            Assembly app = Assembly.Load(new AssemblyName(AppAssemblyName));
            Type[] types = app.GetTypes();
            Type application = types.Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            Type launcher = types.Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            AndroidHost.AppAssembly = app;
            _out.WriteLine("[device " + AndroidHost.ScreenWidth + "x" + AndroidHost.ScreenHeight + ", " + AndroidHost.DeviceDir + "]");
            AndroidHost.Start(application, launcher);
        }

        /// <summary>
        /// Carries out commands until quit, the end of the input, or a crash.
        /// </summary>
        public void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (!Execute(line))
                {
                    break;
                }
            }

            _ended = true;
        }

        /// <summary>
        /// One command: screen | tap ID [N] | type ID TEXT | key ID enter | back |
        /// dialog positive|negative|neutral | permissions grant|deny | network on|off |
        /// scroll ID DX | wait SECONDS | quit. Blank lines and # comments are skipped. Returns false
        /// when the device stops (quit, or the app crashed).
        /// </summary>
        public bool Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
            {
                return true;
            }

            _out.WriteLine("> " + line);
            if (Crashed)
            {
                _out.WriteLine("error: the app has crashed");
                return false;
            }

            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (words[0])
                {
                    case "screen":
                        PrintScreen();
                        break;
                    case "tap":
                        WithView(words, 2, 3, view => AndroidHost.Tap(view));
                        break;
                    case "type":
                        if (words.Length < 2)
                        {
                            Usage("type ID TEXT");
                            break;
                        }

                        string text = line.Substring(line.IndexOf(words[1], "type".Length, StringComparison.Ordinal) + words[1].Length).Trim();
                        WithView(new[] { words[0], words[1] }, 2, 2, view => AndroidHost.TypeText(view, text));
                        break;
                    case "key":
                        if (words.Length != 3 || words[2] != "enter")
                        {
                            Usage("key ID enter");
                            break;
                        }

                        WithView(new[] { words[0], words[1] }, 2, 2, view => AndroidHost.PressKey(view, Keycode.Enter));
                        break;
                    case "back":
                        AndroidHost.Back();
                        break;
                    case "dialog":
                        if (words.Length != 2 || !new[] { "positive", "negative", "neutral" }.Contains(words[1]))
                        {
                            Usage("dialog positive|negative|neutral");
                        }
                        else if (!AndroidHost.PressDialogButton(words[1]))
                        {
                            _out.WriteLine(AndroidHost.CurrentDialog == null ? "error: no dialog is shown" : "error: the dialog has no " + words[1] + " button");
                        }

                        break;
                    case "permissions":
                        if (words.Length != 2 || (words[1] != "grant" && words[1] != "deny"))
                        {
                            Usage("permissions grant|deny");
                        }
                        else if (!AndroidHost.AnswerPermissions(words[1] == "grant"))
                        {
                            _out.WriteLine("error: no permission request is pending");
                        }

                        break;
                    case "network":
                        if (words.Length != 2 || (words[1] != "on" && words[1] != "off"))
                        {
                            Usage("network on|off");
                            break;
                        }

                        AndroidHost.NetworkConnected = words[1] == "on";
                        break;
                    case "scroll":
                        if (words.Length != 3 || !int.TryParse(words[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int dx))
                        {
                            Usage("scroll ID DX");
                            break;
                        }

                        WithView(new[] { words[0], words[1] }, 2, 2, view => AndroidHost.Scroll(view, dx));
                        break;
                    case "wait":
                        if (words.Length != 2 || !double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds) || seconds < 0)
                        {
                            Usage("wait SECONDS");
                            break;
                        }

                        AndroidHost.Wait(seconds);
                        break;
                    case "quit":
                        Ended("[app ends]");
                        return false;
                    default:
                        _out.WriteLine("error: unknown command " + words[0]);
                        break;
                }
            }
            catch (Exception ex)
            {
                _out.WriteLine("error: " + ex.Message);
            }

            return !Crashed;
        }

        void Usage(string usage)
        {
            _out.WriteLine("error: usage: " + usage);
        }

        /// <summary>
        /// Finds the N-th visible view with the id name in words[1] (N from words[2] when the
        /// command takes it) and acts on it.
        /// </summary>
        void WithView(string[] words, int minWords, int maxWords, Action<View> action)
        {
            int index = 0;
            if (words.Length < minWords || words.Length > maxWords || (words.Length == 3 && !int.TryParse(words[2], out index)))
            {
                _out.WriteLine("error: usage: " + words[0] + " ID" + (maxWords == 3 ? " [N]" : string.Empty));
                return;
            }

            if (AndroidHost.Query(() => AndroidHost.CurrentActivity) == null)
            {
                _out.WriteLine("error: no activity is shown");
                return;
            }

            if (AndroidHost.IdValue(words[1]) == null)
            {
                _out.WriteLine("error: unknown id " + words[1]);
                return;
            }

            View view = AndroidHost.FindView(words[1], index);
            if (view == null)
            {
                _out.WriteLine("error: no visible view " + words[1] + (index > 0 ? " " + index : string.Empty) + " on " + CurrentName());
                return;
            }

            action(view);
        }

        static string CurrentName()
        {
            return AndroidHost.Query(() => AndroidHost.CurrentActivity?.GetType().Name) ?? "the home screen";
        }

        #region screen

        /// <summary>
        /// The current activity's name, its visible views depth first (type, #id, "text" and its
        /// highlighted parts, [x]/[ ] checked, image=, background=, list rows, maps), then a shown
        /// dialog, the soft keyboard or the pending permission request.
        /// </summary>
        public void PrintScreen()
        {
            string name = AndroidHost.Query(() => AndroidHost.CurrentActivity?.GetType().Name);
            if (name == null)
            {
                _out.WriteLine("== no activity (home screen) ==");
                return;
            }

            List<string> lines = new List<string> { "== " + name + " ==" };
            foreach (AndroidHost.ViewNode node in AndroidHost.VisibleViews())
            {
                string indent = new string(' ', 2 * node.Depth);
                lines.Add(indent + Describe(node));
                if (node.Map != null)
                {
                    lines.Add(indent + "  map " + node.Map.MapType + (node.Map.Camera == null ? string.Empty : ", camera " + node.Map.Camera) +
                        ", " + node.Map.Markers.Count + " markers, " + node.Map.Polygons + " polygons, " + node.Map.Polylines + " polylines");
                    lines.AddRange(node.Map.Markers.Select(m => indent + "    marker " + m));
                }
            }

            AndroidHost.DialogState dialog = AndroidHost.Query(() => AndroidHost.CurrentDialog);
            if (dialog != null)
            {
                lines.Add("[dialog]" + (dialog.Title == null ? string.Empty : " " + Quote(dialog.Title)) + (dialog.Message == null ? string.Empty : " " + Quote(dialog.Message)));
                lines.Add("  buttons: " + string.Join(", ", dialog.Buttons.Select(b => b.Key + " " + Quote(b.Value))));
            }

            if (AndroidHost.Query(() => AndroidHost.KeyboardShown))
            {
                lines.Add("[keyboard]");
            }

            string[] permissions = AndroidHost.Query(() => AndroidHost.PendingPermissions);
            if (permissions != null)
            {
                lines.Add("[permission request] " + string.Join(", ", permissions.Select(p => p.Substring(p.LastIndexOf('.') + 1))) + " (permissions grant|deny)");
            }

            foreach (string l in lines)
            {
                _out.WriteLine(l);
            }
        }

        static string Describe(AndroidHost.ViewNode node)
        {
            string text = (node.Row >= 0 ? "row " + node.Row + ": " : string.Empty) + node.TypeName;
            if (node.IdName != null)
            {
                text += " #" + node.IdName;
            }

            if (!string.IsNullOrEmpty(node.Text))
            {
                text += " " + Quote(node.Text);
                if (node.Highlights != null && node.Highlights.Count > 0)
                {
                    text += " highlight " + string.Join(", ", node.Highlights.Select(Quote));
                }
            }
            else if (!string.IsNullOrEmpty(node.Hint))
            {
                text += " hint " + Quote(node.Hint);
            }

            if (node.Checked != null)
            {
                text += node.Checked.Value ? " [x]" : " [ ]";
            }

            if (node.ImageName != null)
            {
                text += " image=" + node.ImageName;
            }

            if (node.BackgroundName != null)
            {
                text += " background=" + node.BackgroundName;
            }

            if (!node.Enabled)
            {
                text += " (disabled)";
            }

            return text;
        }

        static string Quote(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"") + "\"";
        }

        #endregion
    }
}
