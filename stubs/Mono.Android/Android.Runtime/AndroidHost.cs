// Stand-in for the Android host: the host itself (process, UI thread, activity task, permissions,
// dialogs, device state) and the facade the text-mode device and tests drive it through.
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Runtime
{
    /// <summary>
    /// The Android host as the app sees it, and the handle a device or test holds: set AppAssembly
    /// (or pass the types to Start), Start the [Application] class and the launcher activity, then
    /// act (Tap, TypeText, PressKey, Back, Scroll, PressDialogButton, AnswerPermissions,
    /// NetworkConnected), let time pass (Wait, WaitForIdle) and read the screen (CurrentActivity,
    /// VisibleViews, CurrentDialog, PendingPermissions). Device state lives in DeviceDir
    /// (DEVICE_DIR, default ./device): sdcard/, securestorage.json, permissions.txt.
    /// </summary>
    public static partial class AndroidHost
    {
        public const int ScreenWidth = 1080;
        public const int ScreenHeight = 1920;

        static readonly object _lock = new object();
        static string _deviceDir;
        static Assembly _appAssembly;
        static Type _applicationType;
        static HostResources _res;
        static HostLooper _looper;
        static Android.Content.Res.Resources _appResources;
        static HashSet<string> _granted;
        static PermissionRequest _pendingPermissions;
        static int _pendingLaunches;
        static readonly List<Activity> _activities = new List<Activity>();
        static readonly List<Dialog> _dialogs = new List<Dialog>();
        static readonly List<string> _externalActivities = new List<string>();
        static readonly ConditionalWeakTable<Activity, HostWindowToken> _windowTokens = new ConditionalWeakTable<Activity, HostWindowToken>();

        #region device state

        /// <summary>
        /// The device's folder: DEVICE_DIR, or ./device when it is not set.
        /// </summary>
        public static string DeviceDir
        {
            get
            {
                if (_deviceDir == null)
                {
                    string dir = System.Environment.GetEnvironmentVariable("DEVICE_DIR");
                    _deviceDir = Path.GetFullPath(string.IsNullOrEmpty(dir) ? "device" : dir);
                }

                return _deviceDir;
            }
            set
            {
                _deviceDir = Path.GetFullPath(value);
                _granted = null;
            }
        }

        internal static string SdcardDir
        {
            get
            {
                string dir = Path.Combine(DeviceDir, "sdcard");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// The connectivity the app sees (Wi-Fi when on, no active network when off).
        /// </summary>
        public static bool NetworkConnected { get; set; } = true;

        /// <summary>
        /// The assembly holding the [Application] class; its folder holds Resources/ and Assets/.
        /// </summary>
        public static Assembly AppAssembly
        {
            get { return _appAssembly; }
            set
            {
                _appAssembly = value;
                _res = null;
            }
        }

        internal static HostResources Res
        {
            get
            {
                if (_res == null)
                {
                    if (_appAssembly == null)
                    {
                        throw new InvalidOperationException("AndroidHost.AppAssembly is not set");
                    }

                    _res = new HostResources(_appAssembly, _applicationType);
                }

                return _res;
            }
        }

        internal static Android.Content.Res.Resources AppResources
        {
            get
            {
                if (_appResources == null)
                {
                    _appResources = new Android.Content.Res.Resources();
                }

                return _appResources;
            }
        }

        internal static HostLooper Looper
        {
            get
            {
                lock (_lock)
                {
                    if (_looper == null)
                    {
                        _looper = new HostLooper();
                    }

                    return _looper;
                }
            }
        }

        /// <summary>
        /// The package attribute of the app's AndroidManifest.xml next to it, else its assembly name.
        /// </summary>
        internal static string PackageName
        {
            get
            {
                foreach (string file in new[] { Path.Combine(Res.Folder, "AndroidManifest.xml"), Path.Combine(Res.Folder, "Properties", "AndroidManifest.xml") })
                {
                    if (File.Exists(file))
                    {
                        string package = (string)System.Xml.Linq.XDocument.Load(file).Root.Attribute("package");
                        if (!string.IsNullOrEmpty(package))
                        {
                            return package;
                        }
                    }
                }

                return _appAssembly.GetName().Name;
            }
        }

        #endregion

        #region process

        /// <summary>
        /// An external activity the app opened (browser, store or settings), as "ACTION DATA".
        /// </summary>
        public static event Action<string> ExternalActivityStarted;

        /// <summary>
        /// An activity came to the front (its OnResume ran), by its class name.
        /// </summary>
        public static event Action<string> ActivityResumed;

        internal static void OnActivityResumed(Activity activity)
        {
            ActivityResumed?.Invoke(activity.GetType().Name);
        }

        /// <summary>
        /// Raised just before the app ends the process through Java.Lang.Runtime.Exit.
        /// </summary>
        public static event Action<int> Exiting;

        /// <summary>
        /// An exception escaped app code on the UI thread; the flag tells whether the app's
        /// UnhandledExceptionRaiser handler handled it (otherwise the app has crashed).
        /// </summary>
        public static event Action<Exception, bool> UncaughtException;

        /// <summary>
        /// The exception the app crashed with (the UI thread stopped), or null.
        /// </summary>
        public static Exception CrashException { get; private set; }

        public static IReadOnlyList<string> ExternalActivities
        {
            get
            {
                lock (_lock)
                {
                    return _externalActivities.ToArray();
                }
            }
        }

        internal static void ExitProcess(int status)
        {
            Exiting?.Invoke(status);
            System.Environment.Exit(status);
        }

        internal static void OnUncaughtException(Exception ex)
        {
            while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }

            bool handled = false;
            try
            {
                handled = AndroidEnvironment.Raise(ex);
            }
            catch (Exception)
            {
            }

            UncaughtException?.Invoke(ex, handled);
            if (!handled)
            {
                CrashException = ex;
                Looper.Stop();
                // As on Android, an exception no handler took goes on to the app domain's
                // UnhandledException handlers and ends the process.
                ExceptionDispatchInfo.Capture(ex).Throw();
            }
        }

        /// <summary>
        /// Creates the [Application] class through its JNI constructor and runs OnCreate, then starts
        /// the launcher activity, all on the UI thread.
        /// </summary>
        public static void Start(Type applicationType, Type launcherActivity)
        {
            _applicationType = applicationType;
            if (_appAssembly == null)
            {
                AppAssembly = applicationType.Assembly;
            }

            RunOnUi(() =>
            {
                Application application = (Application)Activator.CreateInstance(applicationType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                application.OnCreate();
                StartActivity(new Intent(application, launcherActivity), application);
            });
            WaitForIdle();
        }

        #endregion

        #region UI thread

        static void ThrowIfCrashed()
        {
            if (CrashException != null)
            {
                throw new InvalidOperationException("The app has crashed: " + CrashException.Message, CrashException);
            }
        }

        /// <summary>
        /// Runs app code on the UI thread and waits for it; an exception takes the app's crash path.
        /// </summary>
        public static void RunOnUi(Action action)
        {
            ThrowIfCrashed();
            if (Looper.IsCurrentThread)
            {
                action();
                return;
            }

            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Looper.Post(() =>
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                while (!done.Wait(50))
                {
                    ThrowIfCrashed();
                }
            }
        }

        /// <summary>
        /// Reads something on the UI thread; an exception is thrown to the caller.
        /// </summary>
        public static T Query<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            RunOnUi(() =>
            {
                try
                {
                    result = func();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            return result;
        }

        /// <summary>
        /// Waits until the UI thread has run nothing and had no message due for 150 ms (long
        /// enough for short awaits such as the app's 50 ms dialog polling to come back), at most
        /// timeoutMillis. Delayed messages further ahead are left waiting (see Wait).
        /// </summary>
        public static bool WaitForIdle(int timeoutMillis = 2000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            long idleSince = -1;
            while (clock.ElapsedMilliseconds < timeoutMillis)
            {
                if (CrashException != null)
                {
                    return true;
                }

                if (!Looper.IsIdle)
                {
                    idleSince = -1;
                }
                else if (idleSince < 0)
                {
                    idleSince = clock.ElapsedMilliseconds;
                }
                else if (clock.ElapsedMilliseconds - idleSince >= 150)
                {
                    return true;
                }

                Thread.Sleep(5);
            }

            return false;
        }

        /// <summary>
        /// Lets the UI loop, timers and requests run for a while.
        /// </summary>
        public static void Wait(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            WaitForIdle();
        }

        #endregion

        #region activities

        /// <summary>
        /// The activity on top of the task, or null when none is left (home screen).
        /// </summary>
        public static Activity CurrentActivity
        {
            get
            {
                lock (_lock)
                {
                    return _activities.LastOrDefault(a => !a._destroyed && !a._finishing);
                }
            }
        }

        internal static void StartActivity(Intent intent, Context from)
        {
            if (intent.Component == null)
            {
                lock (_lock)
                {
                    _externalActivities.Add(intent.ToString());
                }

                ExternalActivityStarted?.Invoke(intent.ToString());
                return;
            }

            if (!typeof(Activity).IsAssignableFrom(intent.Component))
            {
                throw new InvalidOperationException("Unable to find explicit activity class " + intent.Component.FullName);
            }

            Interlocked.Increment(ref _pendingLaunches);
            Looper.Post(() =>
            {
                Interlocked.Decrement(ref _pendingLaunches);
                Launch(intent);
            });
        }

        static void Launch(Intent intent)
        {
            Activity previous = CurrentActivity;
            Activity resumed;
            lock (_lock)
            {
                resumed = _activities.FirstOrDefault(a => a._resumed);
            }

            resumed?.PerformPause();

            Activity activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            lock (_lock)
            {
                _activities.Add(activity);
            }

            activity.PerformCreate();
            if (!activity._finishing)
            {
                activity.PerformResume();
            }

            ActivityAttribute attribute = previous?.GetType().GetCustomAttribute<ActivityAttribute>();
            if (previous != null && attribute != null && attribute.NoHistory)
            {
                FinishActivities(new[] { previous });
            }
        }

        internal static Activity[] ActivitiesUpTo(Activity activity)
        {
            lock (_lock)
            {
                int index = _activities.IndexOf(activity);
                return index < 0 ? new[] { activity } : _activities.Take(index + 1).ToArray();
            }
        }

        /// <summary>
        /// Marks the activities finishing; each is paused and destroyed after the current message,
        /// and the activity left on top resumes unless another one is being started.
        /// </summary>
        internal static void FinishActivities(IEnumerable<Activity> activities)
        {
            foreach (Activity activity in activities.Reverse())
            {
                if (activity._finishing || activity._destroyed)
                {
                    continue;
                }

                activity._finishing = true;
                Looper.Post(() => Destroy(activity));
            }
        }

        static void Destroy(Activity activity)
        {
            if (activity._resumed)
            {
                activity.PerformPause();
            }

            lock (_lock)
            {
                _activities.Remove(activity);
                _dialogs.RemoveAll(d => d._owner == activity);
                if (_pendingPermissions != null && _pendingPermissions.Activity == activity)
                {
                    _pendingPermissions = null;
                }
            }

            if (FocusedView != null && WindowOwner(FocusedView) == activity)
            {
                FocusedView = null;
            }

            activity.PerformDestroy();
            ResumeTop();
        }

        static void ResumeTop()
        {
            Activity top = CurrentActivity;
            if (top != null && !top._resumed && top._created && _pendingLaunches == 0 && (_pendingPermissions == null || _pendingPermissions.Activity != top))
            {
                top.PerformResume();
            }
        }

        /// <summary>
        /// The back button: cancels a shown dialog or the permission request (denying it), else
        /// goes to the focused view's key listener, else to the activity's OnBackPressed.
        /// </summary>
        public static void Back()
        {
            RunOnUi(() =>
            {
                Dialog dialog = TopDialog();
                if (dialog != null)
                {
                    dialog.Cancel();
                    return;
                }

                if (_pendingPermissions != null)
                {
                    Answer(false);
                    return;
                }

                View focused = FocusedView;
                if (focused?._keyListener != null)
                {
                    bool down = focused._keyListener.OnKey(focused, Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
                    bool up = focused._keyListener.OnKey(focused, Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back));
                    if (down || up)
                    {
                        return;
                    }
                }

                CurrentActivity?.OnBackPressed();
            });
            WaitForIdle();
        }

        #endregion

        #region permissions

        sealed class PermissionRequest
        {
            internal Activity Activity;
            internal string[] Permissions;
            internal int RequestCode;
        }

        static string PermissionsFile
        {
            get { return Path.Combine(DeviceDir, "permissions.txt"); }
        }

        internal static bool IsPermissionGranted(string permission)
        {
            lock (_lock)
            {
                if (_granted == null)
                {
                    _granted = new HashSet<string>(File.Exists(PermissionsFile) ? File.ReadAllLines(PermissionsFile).Where(l => l.Length > 0) : new string[0]);
                }

                return _granted.Contains(permission);
            }
        }

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Looper.Post(() =>
            {
                if (permissions.All(IsPermissionGranted))
                {
                    activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Android.Content.PM.Permission.Granted).ToArray());
                    return;
                }

                lock (_lock)
                {
                    _pendingPermissions = new PermissionRequest { Activity = activity, Permissions = permissions, RequestCode = requestCode };
                }

                if (activity._resumed)
                {
                    activity.PerformPause();
                }
            });
        }

        /// <summary>
        /// The permissions of the system dialog the app is waiting on, or null.
        /// </summary>
        public static string[] PendingPermissions
        {
            get
            {
                lock (_lock)
                {
                    return _pendingPermissions?.Permissions;
                }
            }
        }

        /// <summary>
        /// Answers the pending request: granted permissions are kept in DEVICE_DIR; the activity
        /// gets OnRequestPermissionsResult and then resumes.
        /// </summary>
        public static bool AnswerPermissions(bool grant)
        {
            bool answered = false;
            RunOnUi(() => answered = Answer(grant));
            WaitForIdle();
            return answered;
        }

        static bool Answer(bool grant)
        {
            PermissionRequest request;
            lock (_lock)
            {
                request = _pendingPermissions;
                _pendingPermissions = null;
                if (request == null)
                {
                    return false;
                }

                if (grant)
                {
                    IsPermissionGranted(request.Permissions[0]);
                    _granted.UnionWith(request.Permissions);
                    Directory.CreateDirectory(DeviceDir);
                    File.WriteAllLines(PermissionsFile, _granted.OrderBy(p => p));
                }
            }

            Android.Content.PM.Permission[] results = request.Permissions
                .Select(p => IsPermissionGranted(p) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray();
            request.Activity.OnRequestPermissionsResult(request.RequestCode, request.Permissions, results);
            if (request.Activity == CurrentActivity && !request.Activity._resumed)
            {
                request.Activity.PerformResume();
            }

            return true;
        }

        #endregion

        #region dialogs

        internal static void ShowDialog(Dialog dialog)
        {
            lock (_lock)
            {
                if (dialog._owner == null)
                {
                    dialog._owner = CurrentActivity;
                }

                if (!_dialogs.Contains(dialog) && dialog._owner != null && !dialog._owner._destroyed)
                {
                    _dialogs.Add(dialog);
                }
            }
        }

        internal static void DismissDialog(Dialog dialog)
        {
            lock (_lock)
            {
                _dialogs.Remove(dialog);
            }
        }

        static Dialog TopDialog()
        {
            Activity current = CurrentActivity;
            lock (_lock)
            {
                return _dialogs.LastOrDefault(d => d._owner == current);
            }
        }

        /// <summary>
        /// The dialog shown on the current activity, or null.
        /// </summary>
        public static DialogState CurrentDialog
        {
            get
            {
                AlertDialog dialog = TopDialog() as AlertDialog;
                if (dialog == null)
                {
                    return null;
                }

                return new DialogState(dialog._title, dialog._message,
                    dialog._buttons.Select(b => new KeyValuePair<string, string>(ButtonName(b.Key), b.Value.Key)).ToList());
            }
        }

        static string ButtonName(int which)
        {
            return which == AlertDialog.ButtonPositive ? "positive" : which == AlertDialog.ButtonNegative ? "negative" : "neutral";
        }

        /// <summary>
        /// Presses "positive", "negative" or "neutral" on the shown dialog; false when there is no
        /// such button.
        /// </summary>
        public static bool PressDialogButton(string which)
        {
            bool pressed = false;
            RunOnUi(() =>
            {
                int button = which == "positive" ? AlertDialog.ButtonPositive : which == "negative" ? AlertDialog.ButtonNegative : which == "neutral" ? AlertDialog.ButtonNeutral : 0;
                pressed = (TopDialog() as AlertDialog)?.Press(button) == true;
            });
            WaitForIdle();
            return pressed;
        }

        public sealed class DialogState
        {
            internal DialogState(string title, string message, List<KeyValuePair<string, string>> buttons)
            {
                Title = title;
                Message = message;
                Buttons = buttons;
            }

            public string Title { get; }

            public string Message { get; }

            /// <summary>
            /// (positive|negative|neutral, caption) in the order negative, neutral, positive.
            /// </summary>
            public IReadOnlyList<KeyValuePair<string, string>> Buttons { get; }
        }

        #endregion

        #region windows and focus

        sealed class HostWindowToken : Java.Lang.Object, Android.OS.IBinder
        {
        }

        internal static Android.OS.IBinder WindowTokenOf(Activity activity)
        {
            return _windowTokens.GetValue(activity, a => new HostWindowToken());
        }

        /// <summary>
        /// The activity whose window holds the view, or null when it is detached.
        /// </summary>
        internal static Activity WindowOwner(View view)
        {
            while (view._parent != null)
            {
                view = view._parent;
            }

            Activity owner = (view as ViewGroup)?._windowOwner;
            return owner == null || owner._destroyed ? null : owner;
        }

        internal static View FocusedView { get; private set; }

        internal static void SetFocus(View view)
        {
            View old = FocusedView;
            if (old == view)
            {
                return;
            }

            FocusedView = view;
            old?.RaiseFocusChange(false);
            view?.RaiseFocusChange(true);
        }

        #endregion
    }
}
