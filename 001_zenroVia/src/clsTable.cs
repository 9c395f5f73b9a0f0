/*
 * Base class for the row types: the virtual GetTableData returns column values by name (empty
 * here) and GetTableName returns a table name; clsTableIncremental overrides both.
 */
using System.Collections.Generic;

namespace zenroVia {
	public class clsTable {
		#region Default Constructors
		public clsTable () {}
		public clsTable (clsTable table) {}
		#endregion

		#region Table Virutal Methods
		public virtual Dictionary<string, string> GetTableData() {
			Dictionary<string, string> table = new Dictionary<string, string>();

			return table;
		}
		public virtual string GetTableName() {
			return "clsTable";
		}
		#endregion
	}
}
