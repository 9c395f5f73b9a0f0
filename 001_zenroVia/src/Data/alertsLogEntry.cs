/*
 * Holds one alert record for a unit: time stamp, name, severity and detail text. It can be built
 * three ways: from a raw integer severity, from JSON through the marked constructor, or from the
 * shared library's alert type by mapping its severity member by member. The local severity order
 * is advisory 0, caution 1, warning 2.
 */
using static zenroVia.Data.alertsLogEntry;

namespace zenroVia.Data
{
    public class alertsLogEntry
    {
        public int UnitId { get; set; }
        public string TimeStamp { get; set; }
        public string Name { get; set; }
        public eAlertSeverity Severity { get; set; }
        public string AlertInfo { get; set; }

        public enum eAlertSeverity { advisory, caution, warning}

        public alertsLogEntry(int unitID, string timeStamp, int alertSeverity, string alertName, string alertInfo)
        {
            UnitId = unitID;
            TimeStamp = timeStamp;
           // The cast does not check the range: 1 gives caution, while a value such as 5 is stored
           // as an undefined enum value.
           Severity = (eAlertSeverity)alertSeverity;
            Name = alertName;
            AlertInfo = alertInfo;
        }

        [Newtonsoft.Json.JsonConstructor]
        public alertsLogEntry(int unitID, string timeStamp, eAlertSeverity severity, string name, string alertInfo)
        {
            UnitId = unitID;
            TimeStamp = timeStamp;
            Severity = severity;
            Name = name;
            AlertInfo = alertInfo;
        }

        public alertsLogEntry(int unitID, string timeStamp, x_commonFENNORIO.alertsLogEntry.eAlertSeverity alertSeverity, string alertName, string alertInfo)
        {
            UnitId = unitID;
            TimeStamp = timeStamp;

            // Maps by member name, not by number; a value matching none of the three cases leaves
            // Severity at its default, advisory.
            switch (alertSeverity)
            {
                case x_commonFENNORIO.alertsLogEntry.eAlertSeverity.advisory:
                    {
                        Severity = eAlertSeverity.advisory;
                        break;
                    }
                case x_commonFENNORIO.alertsLogEntry.eAlertSeverity.warning:
                    {
                        Severity = eAlertSeverity.warning;
                        break;
                    }
                case x_commonFENNORIO.alertsLogEntry.eAlertSeverity.caution:
                    {
                        Severity = eAlertSeverity.caution;
                        break;
                    }
            }

            Name = alertName;
            AlertInfo = alertInfo;
        }
    }
}
