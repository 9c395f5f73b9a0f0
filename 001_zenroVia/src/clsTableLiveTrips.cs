/*
 * Trip row where every field is a string. The start and end timestamps and the trip vertices are
 * required, while the start address, end address and duration carry no NotNull mark and may be
 * empty.
 */
using SQLite;

namespace zenroVia {
	public class clsTableLiveTrips : clsTable {
		
		#region Default Constructors
		public clsTableLiveTrips () {
		}
		/// <summary>
		/// DbManager.getTrips passes these same six values, in this order, to liveTrips.
		/// </summary>
		public clsTableLiveTrips (string startTime, string endTime, string addressStart, string addressEnd,
							string duration, string tripVertices ) {
			TimestampStart = startTime;
			TimestampEnd = endTime;
			AddressStart = addressStart;
			AddressEnd = addressEnd;
			Duration = duration;
			TripVertices = tripVertices;
		}

		#endregion

		#region Table members
		[NotNull]
		public string TimestampStart { get; set; }
		[NotNull]
		public string TimestampEnd { get; set; }
		public string AddressStart { get; set; }
		public string AddressEnd { get; set; }
		public string Duration { get; set; }
		[NotNull]
		public string TripVertices { get; set; }
		#endregion
	}
}
