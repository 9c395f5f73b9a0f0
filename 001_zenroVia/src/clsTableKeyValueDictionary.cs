/*
 * Holds one string property and its value as a table row, keyed by the property so each property
 * appears at most once.
 */
using System;
using SQLite;

namespace zenroVia
{
    public class clsTableKeyValueDictionary : clsTable
    {
        [PrimaryKey]
        public string Property { get; set; } = String.Empty;
        public string Value { get; set; } = String.Empty;

        public clsTableKeyValueDictionary()
        {
        }

        public clsTableKeyValueDictionary(string property, string value)
        {
            Property = property;
            Value = value;
        }

    }

}
