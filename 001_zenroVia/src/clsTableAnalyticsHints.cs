/*
 * Analytics hint row with an integer ID, a timestamp string and the hint text;
 * DbManager.getAnalyticsHints reads it back.
 */
using SQLite;

namespace zenroVia {
	class clsTableAnalyticsHints : clsTable {
		public clsTableAnalyticsHints () {
		}
		public clsTableAnalyticsHints (int id,string timeStamp, string hint) {
			ID = id;
			TimeStamp = timeStamp;
			Hint = hint;
		}
		#region Table members
		[NotNull]
		public int ID { get; set; }
		[NotNull]
		public string TimeStamp { get; set; }
		[NotNull]
		public string Hint { get; set; }
		#endregion
	}
}
