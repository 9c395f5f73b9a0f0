/*
 * Collects usage data for one app session and turns it into JSON reports. Callers record login and
 * logout times, screen enter and leave pairs, and button clicks. Open screen spans sit in a
 * dictionary keyed by name until their leave moves them into a list of closed spans, and clicks
 * are counted per screen and per button. GetSession groups those spans by screen name into a
 * Session, summing durations and attaching click counts. The static ConvertToSession… methods then
 * map a fixed set of screen names from such a Session onto an app-specific report, where session
 * time not spent on those screens counts as idle time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace jalleLio
{
	/// <summary>
	/// One instance tracks one user's session through the instance fields below. The three count
	/// fields are static, so every instance shares them.
	/// </summary>
	public class CustomerSuccess
	{
		/// <summary>
		/// Only AddAppEvent reads this. Load and coming from foreground open the app-wide span
		/// under APP_SCREEN_TIME, and going to background or being terminated closes it.
		/// </summary>
		public enum eAppEvent
		{
			_appLoad,
			_appComeFromForeground,
			_appGoToBackground,
			_appBeingTerminated
		}

		/// <summary>
		/// Passed to AddScreenEvent together with a screen name. A visit counts only when an enter
		/// and a later leave use exactly the same name.
		/// </summary>
		public enum eScreenEvent
		{
			_screenEnter,
			_screenLeave
		}

		/// <summary>
		/// Selects which of the two UTC timestamps AddLoginEvent overwrites. Calling the same value
		/// again replaces the earlier time.
		/// </summary>
		public enum eLoginEvent
		{
			LogIn,
			LogOut
		}

		private const string APP_START = "appStart";
		private const string APP_GOTO_BACKGROUND = "appGoToBackground";
		private const string APP_RESUME = "appResume";
		private const string APP_FINISH = "appFinish";

		/// <summary>
		/// Key of the app-wide span, which is stored among the screen spans. GetSession reports it
		/// as a screen but leaves it out of the summed screen time.
		/// </summary>
		public const string APP_SCREEN_TIME = "AppScreenTime";
		public const string APP_IDLE_SCREEN = "AppScreenTime";
		public static readonly string GENERAL = "GENERAL";
		/// <summary>
		/// Static counters shared by every instance. The reports take their structure counts from
		/// the session's ServerMetaData, not from these fields.
		/// </summary>
		public static int FleetsCount = 0;
		public static int GroupsCount = 0;
		public static int UnitsCount = 0;

		public bool FormBeingDisposed
		{
			get;
			set;
		}
		public bool IsMainScreenVisible
		{
			get;
			set;
		}
		public string Culture
		{
			get;
			set;
		}
		/// <summary>
		/// Prefixes every text log line. The constructors that take a user name leave it empty, so
		/// their lines start with an empty quoted name.
		/// </summary>
		private string _appName = string.Empty;
		private string _appVersion = string.Empty;
		private string _platform = string.Empty;
		/// <summary>
		/// Text lines added by screen leaves and clicks. GetCustomerSuccessReport joins them in
		/// insertion order.
		/// </summary>
		private List<string> _log = new List<string>();
		/// <summary>
		/// Closed spans in the order they were closed. A screen name repeats once for each finished
		/// visit.
		/// </summary>
		private List<DurationEvent> _durationEvents = new List<DurationEvent>();
		/// <summary>
		/// Open spans keyed by name, at most one per name. It is created lazily by the first screen
		/// or app event and stays null until then.
		/// </summary>
		private Dictionary<string, DurationEvent> _durationEventsDict;
		/// <summary>
		/// Screen name to button name to click count, filled by AddBtnClick.
		/// </summary>
		private Dictionary<string, Dictionary<string, int>> _screenActions = new Dictionary<string, Dictionary<string, int>>();
		/// <summary>
		/// Both stay at DateTime's default until AddLoginEvent sets them.
		/// </summary>
		private DateTime _logInTime;
		private DateTime _logOutTime;

		/// <summary>
		/// Converts the current time to UTC and formats it like getDateTimeByFormat. For example, 9
		/// h 5 min 3 s prints as 09:05:03 after the zero-padded date.
		/// </summary>
		public static string getStringTimeStamp()
		{
			DateTime time = DateTime.Now.ToUniversalTime();
			return time.Year.ToString("0000") + "-" + time.Month.ToString("00") + "-" + time.Day.ToString("00") + " "
				+ time.TimeOfDay.Hours.ToString("00") + ":" + time.TimeOfDay.Minutes.ToString("00") + ":" + time.TimeOfDay.Seconds.ToString("00");
		}

		/// <summary>
		/// Used for the login and logout times. Screen spans use local time instead; each duration
		/// is a difference taken on one clock.
		/// </summary>
		public static DateTime getTimeStamp()
		{
			return DateTime.UtcNow;
		}

		/// <summary>
		/// Formats the value as given, without converting its kind: four-digit year, two-digit
		/// month and day, then 24-hour time. Fractions of a second are dropped.
		/// </summary>
		public static string getDateTimeByFormat(DateTime dateTime)
		{
			return dateTime.Year.ToString("0000") + "-" + dateTime.Month.ToString("00") + "-" + dateTime.Day.ToString("00") + " "
				+ dateTime.TimeOfDay.Hours.ToString("00") + ":" + dateTime.TimeOfDay.Minutes.ToString("00") + ":" + dateTime.TimeOfDay.Seconds.ToString("00");
		}

		/// <summary>
		/// Builds the PRIRALIA usage report from a finished Session and returns it as UTF-8 JSON.
		/// Screen times are in minutes with one decimal.
		/// </summary>
		public static string ConvertToSessionPriraliaJSON(Session session, string platform, string appVersion)
		{
			// The report object is filled field by field from the session's client metadata and
			// server metadata. Only the five screen names in the switch below reach the views.
			sessionPRIRALIA mySession = new sessionPRIRALIA();
			mySession.App = "PRIRALIA";
			mySession.ScreenResolution = session.ClientSession.ClientMetaData.ScreenResolution;
			mySession.Platform = platform;
			float appVersionAsFloat;
			// If parsing fails, Version stays 0. The version is read with a dot, whatever the
			// device's culture.
			float.TryParse(appVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out appVersionAsFloat);
			// For example, "1.25" gives 1.25, while "1.2.3" does not parse and gives 0.
			mySession.Version = appVersionAsFloat;
			mySession.UserInfo.UserType = session.ServerMetaData.UserType;
			mySession.UserInfo.Organization = session.ServerMetaData.OrganizationName;
			mySession.UserInfo.UUID = session.ClientSession.ClientMetaData.UserUUID;
			mySession.LogInTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogInTime);
			mySession.LogOutTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogOutTime);
			// If no LogOut was recorded, LogOutTime is DateTime's default and this difference
			// comes out negative.
			TimeSpan timeSpanTotalSession = session.ClientSession.ClientMetaData.LogOutTime - session.ClientSession.ClientMetaData.LogInTime;
			// For example, 12 min 20 s is 12.333 minutes and is stored as 12.3.
			mySession.SessionDuration = (float)Math.Round(timeSpanTotalSession.TotalMinutes, 1);
			// Idle time starts as the whole session. Each matched screen then subtracts its
			// unrounded duration.
			TimeSpan idleTime = timeSpanTotalSession;
			mySession.Struct.FleetsCount = session.ServerMetaData.FleetsCount;
			mySession.Struct.GroupsCount = session.ServerMetaData.GroupsCount;
			mySession.Struct.UnitsCount = session.ServerMetaData.UnitsCount;

			// Names are matched exactly and case-sensitively. Names not listed, such as the
			// AppScreenTime span, change nothing and stay inside idle time.
			foreach (ScreenSession screen in session.ClientSession.Screens)
			{
				switch (screen.ScreenName)
				{
					case "Analytics":
						mySession.Views.Analytics.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Analytics.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Live":
						mySession.Views.Live.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Live.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Immobilizer":
						mySession.Views.Immobilizer.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Immobilizer.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Events":
						mySession.Views.Events.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Events.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Search":
						mySession.Views.Search.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Search.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
				}
			}
			// For example, a 30 min session with Analytics at 10 min and Live at 12 min 30 s
			// leaves 7 min 30 s, written as 7.5.
			mySession.Views.IdleTime = (float)Math.Round(idleTime.TotalMinutes, 1);

			// The serializer writes UTF-8 by default, so decoding the stream's bytes as UTF-8
			// returns the JSON text.
			DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(sessionPRIRALIA));
			MemoryStream msObj = new MemoryStream();
			js.WriteObject(msObj, mySession);
			return Encoding.UTF8.GetString(msObj.ToArray());
		}

		/// <summary>
		/// Same layout as the PRIRALIA report, but with the screen names this variant uses.
		/// </summary>
		public static string ConvertToSessionGENETOJSON(Session session, string platform, string appVersion)
		{
			// Fills the FENNORIO report in the same order as the PRIRALIA one.
			sessionFENNORIO mySession = new sessionFENNORIO();
			mySession.App = "FENNORIO";
			mySession.ScreenResolution = session.ClientSession.ClientMetaData.ScreenResolution;
			mySession.Platform = platform;
			float appVersionAsFloat;
			// As above, a version that does not parse with a dot leaves 0.
			float.TryParse(appVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out appVersionAsFloat);
			mySession.Version = appVersionAsFloat;
			mySession.UserInfo.UserType = session.ServerMetaData.UserType;
			mySession.UserInfo.Organization = session.ServerMetaData.OrganizationName;
			mySession.UserInfo.UUID = session.ClientSession.ClientMetaData.UserUUID;
			mySession.LogInTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogInTime);
			mySession.LogOutTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogOutTime);
			TimeSpan timeSpanTotalSession = session.ClientSession.ClientMetaData.LogOutTime - session.ClientSession.ClientMetaData.LogInTime;
			mySession.SessionDuration = (float)Math.Round(timeSpanTotalSession.TotalMinutes, 1);
			TimeSpan idleTime = timeSpanTotalSession;
			mySession.Struct.FleetsCount = session.ServerMetaData.FleetsCount;
			mySession.Struct.GroupsCount = session.ServerMetaData.GroupsCount;
			mySession.Struct.UnitsCount = session.ServerMetaData.UnitsCount;

			foreach (ScreenSession screen in session.ClientSession.Screens)
			{
				// These names are lower case except "Search", which must be capitalized to match.
				switch (screen.ScreenName)
				{
					case "analytics":
						mySession.Views.Analytics.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Analytics.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "live":
						mySession.Views.Live.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Live.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					// This screen exists only in this report's views.
					case "generatorActions":
						mySession.Views.GeneratorActions.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.GeneratorActions.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					// The "alerts" screen fills the Events view.
					case "alerts":
						mySession.Views.Events.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Events.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Search":
						mySession.Views.Search.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Search.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
				}
			}
			mySession.Views.IdleTime = (float)Math.Round(idleTime.TotalMinutes, 1);

			DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(sessionFENNORIO));
			MemoryStream msObj = new MemoryStream();
			js.WriteObject(msObj, mySession);
			return Encoding.UTF8.GetString(msObj.ToArray());
		}

		/// <summary>
		/// Same layout as the PRIRALIA report, but with the screen names this variant uses.
		/// </summary>
		public static string ConvertToSessionSPARKOJSON(Session session, string platform, string appVersion)
		{
			// Fills the SPARKO report in the same order as the PRIRALIA one.
			sessionSPARKO mySession = new sessionSPARKO();
			mySession.App = "SPARKO";
			mySession.ScreenResolution = session.ClientSession.ClientMetaData.ScreenResolution;
			mySession.Platform = platform;
			float appVersionAsFloat;
			float.TryParse(appVersion, NumberStyles.Float, CultureInfo.InvariantCulture, out appVersionAsFloat);
			mySession.Version = appVersionAsFloat;
			mySession.UserInfo.UserType = session.ServerMetaData.UserType;
			mySession.UserInfo.Organization = session.ServerMetaData.OrganizationName;
			mySession.UserInfo.UUID = session.ClientSession.ClientMetaData.UserUUID;
			mySession.LogInTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogInTime);
			mySession.LogOutTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogOutTime);
			TimeSpan timeSpanTotalSession = session.ClientSession.ClientMetaData.LogOutTime - session.ClientSession.ClientMetaData.LogInTime;
			mySession.SessionDuration = (float)Math.Round(timeSpanTotalSession.TotalMinutes, 1);
			TimeSpan idleTime = timeSpanTotalSession;
			mySession.Struct.FleetsCount = session.ServerMetaData.FleetsCount;
			mySession.Struct.GroupsCount = session.ServerMetaData.GroupsCount;
			mySession.Struct.UnitsCount = session.ServerMetaData.UnitsCount;

			foreach (ScreenSession screen in session.ClientSession.Screens)
			{
				switch (screen.ScreenName)
				{
					case "analytics":
						mySession.Views.Analytics.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Analytics.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "live":
						mySession.Views.Live.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Live.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					// This screen exists only in this report's views.
					case "info":
						mySession.Views.Info.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Info.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					// As in the FENNORIO report, "alerts" fills the Events view.
					case "alerts":
						mySession.Views.Events.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Events.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Search":
						mySession.Views.Search.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Search.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
				}
			}
			mySession.Views.IdleTime = (float)Math.Round(idleTime.TotalMinutes, 1);

			DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(sessionSPARKO));
			MemoryStream msObj = new MemoryStream();
			js.WriteObject(msObj, mySession);
			return Encoding.UTF8.GetString(msObj.ToArray());
		}


		/// <summary>
		/// Same as the PRIRALIA report, but the version is kept as the raw string, and two Events
		/// panel click counts are read from GeneralClickEvents.
		/// </summary>
		public static string ConvertToSessionZonJSON(Session session, string appVersion)
		{
			// The version is copied as text without parsing, and no platform is set on this
			// report.
			sessionZON mySession = new sessionZON();
			mySession.App = "ZonProX";
			mySession.ScreenResolution = session.ClientSession.ClientMetaData.ScreenResolution;
			mySession.ZonVersion = appVersion;
			mySession.UserInfo.UserType = session.ServerMetaData.UserType;
			mySession.UserInfo.Organization = session.ServerMetaData.OrganizationName;
			mySession.UserInfo.UUID = session.ClientSession.ClientMetaData.UserUUID;
			mySession.LogInTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogInTime);
			mySession.LogOutTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogOutTime);
			TimeSpan timeSpanTotalSession = session.ClientSession.ClientMetaData.LogOutTime - session.ClientSession.ClientMetaData.LogInTime;
			TimeSpan idleTime = timeSpanTotalSession;
			mySession.SessionDuration = (float)Math.Round(timeSpanTotalSession.TotalMinutes, 1);
			mySession.Struct.FleetsCount = session.ServerMetaData.FleetsCount;
			mySession.Struct.GroupsCount = session.ServerMetaData.GroupsCount;
			mySession.Struct.UnitsCount = session.ServerMetaData.UnitsCount;
			foreach (ScreenSession screen in session.ClientSession.Screens)
			{
				switch (screen.ScreenName)
				{
					case "Map":
						mySession.Views.Map.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Map.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					// "ActivityLog" below fills the Activity view, not a view named after the
					// screen.
					case "Overview":
						mySession.Views.Overview.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Overview.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Live":
						mySession.Views.Live.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Live.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Reports":
						mySession.Views.Reports.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Reports.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "ActivityLog":
						mySession.Views.Activity.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Activity.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
				}
			}
			mySession.Views.IdleTime = (float)Math.Round(idleTime.TotalMinutes, 1);
			// GeneralClickEvents holds one click dictionary per screen that had no timed span.
			// Those dictionaries keep no screen name, so every one is searched. If two contain the
			// same button name, the later one's count wins.
			foreach (Dictionary<string, int> screenActionNCount in session.ClientSession.GeneralClickEvents)
			{
				int eventsClicks;
				if (screenActionNCount.TryGetValue("Events screen clicked", out eventsClicks))
				{
					mySession.Panels.Events.ClickCount.Main = eventsClicks;
				}
				int eventsPin;
				if (screenActionNCount.TryGetValue("Events screen pin", out eventsPin))
				{
					mySession.Panels.Events.ClickCount.Pin = eventsPin;
				}
			}
			DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(sessionZON));
			MemoryStream msObj = new MemoryStream();
			js.WriteObject(msObj, mySession);
			return Encoding.UTF8.GetString(msObj.ToArray());
		}

		public static string ConvertToSessionZonV1JSON(Session session, string appVersion)
		{
			// Same steps as the ZonProX report, with a different screen set and no panel click
			// counts.
			sessionZONv1 mySession = new sessionZONv1();
			mySession.App = "ZonProXv1";
			mySession.ScreenResolution = session.ClientSession.ClientMetaData.ScreenResolution;
			mySession.ZonVersion = appVersion;
			mySession.UserInfo.UserType = session.ServerMetaData.UserType;
			mySession.UserInfo.Organization = session.ServerMetaData.OrganizationName;
			mySession.UserInfo.UUID = session.ClientSession.ClientMetaData.UserUUID;
			mySession.LogInTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogInTime);
			mySession.LogOutTime = CustomerSuccess.getDateTimeByFormat(session.ClientSession.ClientMetaData.LogOutTime);
			TimeSpan timeSpanTotalSession = session.ClientSession.ClientMetaData.LogOutTime - session.ClientSession.ClientMetaData.LogInTime;
			TimeSpan idleTime = timeSpanTotalSession;
			mySession.SessionDuration = (float)Math.Round(timeSpanTotalSession.TotalMinutes, 1);
			mySession.Struct.FleetsCount = session.ServerMetaData.FleetsCount;
			mySession.Struct.GroupsCount = session.ServerMetaData.GroupsCount;
			mySession.Struct.UnitsCount = session.ServerMetaData.UnitsCount;
			foreach (ScreenSession screen in session.ClientSession.Screens)
			{
				switch (screen.ScreenName)
				{
					case "Map":
						mySession.Views.Map.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Map.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Overview":
						mySession.Views.Overview.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Overview.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					// The "Dashboard" screen fills the Panel view.
					case "Dashboard":
						mySession.Views.Panel.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Panel.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Reports":
						mySession.Views.Reports.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Reports.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "Details":
						mySession.Views.Details.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.Details.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;
					case "System":
						mySession.Views.System.Duration = (float)Math.Round(screen.Duration.TotalMinutes, 1);
						mySession.Views.System.AppearCount = screen.AppearCount;
						idleTime = idleTime - screen.Duration;
						break;

				}
			}
			mySession.Views.IdleTime = (float)Math.Round(idleTime.TotalMinutes, 1);
			DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(sessionZONv1));
			MemoryStream msObj = new MemoryStream();
			js.WriteObject(msObj, mySession);
			return Encoding.UTF8.GetString(msObj.ToArray());
		}

		/// <summary>
		/// Passed unchanged into every Session the GetSession methods build. The reports read user
		/// type, organization and structure counts from whatever a caller has stored here.
		/// </summary>
		public SessionServerMetaData ServerMetaData { get; set; } = new SessionServerMetaData();

		/// <summary>
		/// Written into ClientMetaData.UserUUID. It stays empty unless the user-name constructor
		/// runs.
		/// </summary>
		public string _hashedUserNameUUID = string.Empty;
		public string _screenResolution = "Unknown";

		/// <summary>
		/// Leaves every field at its default: empty app name, empty user id and resolution
		/// "Unknown".
		/// </summary>
		public CustomerSuccess()
		{

		}
		/// <summary>
		/// Stores the value returned by clsSystem.GenerateHashedUserName for the given name, not
		/// the name itself.
		/// </summary>
		public CustomerSuccess(string unhashedUserName, string screenResolution = "Unknown")
		{
			_hashedUserNameUUID = clsSystem.GenerateHashedUserName(unhashedUserName);
			_screenResolution = screenResolution;
		}
		/// <summary>
		/// Initialize a new CustomerSuccess.
		/// </summary>
		public CustomerSuccess(string appName, string appVersion, string platform)
		{
			_appName = appName;
			_appVersion = appVersion;
			_platform = platform;
		}

		/// <summary>
		/// Each call overwrites the stored time with the current UTC time, so only the latest login
		/// and logout are kept.
		/// </summary>
		public void AddLoginEvent(eLoginEvent eEvent)
		{
			switch (eEvent)
			{
				case eLoginEvent.LogIn:
					_logInTime = getTimeStamp();
					break;
				case eLoginEvent.LogOut:
					_logOutTime = getTimeStamp();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// An enter opens a span stamped with the current local time. A leave closes it and moves
		/// it to the closed list.
		/// </summary>
		public void AddScreenEvent(eScreenEvent eEvent, string screenName)
		{
			if (_durationEventsDict == null)
			{
				_durationEventsDict = new Dictionary<string, DurationEvent>();
			}
			switch (eEvent)
			{
				case eScreenEvent._screenEnter:
					// A second enter without a leave replaces the open span. The earlier one is
					// dropped and never counted.
					_durationEventsDict[screenName] = new DurationEvent(screenName);
					break;

				case eScreenEvent._screenLeave:
					// A leave for a name with no open span does nothing.
					if (_durationEventsDict.ContainsKey(screenName))
					{
						if (_durationEventsDict[screenName] != null)
						{
							_durationEventsDict[screenName].SetEndTime(DateTime.Now);
							string endScreenLog = _durationEventsDict[screenName].ToString();
							// The text is empty when the end is not after the start. In that case
							// no log line is added, but the span is still kept below.
							if (endScreenLog != "")
							{
								_log.Add("\"" + _appName + "\": { " + endScreenLog + " }");
							}

						}
						// Moving the span from the open dictionary to the closed list is what lets
						// GetSession count it as complete.
						_durationEvents.Add(_durationEventsDict[screenName]);
						_durationEventsDict.Remove(screenName);
					}
					break;
				default:
					break;
			}

		}

		private void SetPreviousLog(string previouslyUnsentLog)
		{
		}
		/// <summary>
		/// Same open and close steps as AddScreenEvent, applied to the app-wide APP_SCREEN_TIME
		/// span.
		/// </summary>
		private void AddAppEvent(eAppEvent eEvent)
		{
			if (_durationEventsDict == null)
			{
				_durationEventsDict = new Dictionary<string, DurationEvent>();
			}
			switch (eEvent)
			{
				case eAppEvent._appLoad:
				case eAppEvent._appComeFromForeground:
					_durationEventsDict[APP_SCREEN_TIME] = new DurationEvent(APP_SCREEN_TIME);
					break;
				case eAppEvent._appGoToBackground:
				case eAppEvent._appBeingTerminated:
					if (_durationEventsDict.ContainsKey(APP_SCREEN_TIME))
					{
						if (_durationEventsDict[APP_SCREEN_TIME] != null)
						{
							_durationEventsDict[APP_SCREEN_TIME].SetEndTime(DateTime.Now);
							string endScreenLog = _durationEventsDict[APP_SCREEN_TIME].ToString();
							if (endScreenLog != "")
							{
								_log.Add("\"" + _appName + "\": { " + endScreenLog + " }");
							}

						}
						_durationEvents.Add(_durationEventsDict[APP_SCREEN_TIME]);
						_durationEventsDict.Remove(APP_SCREEN_TIME);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Appends a line holding the app name, the key and value joined by a dash, and the current
		/// local time.
		/// </summary>
		private void AddGeneralEvent(string eKey, string eValue)
		{
			_log.Add("\"" + _appName + "\": { " + eKey + "-" + eValue + "\": \"" + DateTime.Now.ToString() + "\" }");
		}

		/// <summary>
		/// Same line shape as AddGeneralEvent, with the screen name, key and message joined by
		/// dashes.
		/// </summary>
		private void AddException(string eKey, string eExceptionMessage, string screenName = "")
		{
			_log.Add("\"" + _appName + "\": { " + screenName + "-" + eKey + "-" + eExceptionMessage + "\": \"" + DateTime.Now.ToString() + "\" }");
		}

		/// <summary>
		/// Log btn click event to cysanix
		/// </summary>
		/// <param name="screenName">The screen where the event happened.</param>
		/// <param name="btnName">Btn that was clicked.</param>
		public void AddBtnClick(string screenName, string btnName)
		{
			// The text log line is written before the count changes, once for every click.
			_log.Add("\"" + _appName + "\": { " + screenName + "-" + btnName + "-Click" + "\": \"" + DateTime.Now.ToString() + "\" }");
			Dictionary<string, int> screenActionNCount = null;
			if (_screenActions.TryGetValue(screenName, out screenActionNCount))
			{
				// A button's first click counts 1; a known button's count goes up by one.
				int counter = 1;
				if (screenActionNCount.ContainsKey(btnName))
				{
					counter = _screenActions[screenName][btnName] + 1;
				}
				_screenActions[screenName][btnName] = counter;
			}
			else
			{
				// First click on a screen that has no entry yet. It creates that screen's button
				// map with this button at 1.
				_screenActions[screenName] = new Dictionary<string, int>();
				_screenActions[screenName][btnName] = 1;
			}
		}

		/// <summary>
		/// Joins the log lines with " ," inside one object named after the app. For example, lines
		/// A and B give { "X-CustomerSucces": { A ,B }}. With no lines it returns an empty string.
		/// </summary>
		private string GetCustomerSuccessReport()
		{
			if (_log != null && _log.Count > 0)
			{
				string log = "{ \"" + _appName + "-CustomerSucces\": { ";
				for (int i = 0; i < _log.Count - 1; i++)
				{
					log += _log[i] + " ,";
				}
				log += _log[_log.Count - 1] + " }}";
				return log;
			}
			return string.Empty;
		}

		/// <summary>
		/// Create a session in a session's structure
		/// </summary>
		public Session GetSession(bool shouldFinalize)
		{
			SessionClient sessionClient = null;

			sessionClient = new SessionClient();
			sessionClient.ClientMetaData = new SessionClientMetaData();
			sessionClient.ClientMetaData.LogInTime = _logInTime;
			sessionClient.ClientMetaData.LogOutTime = _logOutTime;
			sessionClient.ClientMetaData.UserUUID = _hashedUserNameUUID;
			sessionClient.ClientMetaData.ScreenResolution = _screenResolution;
			TimeSpan totalDurationScreens = new TimeSpan();
			sessionClient.Screens = new List<ScreenSession>();
			// A copy, so adding open spans below never changes the closed list itself.
			List<DurationEvent> durationEvents = new List<DurationEvent>(_durationEvents);
			try
			{
				// Screens that are still open are folded into a copy of the list before grouping,
				// so an unfinished visit still counts once Finalize gives it an end time. The catch
				// swallows the null-reference thrown when no screen or app event has ever created
				// the dictionary, so an empty tracker still yields a session. The copy keeps a
				// later call or the screen's own leave from counting them again.
				foreach (DurationEvent de in _durationEventsDict.Values)
				{
					durationEvents.Add(de);
				}
			}
			catch { }

			// One group per span name. For example, Live closed twice at 2 min and 3 min, plus
			// still open, gives 5 min and AppearCount 2 without finalizing, or 3 visits with the
			// open time added when finalizing.
			var queryScreens = durationEvents.GroupBy(dEvent => dEvent.Key);
			foreach (var screensGroup in queryScreens)
			{
				ScreenSession screenSession = new ScreenSession();
				screenSession.ScreenName = screensGroup.Key;
				TimeSpan totalScreenDuration = new TimeSpan();
				Dictionary<string, int> screenActionNCount = null;
				foreach (var screenEventValue in screensGroup)
				{
					// Finalize sets the end time on the span object itself, which is still the one
					// held in the open dictionary. A later leave replaces that end time with
					// SetEndTime.
					if (shouldFinalize)
					{
						screenEventValue.Finalize();
					}
					// Incomplete spans add nothing. A screen with only an open visit is still
					// listed, with zero duration and AppearCount 0.
					if (screenEventValue.IsComplete())
					{
						totalScreenDuration = totalScreenDuration + screenEventValue.GetTimeSpan();
						screenSession.AppearCount++;
					}
				}
				screenSession.Duration = totalScreenDuration;
				sessionClient.Screens.Add(screenSession);

				// TotalDuration therefore sums only real screens. The app-wide span is still
				// listed among Screens.
				if (screenSession.ScreenName != APP_SCREEN_TIME && screenSession.ScreenName != APP_IDLE_SCREEN) // doesn't count app screen time as duration screen.
				{
					totalDurationScreens += totalScreenDuration;
				}

				// Each button clicked on this screen becomes one ScreenAction holding its name and
				// count.
				if (_screenActions.TryGetValue(screenSession.ScreenName, out screenActionNCount))
				{
					screenSession.Actions = new List<ScreenAction>();

					foreach (KeyValuePair<string, int> screenActionKey in screenActionNCount)
					{
						screenSession.Actions.Add(new ScreenAction(screenActionKey.Key, screenActionKey.Value));
					}
				}
			}

			// Names of every screen that got a timed entry above.
			var durationScreensActionsList = sessionClient.Screens.ToList().Select(k => k.ScreenName).ToList();

			// Click maps for screens never timed go to GeneralClickEvents without their screen
			// name. These are the maps the ZonProX report searches for its Events counts.
			foreach (string screenName in _screenActions.Keys.ToList())
			{
				if (!durationScreensActionsList.Contains(screenName))
				{
					sessionClient.GeneralClickEvents.Add(_screenActions[screenName]);
				}
			}
			// Sum of all grouped screens except the app-wide span, including only completed
			// visits.
			sessionClient.ClientMetaData.TotalDuration = totalDurationScreens;
			return new Session(sessionClient, ServerMetaData);
		}

		/// <summary>
		/// Like GetSession(false), but built only from closed spans. Open screens do not appear,
		/// and clicks on untimed screens are not added to GeneralClickEvents.
		/// </summary>
		public Session GetSessionAndroidPRIRALIA()
		{
			SessionClient sessionClient = null;

			sessionClient = new SessionClient();
			sessionClient.ClientMetaData = new SessionClientMetaData();
			sessionClient.ClientMetaData.LogInTime = _logInTime;
			sessionClient.ClientMetaData.LogOutTime = _logOutTime;
			sessionClient.ClientMetaData.UserUUID = _hashedUserNameUUID;
			sessionClient.ClientMetaData.ScreenResolution = _screenResolution;
			TimeSpan totalDurationScreens = new TimeSpan();
			sessionClient.Screens = new List<ScreenSession>();
			// Only closed spans are grouped here, so every one already has an end time.
			var queryScreens = _durationEvents.GroupBy(dEvent => dEvent.Key);
			foreach (var screensGroup in queryScreens)
			{
				ScreenSession screenSession = new ScreenSession();
				screenSession.ScreenName = screensGroup.Key;
				TimeSpan totalScreenDuration = new TimeSpan();
				Dictionary<string, int> screenActionNCount = null;
				foreach (var screenEventValue in screensGroup)
				{
					if (screenEventValue.IsComplete())
					{
						totalScreenDuration = totalScreenDuration + screenEventValue.GetTimeSpan();
						screenSession.AppearCount++;
					}
				}
				screenSession.Duration = totalScreenDuration;
				sessionClient.Screens.Add(screenSession);
				if (screenSession.ScreenName != APP_SCREEN_TIME && screenSession.ScreenName != APP_IDLE_SCREEN) // doesn't count app screen time as duration screen.
				{
					totalDurationScreens += totalScreenDuration;
				}

				if (_screenActions.TryGetValue(screenSession.ScreenName, out screenActionNCount))
				{
					screenSession.Actions = new List<ScreenAction>();

					foreach (KeyValuePair<string, int> screenActionKey in screenActionNCount)
					{
						screenSession.Actions.Add(new ScreenAction(screenActionKey.Key, screenActionKey.Value));
					}
				}
			}
			sessionClient.ClientMetaData.TotalDuration = totalDurationScreens;
			return new Session(sessionClient, ServerMetaData);
		}

		/// <summary>
		/// Always finalizes open screens, so their end time becomes the moment of this call.
		/// </summary>
		public string GetSessionJson()
		{
			// Open spans are stamped with the current time by GetSession(true), which changes the
			// objects still held as open.
			Session session = GetSession(true);
			// These are passed as known types so the serializer accepts them inside the Session
			// graph.
			Type[] types = { typeof(SessionClient), typeof(ScreenSession), typeof(ScreenAction), typeof(SessionClientMetaData) };
			DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(Session), types);
			MemoryStream msObj = new MemoryStream();
			js.WriteObject(msObj, session);
			return Encoding.UTF8.GetString(msObj.ToArray());
		}


		/// <summary>
		/// Formats the hour, minute and second components as two digits each, for example 1 h 2 min
		/// 3 s as 01:02:03.
		/// </summary>
		private string getDurationFromTimeSpan(TimeSpan timeSpan)
		{
			return timeSpan.Hours.ToString("00") + ":" + timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00");
		}

		/// <summary>
		/// One visit to a screen, or one app-wide span, identified by its key. The start is fixed
		/// when the object is created; the end is set later.
		/// </summary>
		private class DurationEvent
		{
			public string Key
			{
				get { return _key; }
			}
			private string _key;
			private DateTime? _startTime;
			private DateTime? _endTime;

			public DurationEvent(string key)
			{
				_key = key;
				// The start is always set here, in local time, so every instance has a start.
				_startTime = DateTime.Now;
			}

			public void SetEndTime(DateTime endTime)
			{
				_endTime = endTime;
			}

			/// <summary>
			/// Builds the quoted fragment used in log lines, with the start time in the current
			/// culture's format. It returns empty whenever GetDuration does.
			/// </summary>
			public override string ToString()
			{
				string duration = GetDuration();
				if (duration != string.Empty)
				{
					return "\"" + _key + "\": { \"StartTime\": \"" + _startTime.ToString() + "\", \"Duration\": \"" + duration + "\" } ";
				}
				return string.Empty;
			}

			/// <summary>
			/// Non-empty only when the end is strictly after the start. Days are not shown: 25 h 3
			/// min prints as 01:03:00.
			/// </summary>
			public string GetDuration()
			{
				if (_startTime.HasValue && _endTime.HasValue && _endTime > _startTime)
				{
					TimeSpan elapsedTime = _endTime.Value - _startTime.Value;

					return elapsedTime.Hours.ToString("00") + ":" + elapsedTime.Minutes.ToString("00") + ":" + elapsedTime.Seconds.ToString("00");
				}
				return string.Empty;
			}

			/// <summary>
			/// Reads both values directly. The callers in this file call it only after IsComplete
			/// returned true.
			/// </summary>
			public TimeSpan GetTimeSpan()
			{
				return _endTime.Value - _startTime.Value;
			}

			/// <summary>
			/// Returns a boolean value representing whether the duration event is completed (started but also ended),
			/// </summary>
			public bool IsComplete()
			{
				return _startTime.HasValue && _endTime.HasValue;
			}

			/// <summary>
			/// <para>Finalize a duration event action by this rule - If an event has already complete - do nothing.
			/// If user still in the screen -> finalize the duration event.</para>
			/// </summary>
			/// <returns>True if finalization happen, false otherwise.</returns>
			public bool Finalize()
			{
				bool finalized = false;
				if (IsComplete())
				{
					return true;
				}
				if (_startTime.HasValue && !_endTime.HasValue) // If user still in the screen -> finalize the duration event.
				{
					_endTime = DateTime.Now;
					finalized = true;
				}
				return finalized;
			}
		}

	}

	/// <summary>
	/// Serialized with member names exactly as written, including the lower-case logObjects.
	/// </summary>
	[DataContract]
	public class LogInfo
	{
		[DataMember]
		public List<object> logObjects { get; set; }

		[DataMember]
		public string LogIndex { get; set; }
	}

	/// <summary>
	/// App name and version, both serialized as strings.
	/// </summary>
	[DataContract]
	public class AppInfo
	{
		[DataMember]
		public string App { get; set; }
		[DataMember]
		public string Version { get; set; }
	}

}
