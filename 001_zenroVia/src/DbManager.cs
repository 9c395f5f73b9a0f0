/*
 * Keeps the app's local SQLite database file and reads and writes it. The constructor builds the
 * path inside the app folder and, when no file is there yet, copies the bundled database from the
 * app assets. Read methods query a table through dbSQLiteAsync.GetDataTable with a table mapping
 * and turn the rows into view-model objects; any exception gives an empty or default result
 * instead of being thrown. Settings are kept as JSON text in a key-value table. The user state
 * lives in a single row with ID 1, which setInitialKeys creates before writing the default keys.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using zenroVia.Data;
using Java.Lang;
using Java.Util;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using x_AndroidViews;
using x_commonDatabaseLayerAndroidSQLite;
using Console = System.Console;
using Exception = System.Exception;
using String = System.String;

namespace zenroVia {
	public class DbManager {
		#region members
		/// <summary>
		/// File name of the working database; the constructor joins it to the app folder, and
		/// WriteHardCodedDB copies the asset of the same name.
		/// </summary>
		private String _DB_FILE_NAME = "FENNORIO_001.db";
		/// <summary>
		/// Full path to the database, set once in the constructor and used by every query method.
		/// </summary>
		private String _dbPath = string.Empty;
		#endregion

		#region Constructors
		public DbManager () {
			_dbPath = clsApplication.AppContext.GetFolderPath();
			_dbPath = Path.Combine(_dbPath, _DB_FILE_NAME);
			// Must run after _dbPath is set, because it checks for and creates the file at that
			// path.
			CheckTableExist();
		}
		// initializing keys
		public async Task<bool> InitKeys () {
			// Writes the default state row and every default key; see setInitialKeys for how the
			// single result is combined.
			return await setInitialKeys();
		}
		// copying the hardcoded db file to the app folder
		public static void WriteHardCodedDB () {
			// Static, so it can run before an instance exists; it reads the whole asset into
			// memory and writes the bytes in one call, which overwrites any existing
			// FENNORIO_001.db.
			String folderPath = clsApplication.AppContext.GetFolderPath();
			//creating the folder if doesn't exist
			DirectoryInfo folder = new DirectoryInfo(folderPath);
			if (!folder.Exists) {
				folder.Create();
			}
			// deleting old file if exists and copying the db from the assets
			if (File.Exists(folderPath + @"/FENNORIO.db")) {
				File.Delete(folderPath + @"/FENNORIO.db");
			}
			using Stream input = clsApplication.AppContext.Assets.Open(@"FENNORIO_001.db");
			byte[] buffer = new byte[16*1024];
			byte[] readBytes;
			using ( MemoryStream ms = new MemoryStream()) {
				int read;
				// Read returns 0 only at the end of the stream, which ends the loop; a short read
				// copies just the bytes it received.
				while ((read = input.Read(buffer, 0, buffer.Length)) > 0) {
					ms.Write(buffer, 0, read);
				}
				readBytes = ms.ToArray();
			}
			File.WriteAllBytes(folderPath + @"/FENNORIO_001.db", readBytes);
		}
		#endregion

		#region private methods
		private bool CheckTableExist () {
			bool retVal = true;
			if (!string.IsNullOrEmpty(_dbPath)) {
				// Gets the folder by cutting "/" plus the file name off the path, which relies on
				// Path.Combine having joined them with "/", as it does on Android.
				DirectoryInfo folder = new DirectoryInfo(_dbPath.Replace(@"/" + _DB_FILE_NAME, string.Empty));
				if (!folder.Exists) {
					folder.Create();
				}
				FileInfo file = new FileInfo(_dbPath);
				// Only a missing file triggers the copy, so an existing database keeps its stored
				// state and keys across launches; a failed copy sets the result to false instead
				// of throwing.
				if (!file.Exists) {
					try {
						WriteHardCodedDB();
					} catch (Exception ex) {
						retVal = false;
					}
				}
			} else {
				retVal = false;
			}
			return retVal;
		}
		private async void createTables () {
			SQLiteConnection connection = new SQLiteConnection(_dbPath, true);
			connection.CreateTable<clsTableState>();
			connection.CreateTable<clsTableKeyValueDictionary>();
			connection.Close();

		}
		private async Task<bool> setInitialKeys () {
			bool result = true;
			// &= on bool does not short-circuit, so every key is still written after a failed
			// step. The result is true only when all seventeen steps succeed: a false from
			// initState makes the whole result false even though all the keys were stored.
			result &= await initState();
			result &= setKVPair("AlertsLog", serialize(new List<alertsLogEntry>()));
			result &= setKVPair("GraphRawDataSet", serialize(new List<analyticsGraphDataSetEntry>()));
			result &= setKVPair("AnalyticsHints", serialize(new List<analyticsHint>()));
			result &= setKVPair("LayoutGrid", serialize(new x_Android.GridManager()));
			result &= setKVPair("LiveTrips", serialize(new List<liveTrips>()));
			result &= setKVPair("LiveUnits", serialize(new List<liveUnits>()));
			// Values are stored as JSON text, so the number 100 is stored as 100, while a string
			// such as "-1" is stored with its quotes.
			result &= setKVPair("ScreenHeight", serialize(100));
			result &= setKVPair("ScreenWidth", serialize(100));
			result &= setKVPair("SelectedItemName", serialize(String.Empty));
			result &= setKVPair("SelectedItemID", serialize("-1"));
			result &= setKVPair("SelectedObjectType", serialize("f"));
			result &= setKVPair("SevenDaysSummary", serialize(new analyticsSummary()));
			result &= setKVPair("ThirtyDaysSummary", serialize(new analyticsSummary()));
			result &= setKVPair("Token", serialize(String.Empty));
			result &= setKVPair("TransferLive", serialize(new x_commonFENNORIO.transferLive(new x_commonFENNORIO.liveAsset(), new List<x_commonFENNORIO.alertsLogEntry>())));
			result &= setKVPair("WelcomeAnalyticsEScore", serialize(eWelcomeScore.awesome));
			return result;
		}
		private static string serialize (object obj) {
			return JsonConvert.SerializeObject(obj);
		}
		#endregion

		#region public methods
		////// USER STATE ////////
		#region userstate
		public clsUserState getState () {
			// Starts from a default clsUserState, which is what callers get when row 1 is missing
			// or the query throws.
			clsUserState userState = new clsUserState();
			String stQuery = "SELECT * " +
				"FROM clsTableState WHERE ID = 1;";
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				List<object> response = db.GetDataTable(new TableMapping(typeof(clsTableState)), stQuery);
				clsTableState responseTableState = new clsTableState();
				// Only the row with ID 1 is read, and the type check guards the cast from the
				// untyped list.
				if (response != null && response.Count > 0 && response[0] is clsTableState) {
					responseTableState = (clsTableState)response[0];
					userState = new clsUserState(responseTableState.Username, responseTableState.Password,
						responseTableState.HostProvider, responseTableState.Organization, responseTableState.Language,
					responseTableState.ShouldAutoLogin, responseTableState.IsInitialized, responseTableState.SelectedFleet);
				}
			} catch (Exception ex) { }
			return userState;
		}
		#endregion

		#region KeyValueDictionary (sEvents static variables)
		public Dictionary<string , string> getKVPropertyDictionary () {
			Dictionary<string, string> response = new Dictionary<string, string>();
			String stQuery = "SELECT * FROM clsTableKeyValueDictionary;";
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				List<object> responseAsList = db.GetDataTable(new TableMapping(typeof(clsTableKeyValueDictionary)), stQuery);
				foreach (clsTableKeyValueDictionary element in responseAsList) {
					// The indexer assigns rather than adds, so when two rows share a Property the
					// later one wins instead of throwing.
					response[element.Property] = element.Value;
				}
			} catch (Exception ex) { }
			return response;
		}
		public bool setKVPair (String propertyKey, String value) {
			// check if property exists in table
			String stQuery = "SELECT Property FROM clsTableKeyValueDictionary where Property=?;";
			clsTableKeyValueDictionary newEntry = new clsTableKeyValueDictionary(propertyKey, value);
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				// The key is bound as a parameter; only the number of matching rows is used, to
				// choose between an insert and an update.
				List<object> response = db.GetDataTable(new TableMapping(typeof(clsTableKeyValueDictionary)), stQuery, new object[] { propertyKey });
				// Zero rows means a new key, so it is inserted; a null response or any match goes
				// to Update with the new value.
				if (response != null && response.Count == 0) {
					return db.Insert(newEntry, typeof(clsTableKeyValueDictionary));
				} else {
					return db.Update(newEntry, typeof(clsTableKeyValueDictionary));
				}
			} catch (Exception ex) { }
			return false;
		}
		#endregion
		#region Analytics
		public analyticsSummary getAnalyticsSummary () {
			String stQuery = "SELECT * " +
				"FROM clsTableAnalyticsSummary;";
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				List<object> response = db.GetDataTable(new TableMapping(typeof(clsTableAnalyticsSummary)), stQuery);
				clsTableAnalyticsSummary responseTable = new clsTableAnalyticsSummary();
				if (response != null && response.Count > 0 && response[0] is clsTableAnalyticsSummary) {
					responseTable = (clsTableAnalyticsSummary)response[0];
					return new analyticsSummary(responseTable.LeftGaugeLevel, responseTable.RightGaugeLevel, responseTable.TopGaugeLevel,
						responseTable.FirstFooterValue, responseTable.SecondFooterValue, responseTable.ThirdFooterValue, responseTable.FourthFooterValue, responseTable.FifthFooterValue);
				} 
			} catch (Exception ex) { }
			// Fallback for an empty table or a failed read: all gauge levels and numeric footers
			// are 0 and the string footers are "0".
			return ( new analyticsSummary(0, 0,0, 0f, "0", "0", 0f, 0));
		}
		#endregion
		#region AlertLog
		public List<alertsLogEntry> getAlertsLog () {
			List<alertsLogEntry> response = new List<alertsLogEntry>();
			String stQuery = "SELECT * FROM clsTableAlertsLog;";
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				List<object> responseTable = db.GetDataTable(new TableMapping(typeof(clsTableAlertsLog)), stQuery);
				// foreach casts each returned object to clsTableAlertsLog; an element of another
				// type would throw, and the catch would then return the entries collected before
				// it.
				foreach (clsTableAlertsLog record in responseTable) {
					response.Add(new alertsLogEntry(record.UnitID, record.TimeStamp, record.Severity, record.Name, record.AlertInfo));
				}
			} catch (Exception ex) { }
			return response;
		}
		#endregion
		#region Trips
		public List<liveTrips> getTrips () {
			List<liveTrips> response = new List<liveTrips>();
			String stQuery = "SELECT * FROM clsTableLiveTrips;";
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				List<object> responseTable = db.GetDataTable(new TableMapping(typeof(clsTableLiveTrips)), stQuery);
				// Uses the same cast inside foreach as getAlertsLog, so a failure part way through
				// returns the trips read up to that point.
				foreach (clsTableLiveTrips record in responseTable) {
					response.Add(new liveTrips( record.TimestampStart, record.TimestampEnd, record.AddressStart, record.AddressEnd, record.Duration, record.TripVertices));
				}
			} catch (Exception ex) { }
			return response;
		}
		#endregion
		#region Analytics Hints
		public List<analyticsHint> getAnalyticsHints() {
			List<analyticsHint> response = new List<analyticsHint>();
			String stQuery = "SELECT * FROM clsTableAnalyticsHints;";
			try {
				dbSQLiteAsync db = new dbSQLiteAsync(_dbPath);
				List<object> responseTable = db.GetDataTable(new TableMapping(typeof(clsTableAnalyticsHints)), stQuery);
				foreach (clsTableAnalyticsHints record in responseTable) {
					response.Add(new analyticsHint(record.ID, record.TimeStamp, record.Hint));
				}
			} catch (Exception ex) { }
			return response;
		}
		#endregion

		// USER STATE //
		public async Task<bool> initState () {
			try {
				// Seeds row ID 1 with empty text fields, English as the language and both flags as
				// the text '0'. It is a plain insert, so the result is true only when a row was
				// added, and an exception also gives false.
				String stQuery = " insert into clsTableState(ID, Username, Password, HostProvider, Organization, Language, ShouldAutoLogin, IsInitialized, SelectedFleet) " +
					"values(1, '', '', '', '', 'English', '0', '0', '');";
				SQLiteAsyncConnection db = new SQLiteAsyncConnection(_dbPath, true);
				int rows = await db.ExecuteAsync(stQuery);
				if (rows != 0) {
					return true;
				}
				return false;
			} catch (Exception ex) {
			}
			return false;
		}
		public async Task<bool> updateState (clsUserState state) {
			String isInitializedValue;
			// ShouldAutoLogin is always written as '1', whatever the state holds, while
			// IsInitialized is turned into '1' or '0' from the bool.
			String shouldAutoLoginValue = "1";
			if (state.IsInitialized) {
				isInitializedValue = "1";
			} else {
				isInitializedValue = "0";
			}
			try {
				// insert or replace keeps the state in the single row with ID 1. User values are
				// bound as parameters, the password is always written empty, and state.Host fills
				// the HostProvider column.
				String stQuery = "insert or replace into clsTableState(ID, Username, Password, HostProvider, Organization, Language, ShouldAutoLogin, IsInitialized, SelectedFleet) " +
					"values(1, ?, '', ?, ?, ?, '" + shouldAutoLoginValue + "', '" + isInitializedValue + "', ?);";
				SQLiteAsyncConnection db = new SQLiteAsyncConnection(_dbPath, true);
				int rows = await db.ExecuteAsync(stQuery, state.Username, state.Host, state.Organization, state.Language, state.SelectedFleet);
				if (rows != 0) {
					return true;
				}
				// Reached only when the statement reports zero rows; it then tries an ORM insert
				// of the same values, with auto-login set to true.
				clsTableState stateRow = new clsTableState(state.Username, "", state.Host, state.Organization, state.Language, true, state.IsInitialized, state.SelectedFleet);
				int rows2 = await db.InsertAsync(stateRow);
				if (rows2 != 0) {
					return true;
				}
			} catch (Exception ex) { }
			return false;
		}
		public async Task<bool> deleteState () {
			try {
				String stQuery = "DELETE FROM clsTableState;";
				SQLiteAsyncConnection db = new SQLiteAsyncConnection(_dbPath, true);
				int rows = await db.ExecuteAsync(stQuery);
				// Deletes every row, not only ID 1; an already empty table reports zero rows, so
				// the method returns false.
				if (rows != 0) {
					return true;
				}
			} catch (Exception ex) { }
			return false;
		}
		#endregion
	}
}
