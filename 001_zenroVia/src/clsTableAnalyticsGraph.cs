/*
 * Row with one dated pair of integer spent and saved values; all three columns are NotNull, and
 * the date is kept as a string rather than a date type.
 */
using SQLite;

namespace zenroVia {
	class clsTableAnalyticsGraph : clsTable {
		#region Default constructors
		public clsTableAnalyticsGraph () {
		}
		public clsTableAnalyticsGraph (string dateEntry, int spentValue, int savedValue) {
			this.Date = dateEntry;
			SpentValue = spentValue;
			SavedValue = savedValue;
		}
		#endregion
		#region Table members
		[NotNull]
		public string Date { get; set; }

		[NotNull]
		public int SpentValue { get; set; }
		[NotNull]
		public int SavedValue { get; set; }

		#endregion
	}
}
