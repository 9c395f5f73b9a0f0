/*
 * Holds one alert or event log record for a unit. It is built either from explicit values or from
 * a database DataRow, and its columns match the list that GetColumns returns.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace x_commonFENNORIO
{
    public class alertsLogEntry
    {
        /// <summary>
        /// GetColumns fills this on its first call and then shares it with every caller, so a
        /// change made to the returned list is seen by all later callers.
        /// </summary>
        public static List<string> _columns;

        public enum eAlertSeverity
        {
            advisory = 1,
            warning = 2,
            caution = 3
        }

        /// <summary>
        /// Stays -1 unless the DataRow constructor fills it.
        /// </summary>
        public long EventsLogId { get; set; } = -1;

        public alertsLogEntry()
        {
        }

        public alertsLogEntry(int unitId, string timeStamp, eAlertSeverity alertSeverity, string alertName, string alertInfo)
        {
            UnitId = unitId;
            TimeStamp = timeStamp;
            Severity = alertSeverity;
            Name = alertName;
            AlertInfo = alertInfo;
        }

        public alertsLogEntry(int unitId, DataRow row)
        {
            UnitId = unitId;

            // The unboxing cast needs the column to hold exactly a 64-bit integer; an int or
            // decimal value throws InvalidCastException.
            EventsLogId = (long)row["eventslogid"];
            EventIdType = Convert.ToInt32(row["eventid"]);
            TimeStamp = Convert.ToDateTime(row["recordtime"]).ToString("yyyy-MM-dd HH:mm:ss");
            
            // The sign is dropped before parsing, so -2 and 2 both give warning. Enum.Parse also
            // accepts a numeric string outside 1 to 3 and keeps that raw value.
            int severity = Math.Abs(Convert.ToInt32(row["eventSeverity"]));
            Severity = (eAlertSeverity)Enum.Parse(typeof(eAlertSeverity), severity.ToString());
            
            Name = Convert.ToString(row["eventName"]);
            Value = Convert.ToDouble(row["eventValue"]);
            AlertInfo = Convert.ToString(row["eventText"]);
        }
        public int EventIdType { get; set; }
        public int UnitId { get; set; }
        public string TimeStamp { get; set; }// 1999-12-30 16:34:22
        public string Name { get; set; }
        public double Value { get; set; }
        public eAlertSeverity Severity { get; set; }
        public string AlertInfo { get; set; }

        public static List<string> GetColumns()
        {
            if (_columns != null)
            {
                return _columns;
            }
            _columns = new List<string> { "eventslogid", "recordtime", "eventName", "eventSeverity", "eventValue", "eventText", "eventid" };

            return _columns;
        }
    }
}
