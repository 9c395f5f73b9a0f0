using System;
using System.Collections.Generic;
using SQLite;

namespace x_commonDatabaseLayerAndroidSQLite
{
    /// <summary>
    /// Reads and writes one SQLite file through sqlite-net. Each call opens its own connection
    /// and closes it before returning, so an instance holds nothing open.
    /// </summary>
    public class dbSQLiteAsync
    {
        private string _dbPath;

        public dbSQLiteAsync(string dbPath)
        {
            _dbPath = dbPath;
        }

        /// <summary>
        /// Runs the query with its ? parameters and returns the rows as instances of the
        /// mapping's type; no rows give an empty list.
        /// </summary>
        public List<object> GetDataTable(TableMapping map, string sql, params object[] args)
        {
            using (SQLiteConnection connection = open())
            {
                return connection.Query(map, sql, args);
            }
        }

        /// <summary>
        /// Inserts the row into the table of rowType; true when a row was written.
        /// </summary>
        public bool Insert(object row, Type rowType)
        {
            using (SQLiteConnection connection = open())
            {
                return connection.Insert(row, rowType) > 0;
            }
        }

        /// <summary>
        /// Updates the row of rowType with the same primary key; true when a row was written.
        /// </summary>
        public bool Update(object row, Type rowType)
        {
            using (SQLiteConnection connection = open())
            {
                return connection.Update(row, rowType) > 0;
            }
        }

        private SQLiteConnection open()
        {
            return new SQLiteConnection(_dbPath, true);
        }
    }
}
