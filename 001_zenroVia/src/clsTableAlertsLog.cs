/*
 * Alert log row mapped by the SQLite library, with every column marked NotNull; the second
 * constructor fills all five columns, taking the argument alertName for Name and alertSeverity for
 * Severity.
 */
using SQLite;

namespace zenroVia {

	public class clsTableAlertsLog : clsTable {

		#region Default Constructor
		public clsTableAlertsLog () {
		}
		public clsTableAlertsLog (int unitID, string timeStamp, int alertSeverity, string alertName, string alertInfo) {
			UnitID = unitID;
			TimeStamp = timeStamp;
			Severity = alertSeverity;
			Name = alertName;
			AlertInfo = alertInfo;
		}
		#endregion

		#region Table Members
		[NotNull]
		public int UnitID { get; set; }
		[NotNull]
		public string TimeStamp { get; set; }
		[NotNull]
		public string Name { get; set; }
		[NotNull]
		public int Severity { get; set; }
		[NotNull]
		public string AlertInfo { get; set; }
		#endregion
	}
}
