using System;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;

namespace syroNex.Classes.System
{
    /// <summary>
    /// Static logger that appends unhandled-exception details to a single file under the folder
    /// given to InitAppCrashLogger. Call InitAppCrashLogger once; each call subscribes the handlers
    /// again.
    /// </summary>
    public static class clsAppCrashLogger
    {
        private static string CRASH_LOG_FILE_NAME = "crash.log";

        /// <summary>
        /// The path where to save the log.
        /// </summary>
        private static string _Path { get; set; }

        /// <summary>
        /// Initializes the logger.
        /// </summary>
        /// <param name="logPath">Where to save the log file.</param>
        public static void InitAppCrashLogger(string logPath)
        {
            // Set the path before subscribing, because any handler that fires needs it to build
            // the file name.
            _Path = logPath;
            registerToAllAndroidUnhandledExceptionsEvents();
        }

        /// <summary>
        /// Subscribe to all possible exceptions in the whole app.
        /// </summary>
        private static void registerToAllAndroidUnhandledExceptionsEvents()
        {
            AndroidEnvironment.UnhandledExceptionRaiser += OnAndroidEnvironmentUnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException += OnCurrentDomainUnhandledException;
            TaskScheduler.UnobservedTaskException += OnTaskSchedulerUnobservedTaskException;
        }

        /// <summary>
        /// Handle unhandled exception of type xammarin
        /// </summary> 
        private static void OnAndroidEnvironmentUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            // Unsubscribe first so an exception thrown while writing the log cannot re-enter this
            // handler; only the first such crash is logged.
            AndroidEnvironment.UnhandledExceptionRaiser -= OnAndroidEnvironmentUnhandledExceptionRaiser;
            createCrashLog(e.Exception);

            //Preventing the xamarin default behavior of crashing the app on any exception that wasn't handled manually.
            e.Handled = true;
        }
        /// <summary>
        /// Handle unhandled exception of type Exception
        /// </summary>
        private static void OnCurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // One-shot like the Android handler: later unhandled exceptions in this domain are not
            // logged.
            AppDomain.CurrentDomain.UnhandledException -= OnCurrentDomainUnhandledException;

            // ExceptionObject is typed as object and may not derive from Exception; such objects
            // are skipped rather than cast.
            if (e.ExceptionObject is Exception unhandledException)
            {
                createCrashLog(unhandledException);
            }

            //No need to prevent anything at this point.
        }

        /// <summary>
        /// Handle unhandled exception from tasks
        /// </summary>
        private static void OnTaskSchedulerUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Stays subscribed, so each unobserved task exception appends an entry for each of
            // its causes; the exception is not marked observed here.
            foreach (Exception cause in e.Exception.Flatten().InnerExceptions)
            {
                createCrashLog(cause);
            }
        }

        private static void createCrashLog(Exception ex)
        {
            string fileName = Path.Combine(_Path, CRASH_LOG_FILE_NAME);
            // Entry layout is local time, message and stack trace on separate lines, so entries
            // read in append order.
            string log = DateTime.Now + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
            DirectoryInfo folder = new DirectoryInfo(_Path);
            // Create the folder on demand so the first crash on a fresh install does not fail on a
            // missing directory.
            if (!folder.Exists)
            {
                folder.Create();
            }
            File.AppendAllText(fileName, log);
        }
    }
}
