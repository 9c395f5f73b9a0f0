/*
 * Android application object that, when the process starts, stores itself as a static app context
 * and builds the database manager and user state. It also loads the key/value property table into
 * a static dictionary, which clsSystem.Load reads through getValueForKey. setupData does this work
 * only when write access to external storage is granted. Without that permission the dictionary
 * stays null and every lookup returns an empty string. Once the dictionary is loaded it is never
 * reloaded here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.IO;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;





namespace zenroVia
{
    [Application()]
    public class clsApplication : Application
    {
        /// <summary>
        /// Both the JNI constructor and OnCreate set this, so AppContext is available even before
        /// OnCreate runs.
        /// </summary>
        private static clsApplication _appContext;

        public static clsApplication AppContext
        {
            get
            {
                return _appContext;
            }
        }

        /// <summary>
        /// Computed when the type is first initialized, from the external storage path; DB_FOLDER
        /// is the folder handed to the crash logger.
        /// </summary>
        static string TALNOTEC_FOLDER = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Talnotec");
        static string DB_FOLDER = Path.Combine(TALNOTEC_FOLDER, "FENNORIO");

        static Dictionary<string, string> _dict;
        /// <summary>
        /// Returns the cached dictionary if there is one, otherwise asks the database manager. A
        /// null answer is stored as null, so the next call tries the database again.
        /// </summary>
        private static Dictionary<string, string> getDict()
        {
            if (_dict != null)
            {
                return _dict;
            }

            _dict = clsSystem.DBManager.getKVPropertyDictionary();

            return _dict;
        }

        /// <summary>
        /// Returns false when the database manager gives back null, which lets getValueForKey fall
        /// back to an empty string.
        /// </summary>
        static bool InitDict()
        {
            Dictionary<string, string> dict = getDict();

            if (dict == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both a missing key and a failed load give string.Empty, never null. The method contains
        /// no await, so it completes synchronously, and the .Result reads in clsSystem getters
        /// return at once.
        /// </summary>
        public static async Task<string> getValueForKey(string key)
        {

            if (_dict == null)
            {
                if (!InitDict())
                {
                    return string.Empty;
                }
            }
            _dict.TryGetValue(key, out string info);

            if (info == null)
            {
                info = string.Empty;
            }
            return info;
        }

        public clsApplication(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            _appContext = this;
            InitStaticLibraries();
        }

        public override void OnCreate()
        {
            base.OnCreate();

            _appContext = this;

            InitStaticLibraries();

            // Blocks OnCreate until setupData finishes, so the state and the dictionary are loaded
            // before OnCreate returns.
            Task.Run(() =>
            {
                setupData();
            }).Wait();
        }

        public void setupData()
        {
            Task.Run(async () =>
            {

                // Without write permission nothing below runs, so the dictionary, the database
                // state and the crash logger stay uninitialized here.
                Android.Content.PM.Permission permission = AppContext.CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage);

                if (permission == Android.Content.PM.Permission.Denied)
                {
                    return;
                }

                // Replaces any DbManager that clsSystem created lazily earlier. The state and
                // dictionary reads that follow both go through clsSystem.DBManager, so they must
                // come after this assignment.
                clsSystem.DBManager = new DbManager();
                updateStateFromDb();


                InitDict();


                {
                    syroNex.Classes.System.clsAppCrashLogger.InitAppCrashLogger(DB_FOLDER);
                }

            }).Wait();
        }

        public string GetFolderPath()
        {
            return DB_FOLDER;
        }



        /// <summary>
        /// Called from both the constructor and OnCreate, so InitFrgLiveMap can run twice in one
        /// process.
        /// </summary>
        public static void InitStaticLibraries()
        {
            sBitmapDrawables.InitFrgLiveMap();
        }






        /// <summary>
        /// Overwrites clsSystem.State with the copy from the database, discarding any state that
        /// was loaded before.
        /// </summary>
        private void updateStateFromDb()
        {
            clsSystem.State = clsSystem.DBManager.getState();
        }

        public override void OnTrimMemory(Android.Content.TrimMemory level)
        {
            base.OnTrimMemory(level);
        }

        public override void OnLowMemory()
        {
        }
    }
}
