/*
 * Row base that adds LocalId, an auto-incremented integer primary key that the SQLite library
 * assigns on insert.
 */
using SQLite;

namespace zenroVia {
	public class clsTableIncremental : clsTable {
		#region Default Constructors
		public clsTableIncremental () {
		}
		/// <summary>
		/// Copies only LocalId, since the base copy constructor copies nothing.
		/// </summary>
		public clsTableIncremental (clsTableIncremental table) : base(table) {
			LocalId = table.LocalId;
		}

		#endregion

		#region Table Members
		[PrimaryKey, Indexed, AutoIncrement]
		public int LocalId { get; set; }

		#endregion

		#region Table Abstract implementation
		/// <summary>
		/// Returns a single entry with LocalId as text, so a LocalId of 7 gives LocalId mapped to
		/// "7".
		/// </summary>
		public override System.Collections.Generic.Dictionary<string, string> GetTableData() {
			System.Collections.Generic.Dictionary<string, string> table = new System.Collections.Generic.Dictionary<string, string>();
			table.Add("LocalId", LocalId.ToString());
			return table;
		}

		public override string GetTableName() {
			return "clsTableIncremental";
		}
		#endregion
	}
}
