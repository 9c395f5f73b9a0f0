/*
 * Process-wide static store for session values, cached analytics and live data, plus UI helpers
 * shared by the app's activities. Most properties create an empty default the first time they are
 * read. The layout grid, selected item name and selected object id are instead loaded as JSON from
 * the key/value table on first read and written back on every set. A one-second timer drives live
 * updates: after UPDATE_INTERVAL counted ticks it calls UpdateLive, which fetches through
 * webAPIManager, notifies subscribers and, on every second fetch, stores the CustomerSuccess
 * session in the database. Logout clears the session fields and the stored password, then moves to
 * the login screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

using System.Net.Http;
using Newtonsoft.Json;

using System.Timers;

using x_Android;

using zenroVia.Data;

using static zenroVia.clsEnums;

using x_commonFENNORIO;

using x_AndroidViews;
using analyticsSummary = zenroVia.Data.analyticsSummary;
using analyticsHint = zenroVia.Data.analyticsHint;
using alertsLogEntry = zenroVia.Data.alertsLogEntry;

namespace zenroVia
{
    public static class clsSystem
    {
        #region Fields..

        public const string APP_VERSION = "1.02";

        /// <summary>
        /// Upper bounds passed as constMaxLevel to GetGaugeLevel; MAX_FUEL_LEVEL also serves there
        /// as the 100 percent scale.
        /// </summary>
        public const double MAX_SPEED_LEVEL = 150;
        public const double MAX_FUEL_LEVEL = 100;
        public const double MAX_BATTERY_VOLTAGE_LEVEL_VEHICLE = 18;
        public const double MAX_BATTERY_VOLTAGE_LEVEL_TRUCK = 36;
        public const double MAX_RPM_LEVEL = 5000;


        /// <summary>
        /// Keys into the key/value property table, which Load reads through
        /// clsApplication.getValueForKey and Save writes through DBManager.setKVPair.
        /// </summary>
        public const string KEY_SCREEN_WIDTH = "ScreenWidth";
        public const string KEY_SCREEN_HEIGHT = "ScreenHeight";

        public const string KEY_TOKEN = "Token";

        public const string KEY_LAYOUT_GRID = "LayoutGrid";

        public const string KEY_SELECTED_ITEM_NAME = "SelectedItemName";
        public const string KEY_SELECTED_OBJECT_TYPE = "SelectedObjectType";
        public const string KEY_SELECTED_OBJECT_ID = "SelectedItemID";

        public const string KEY_THIRTY_DAYS_SUMMARY = "ThirtyDaysSummary";
        public const string KEY_SEVEN_DAYS_SUMMARY = "SevenDaysSummary";

        public const string KEY_ANALYTICS_HINTS = "AnalyticsHints";
        public const string KEY_LIVE_UNITS = "LiveUnits";

        public const string KEY_LIVE_TRIPS = "LiveTrips";

        public const string KEY_ALERTS_LOG = "AlertsLog";

        public const string KEY_TRANSFER_LIVE = "TransferLive";

        public const string KEY_ANALYTICS_GRAPH_RAW_DATA_SET = "GraphRawDataSet";

        public const string KEY_WELCOME_ANALYTICS_E_SCORE = "WelcomeAnalyticsEScore";

        public const string KEY_CYSANIX = "CustomerSuccess";

        /// <summary>
        /// Key under which Xamarin.Essentials.SecureStorage holds the password; Logout overwrites
        /// that entry with an empty string.
        /// </summary>
        public static string SECURE_PASS_KEY { get; internal set; } = "SECURE_PASS_ANDROID_FENNORIO";

        public static bool IsVersionSupported { get; set; } = true;






        static Context _context;

        static x_Android.GridManager _layoutGrid;

        static string _token;

        static DbManager _dbManager = null;

        static clsUserState _state = null;

        static HttpClient _client = null;

        static string _selectedItemName = null;
        static string _selectedObjectType = null;
        static string _selectedObjectId = null;

        static zenroVia.Data.analyticsSummary _analyticsThirtyDaysSummary = null;
        static zenroVia.Data.analyticsSummary _analyticsSevenDaysSummary = null;
        static List<zenroVia.Data.analyticsHint> _analyticsHints = null;

        static List<zenroVia.Data.liveUnits> _liveUnits = null;
        static List<zenroVia.Data.liveTrips> _liveTrips = null;

        static transferLive _transferLive = null;

        static List<zenroVia.Data.alertsLogEntry> _alertsLog = null;

        static eWelcomeScore _currentWelcomeScore;

        static jalleLio.CustomerSuccess _customerSuccess = null;

        /// <summary>
        /// Number of one-second ticks counted before a fetch: counting from a reset, ticks one to
        /// ten increment the counter, and the eleventh tick calls UpdateLive.
        /// </summary>
        public const int UPDATE_INTERVAL = 10;
        /// <summary>
        /// The cysanix session is saved after every second live fetch.
        /// </summary>
        public const int BACKUP_CYSANIX = 2;

        /// <summary>
        /// Ticks since the last live fetch; UpdateLive resets it to 0 once GetLive returns.
        /// </summary>
        static int _updateCounter = 0;

        /// <summary>
        /// Live fetches since the last session backup; it is compared against BACKUP_CYSANIX.
        /// </summary>
        static int _backupCounter = 0;

        /// <summary>
        /// Backing delegate for LiveTimerElapsed. It starts as an empty delegate, but
        /// updateLiveTimer sets it to null when neither view is visible, and that drops every
        /// subscriber at once.
        /// </summary>
        public static event EventHandler<UpdateLiveEventsArgs> _liveTimerElapsed = delegate { };

        public static Timer _transferLiveTimer;

        public static Activity _currentActivity;

        static eCurrentFragmentInViewPager _currentPage;

        public static bool UserCommandsAuthorizationEnabled { get; set; } = false;

        public static string Password { get; set; } = string.Empty;

        public static string SelectedUnitId { get; set; } = string.Empty;
        
        public static bool IsPasswordExpired { get; set; } = false;

        public static bool HasActiveInternetConnection { get; set; } = true;


        #endregion

        /// <summary>
        /// Falls back to Android.App.Application.Context on read when no context is set. Setting
        /// null makes the next read fall back again.
        /// </summary>
        public static Context Context
        {
            get
            {
                if (_context == null)
                {
                    _context = Android.App.Application.Context;
                }

                return _context;
            }

            set
            {
                _context = value;
            }

        }

        /// <summary>
        /// The first read blocks on Load's Result, and a new GridManager is used when nothing
        /// usable is stored. Each set writes the grid through Save, so it survives a restart.
        /// </summary>
        public static GridManager LayoutGrid
        {
            get
            {
                if (_layoutGrid == null)
                {
                    _layoutGrid = Load<GridManager>(KEY_LAYOUT_GRID, new GridManager()).Result;
                }

                return _layoutGrid;
            }
            set
            {
                _layoutGrid = value;
                Save(_layoutGrid, KEY_LAYOUT_GRID);
            }
        }

        /// <summary>
        /// Never returns null, because a null token reads as an empty string. The token is kept
        /// only in memory.
        /// </summary>
        public static string Token
        {
            get
            {
                if (_token == null)
                {
                    _token = String.Empty;
                }

                return _token;

            }
            set
            {
                _token = value;
            }

        }

        /// <summary>
        /// Creates a DbManager on demand; clsApplication.setupData later replaces it with its own
        /// instance.
        /// </summary>
        public static DbManager DBManager
        {
            get
            {
                if (_dbManager == null)
                {
                    _dbManager = new DbManager();
                }

                return _dbManager;
            }
            set
            {
                _dbManager = value;
            }
        }


        /// <summary>
        /// Loads the user state from the database manager on the first read and again on any read
        /// after State was set to null.
        /// </summary>
        public static clsUserState State
        {
            get
            {
                if (_state == null)
                {
                    _state = DBManager.getState();
                }

                return _state;
            }

            set
            {
                _state = value;
            }

        }

        /// <summary>
        /// Same lazy load as the State getter, offered as a method.
        /// </summary>
        public static clsUserState GetState()
        {
            if (_state == null)
            {
                _state = DBManager.getState();
            }

            return _state;
        }

        /// <summary>
        /// One shared HttpClient, created on first use with a 45-second timeout. There is no
        /// setter, so every caller gets that same instance and timeout.
        /// </summary>
        public static HttpClient Client
        {
            get
            {
                if (_client == null)
                {
                    _client = new HttpClient();
                    _client.Timeout = new TimeSpan(0, 0, 45);
                }

                return _client;
            }
        }

        /// <summary>
        /// Persisted like LayoutGrid: loaded on first read with an empty string as the default, and
        /// saved on every set.
        /// </summary>
        public static string SelectedItemName
        {
            get
            {
                if (_selectedItemName == null)
                {
                    _selectedItemName = Load<string>(KEY_SELECTED_ITEM_NAME, string.Empty).Result;
                }

                return _selectedItemName;
            }
            set
            {
                _selectedItemName = value;
                Save(_selectedItemName, KEY_SELECTED_ITEM_NAME);
            }
        }

        /// <summary>
        /// Defaults to "u" and lives only in memory; unlike SelectedObjectId, it is never saved.
        /// </summary>
        public static string SelectedObjectType
        {
            get
            {
                if (_selectedObjectType == null)
                {
                    _selectedObjectType = "u"; // unit
                }

                return _selectedObjectType;
            }

            set
            {
                _selectedObjectType = value;
            }
        }

        /// <summary>
        /// Loaded from the database on first read with an empty default. Logout assigns "-1", and
        /// the setter saves that value.
        /// </summary>
        public static string SelectedObjectId
        {
            get
            {
                if (_selectedObjectId == null)
                {
                    _selectedObjectId = Load<string>(KEY_SELECTED_OBJECT_ID, string.Empty).Result;
                }

                return _selectedObjectId;
            }

            set
            {
                _selectedObjectId = value;
                Save(_selectedObjectId, KEY_SELECTED_OBJECT_ID);
            }

        }
        /// <summary>
        /// This property and the analytics, live, alert and transfer properties after it follow one
        /// pattern: they are held in memory only, replaced by an empty object or list when read as
        /// null, and never saved in this class.
        /// </summary>
        public static analyticsSummary AnalyticsThirtyDaysSummary
        {
            get
            {
                if (_analyticsThirtyDaysSummary == null)
                {
                    _analyticsThirtyDaysSummary = new analyticsSummary();
                }
                return _analyticsThirtyDaysSummary;
            }

            set
            {
                _analyticsThirtyDaysSummary = value;
            }
        }
        public static analyticsSummary AnalyticsSevenDaysSummary
        {
            get
            {
                if (_analyticsSevenDaysSummary == null)
                {
                    _analyticsSevenDaysSummary = new analyticsSummary();
                }
                return _analyticsSevenDaysSummary;
            }

            set
            {
                _analyticsSevenDaysSummary = value;
            }
        }

        public static List<analyticsHint> AnalyticsHints
        {

            get
            {
                if (_analyticsHints == null)
                {
                    _analyticsHints = new List<analyticsHint>();
                }

                return _analyticsHints;
            }

            set
            {
                _analyticsHints = value;
            }
        }

        public static List<liveUnits> LiveUnits
        {
            get
            {
                if (_liveUnits == null)
                {
                    _liveUnits = new List<liveUnits>();
                }

                return _liveUnits;
            }

            set
            {
                _liveUnits = value;
            }
        }

        public static List<alertsLogEntry> AlertsLog
        {
            get
            {
                if (_alertsLog == null)
                {
                    _alertsLog = new List<alertsLogEntry>();
                }

                return _alertsLog;
            }

            set
            {
                _alertsLog = value;
            }
        }

        public static transferLive TransferLive
        {
            get
            {
                if (_transferLive == null)
                {
                    _transferLive = new transferLive();
                }

                return _transferLive;
            }

            set
            {
                _transferLive = value;
            }
        }

        public static eWelcomeScore CurrentWelcomeScore
        {
            get
            {
                return _currentWelcomeScore;
            }

            set
            {
                _currentWelcomeScore = value;
            }
        }




        /// <summary>
        /// Adding a handler creates the timer if needed, subscribes the handler only when it is not
        /// already in the list, and starts the timer if it is stopped. Subscribing is therefore
        /// what resumes updates after PauseUpdateLiveTimer or after the list was cleared. Removing
        /// a handler never stops the timer.
        /// </summary>
        public static event EventHandler<UpdateLiveEventsArgs> LiveTimerElapsed
        {
            add
            {
                if (_transferLiveTimer == null)
                {
                    InitUpdateTimer();
                }

                // The initial empty delegate does not contain the new handler, so the first real
                // handler is added. The null test covers the state after updateLiveTimer has
                // cleared the list.
                if (_liveTimerElapsed == null || (_liveTimerElapsed != null && !_liveTimerElapsed.GetInvocationList().Contains(value)))
                {
                    _liveTimerElapsed += value;
                }

                if (!_transferLiveTimer.Enabled)
                {
                    _transferLiveTimer.Start();
                }

            }
            remove
            {
                if (_transferLiveTimer != null)
                {
                    _liveTimerElapsed -= value;
                }
            }
        }

        /// <summary>
        /// Builds a one-second, auto-resetting timer wired to updateLiveTimer. It is not started
        /// here; only subscribing to LiveTimerElapsed starts it.
        /// </summary>
        public static void InitUpdateTimer()
        {
            if (_transferLiveTimer == null)
            {
                _transferLiveTimer = new Timer(1000);
                _transferLiveTimer.Elapsed += updateLiveTimer;
                _transferLiveTimer.AutoReset = true;
            }
        }



        /// <summary>
        /// Runs every second on a thread-pool thread. When neither the main frame nor the search
        /// view is visible, all subscribers are dropped but the timer keeps running, so views must
        /// subscribe again to receive events.
        /// </summary>
        private static void updateLiveTimer(Object sender, ElapsedEventArgs e)
        {
            if (!(viewMainFrame.isVisible.Val || viewSearch.isVisible.Val))
            {
                _liveTimerElapsed = null;
                return;
            }

            if (_updateCounter < UPDATE_INTERVAL)
            {
                _updateCounter++;

                // Lets subscribers show a countdown: Tick goes 1 to 10 between fetches.
                // Read once, so subscribers cleared on another thread are not invoked as null.
                _liveTimerElapsed?.Invoke(null, new UpdateLiveEventsArgs(eGetLiveResult.noUpdate, _updateCounter));
            }
            else
            {
                // After ten counted ticks this starts a fetch. The counter stays at
                // UPDATE_INTERVAL until UpdateLive resets it after GetLive completes.
                UpdateLive();
            }

        }

        /// <summary>
        /// Stops the timer but keeps the subscribers and the tick counter, so the countdown
        /// continues from where it stopped once a subscription restarts the timer.
        /// </summary>
        public static void PauseUpdateLiveTimer()
        {
            if (_transferLiveTimer != null)
            {
                _transferLiveTimer.Stop();
            }
        }

        /// <summary>
        /// Fetches live data, resets the countdown, then raises the event with Tick 0 and the fetch
        /// result so subscribers can refresh their UI.
        /// </summary>
        public static async Task UpdateLive()
        {
            eGetLiveResult tempRes = await webAPIManager.GetLive();

            _updateCounter = 0;

            // With no subscribers the backup counter is not advanced either, so session backups
            // happen only while some view is listening.
            if (_liveTimerElapsed == null)
            {
                return;
            }

            _liveTimerElapsed?.Invoke(null, new UpdateLiveEventsArgs(tempRes, _updateCounter));

            // With BACKUP_CYSANIX at 2, the first fetch brings the counter to 1, and the second
            // brings it to 2 and calls BackUpCustomerSuccess, which resets it to 0.
            _backupCounter++;
            if (_backupCounter >= BACKUP_CYSANIX)
            {
                try
                {
                    BackUpCustomerSuccess();
                }
                catch { }
            }
        }

        /// <summary>
        /// Resets the counter before trying, so even a failed backup waits another BACKUP_CYSANIX
        /// fetches. It sets LogOutTime to the latest time a view was seen visible, serializes the
        /// session with the listed known types, and stores the JSON under KEY_CYSANIX. Any failure
        /// along the way is swallowed.
        /// </summary>
        public static void BackUpCustomerSuccess()
        {
            _backupCounter = 0;
            try
            {
                Type[] types = new Type[] { typeof(jalleLio.SessionClient), typeof(jalleLio.ScreenSession), typeof(jalleLio.ScreenAction), typeof(jalleLio.SessionClientMetaData) };

                jalleLio.Session session = CustomerSuccess.GetSessionAndroidPRIRALIA();

                session.ClientSession.ClientMetaData.LogOutTime = getLastVisibleTimeStamp();

                string jsonSession = x_commonFENNORIO.clsJson.SerializeToString<jalleLio.Session>(session, types);
                
                try
                {
                    DBManager.setKVPair(KEY_CYSANIX, jsonSession);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Returns the later of the two views' last-visible timestamps, parsed in the yyyy-MM-dd
        /// HH:mm:ss format, or the current UTC time when neither parses. A timestamp that fails to
        /// parse is left as DateTime.MinValue, so when only one parses, that one wins the
        /// comparison.
        /// </summary>
        private static DateTime getLastVisibleTimeStamp()
        {
            DateTime ts = DateTime.UtcNow;

            bool didParse = false;

            if (DateTime.TryParseExact(viewMainFrame.LastVisibleTimeStamp, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out DateTime mainPageTs))
            {
                didParse = true;
            }

            if (DateTime.TryParseExact(viewSearch.LastVisibleTimeStamp, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out DateTime searchTs))
            {
                didParse = true;
            }

            if (didParse)
            {
                if (mainPageTs > searchTs)
                {
                    ts = mainPageTs;
                }
                else
                {
                    ts = searchTs;
                }
            }

            return ts;
        }


        public static eCurrentFragmentInViewPager CurrentPage
        {
            get
            {
                return _currentPage;
            }

            set
            {
                if (value == _currentPage)
                {
                    return;
                }

                _currentPage = value;
            }
        }

        public static eCurrentMainPage CurrentMainPage
        {
            get;set;
        }

        /// <summary>
        /// Resets the session in memory: token, host, organization, fleet, selection (type back to
        /// "u", id "-1", empty name and unit), transfer data, main page, welcome score, alerts,
        /// password expiry, analytics availability and search filters. The selection id and name
        /// are also saved, because their setters write to the database. It then blanks the stored
        /// password, records a logout event and, when an activity is given, moves to the login
        /// screen.
        /// </summary>
        public static async void Logout(Activity currentActivity, bool deletePassword)
        {
            Token = string.Empty;
            State.Host = string.Empty;
            State.Organization = string.Empty;
            State.SelectedFleet = string.Empty;
            SelectedObjectType = "u";
            SelectedObjectId = "-1";
            SelectedItemName = string.Empty;
            SelectedUnitId = string.Empty;

            TransferLive = new transferLive();

            CurrentMainPage = eCurrentMainPage.live;

            CurrentWelcomeScore = eWelcomeScore.unknown;

            AlertsLog = new List<alertsLogEntry>();

            IsPasswordExpired = false;

            frgAnalytics.IsAvailable = false;
            viewSearch.ResetFilters();

            // remove the password
            {
                await Xamarin.Essentials.SecureStorage.SetAsync(SECURE_PASS_KEY, string.Empty);
            }

            // If CustomerSuccess was not created yet, this access creates it from State.Username
            // and LayoutGrid.
            CustomerSuccess.AddLoginEvent(jalleLio.CustomerSuccess.eLoginEvent.LogOut);
            
            if (currentActivity != null)
            {
                TransitionManager.StartTransition(currentActivity, typeof(viewLogin), TransitionManager.eAnimation.left);
            }
        }

        #region Async Methods..

        /// <summary>
        /// Reads the raw string for key from the dictionary cached at startup, not from the
        /// database itself, and deserializes it as JSON. A null result or any exception returns
        /// defaultVal cast to T, so defaultVal must be a T or that cast throws in turn.
        /// </summary>
        public static async Task<T> Load<T>(string key, object defaultVal)
        {
            try
            {
                string info = await clsApplication.getValueForKey(key);

                T result = JsonConvert.DeserializeObject<T>(info);

                if (result == null)
                {
                    return (T)defaultVal;
                }

                return result;
            }
            catch
            {
                return (T)defaultVal;
            }

        }



        /// <summary>
        /// Serializes obj to JSON and returns setKVPair's result. Unlike Save, exceptions from
        /// either step reach the caller.
        /// </summary>
        public static bool SaveSynchronously(object obj, string key)
        {
            string jsonVal = JsonConvert.SerializeObject(obj);

            return DBManager.setKVPair(key, jsonVal);
        }

        /// <summary>
        /// Writes as SaveSynchronously does, but failures are silently ignored instead of returned.
        /// </summary>
        public static void Save(object obj, string key)
        {
            string jsonVal = JsonConvert.SerializeObject(obj);

            try
            {
                DBManager.setKVPair(key, jsonVal);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Created on first access from the user name in State and a screen description built from
        /// LayoutGrid, such as "1080 x 1920", or "Unknown" when either dimension is 0.
        /// </summary>
        public static jalleLio.CustomerSuccess CustomerSuccess
        {
            get
            {
                if (_customerSuccess == null)
                {
                    string scrn_res = "Unknown";
                    if (LayoutGrid.Width != 0 && LayoutGrid.Height != 0)
                    {
                        scrn_res = LayoutGrid.Width.ToString() + " x " + LayoutGrid.Height.ToString();
                    }

                    _customerSuccess = new jalleLio.CustomerSuccess(clsSystem.State.Username, scrn_res);
                }

                return _customerSuccess;
            }

            set
            {
                _customerSuccess = value;
            }
        }


        #region bitmaps..

        /// <summary>
        /// Both builders return a new GradientDrawable filled with fill and outlined with a
        /// one-pixel stroke; only the shape differs.
        /// </summary>
        public static Android.Graphics.Drawables.GradientDrawable getRectangleBackground(Android.Graphics.Color stroke, Android.Graphics.Color fill)
        {
            Android.Graphics.Drawables.GradientDrawable drawable = new Android.Graphics.Drawables.GradientDrawable();
            
            drawable.SetShape(Android.Graphics.Drawables.ShapeType.Rectangle);
            
            drawable.SetColor(fill);
            
            drawable.SetStroke(1, stroke);
            
            return drawable;
        }


        public static Android.Graphics.Drawables.GradientDrawable getOvalBackground(Android.Graphics.Color stroke, Android.Graphics.Color fill)
        {
            Android.Graphics.Drawables.GradientDrawable drawable = new Android.Graphics.Drawables.GradientDrawable();
            
            drawable.SetShape(Android.Graphics.Drawables.ShapeType.Oval);
            
            drawable.SetColor(fill);
            
            drawable.SetStroke(1, stroke);
            
            return drawable;
        }

        #endregion


        /// <summary>
        /// Maps the active network to wifi or mobile. A null context, a missing service, no active
        /// network or any other transport type gives none.
        /// </summary>
        public static eConnectivityType GetConnectivityStatic(Context context)
        {
            eConnectivityType status = eConnectivityType.none;

            if (context == null)
            {
                return status;

            }

            Android.Net.ConnectivityManager cm = (Android.Net.ConnectivityManager)context.GetSystemService(Context.ConnectivityService);

            if (cm != null)
            {
                Android.Net.NetworkInfo info = cm.ActiveNetworkInfo;

                if (info != null)
                {
                    switch (info.Type)
                    {
                        case Android.Net.ConnectivityType.Wifi:
                            {
                                status = eConnectivityType.wifi;
                            }
                            break;

                        case Android.Net.ConnectivityType.Mobile:
                            {
                                status = eConnectivityType.mobile;
                            }
                            break;
                    }
                }

            }

            return status;

        }

        /// <summary>
        /// Opens the system wireless settings screen on top of the given activity.
        /// </summary>
        public static void goToConnectionSettings(Activity context)
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionWirelessSettings);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Polls every 50 ms until a button is pressed. Neutral returns false, negative returns
        /// true. An empty doneCaption shows only the cancel button. A dialog cancelled without a
        /// button (back) returns false.
        /// </summary>
        public static async Task<bool> showDialogWithMessageAsync(Activity context, string msg, string cancelCaption, string doneCaption)
        {
            // result and should_wait are captured by the button and cancel handlers, which run on
            // the UI thread; the loop below polls should_wait.
            Android.App.AlertDialog.Builder userInputDialog = new Android.App.AlertDialog.Builder(context, Resource.Style.dialogTheme);

            bool result = false;
            bool should_wait = true;

            userInputDialog.SetMessage(msg);

            userInputDialog.SetNeutralButton(cancelCaption, (s, ev) =>
            {
                result = false;
                userInputDialog.Dispose();

                should_wait = false;

            });

            // The test compares against String.Empty, so a null doneCaption still adds the
            // negative button.
            if (doneCaption != String.Empty)
            {
                userInputDialog.SetNegativeButton(doneCaption, (s, ev) =>
                {
                    result = true;
                    userInputDialog.Dispose();

                    should_wait = false;

                });
            }

            // Show must run on the UI thread. The cancel handler is attached to the shown dialog,
            // so cancelling it also ends the wait.
            context.RunOnUiThread(() =>
            {
                userInputDialog.Show().CancelEvent += (s, ev) =>
                {
                    result = false;
                    should_wait = false;
                };
            });


            // Each pass awaits wait_result(0.05), which is 50 ms, so the caller's thread is not
            // blocked while waiting.
            while (should_wait)
            {
                await wait_result(0.05);
            }

            return result;
        }

        /// <summary>
        /// Shows msg with no buttons and dismisses it after about half a second. The for loop body
        /// runs exactly once.
        /// </summary>
        public static async void showBriefMessage(Activity context, string msg)
        {
            Android.App.AlertDialog.Builder userInputDialog = new Android.App.AlertDialog.Builder(context, Resource.Style.dialogTheme);
            Android.App.AlertDialog shownDialog = null;

            bool show_dialog = true;

            userInputDialog.SetMessage(msg);

            context.RunOnUiThread(() =>
            {
                shownDialog = userInputDialog.Show();
            });

            for (; show_dialog; show_dialog = false)
            {
                await wait_result(0.5);

                context.RunOnUiThread(() =>
                {
                    // Dismissal is posted after Show, and the null-conditional covers the case
                    // where the dialog was not shown.
                    shownDialog?.Dismiss();
                    userInputDialog.Dispose();
                });
            }
        }
        /// <summary>
        /// Builds a log label from the local time, for example "Load: 14:03:22.517, ".
        /// </summary>
        public static string GetDate(string actionDescription)
        {

            return actionDescription + ": " + System.DateTime.Now.ToString("HH:mm:ss.fff") + ", ";
        }

        /// <summary>
        /// Turns a numeric string into a 0-100 percentage of constMaxLevel. For example, "75" with
        /// MAX_SPEED_LEVEL 150 gives 75 / 150 × 100 = 50, and "200" with MAX_FUEL_LEVEL gives 200,
        /// which is capped at 100. The inputs "-", " - ", null and empty give 0, and so does text
        /// that is not a number.
        /// </summary>
        public static int GetGaugeLevel(string strLevel, double constMaxLevel)
        {

            if (strLevel == "-" || string.IsNullOrEmpty(strLevel) || strLevel == " - ")
            {
                return 0;
            }

            try
            {
                // Parsing uses the invariant culture, so the decimal separator is always a dot.
                // Convert.ToInt32 rounds to the nearest integer, taking the even one on a half.
                int level = Convert.ToInt32((Convert.ToDouble(strLevel, System.Globalization.CultureInfo.InvariantCulture) / constMaxLevel) * MAX_FUEL_LEVEL);

                if (level > 100)
                {
                    return 100;
                }
                else if (level < 0)
                {
                    return 0;
                }

                return level;
            }
            catch (FormatException)
            {

            }

            return 0;
        }

        /// <summary>
        /// Converts timeout_Seconds to milliseconds and waits in 50 ms steps until the total is
        /// used up; for example, 0.5 gives ten steps. The return value is always false, because the
        /// loop only ends once the remainder is 0 or below.
        /// </summary>
        private static async Task<bool> wait_result(double timeout_Seconds)
        {
            timeout_Seconds *= 1000;

            while (timeout_Seconds > 0)
            {
                await Task.Delay(50);
                timeout_Seconds -= 50;
            }

            return timeout_Seconds > 0;
        }
    }
}
