// Stand-in for the vendor's backend: the organisation the replacement server works from, read from
// data.json (users, fleets -> groups -> units, alert log, daily history) and kept in memory.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using x_commonFENNORIO;

namespace FennorioServer
{
    /// <summary>
    /// A user who may log in. An expired password is refused with 300 even when it is right.
    /// </summary>
    public class clsUserData
    {
        public string Username { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string UserType { get; set; } = string.Empty;
        public bool CanSendCommands { get; set; }
        public bool PasswordExpired { get; set; }
    }

    /// <summary>
    /// One generator: its live state as getLive sends it, and its daily spent/saved history,
    /// newest first (index 0 is today).
    /// </summary>
    public class clsUnitData
    {
        public liveAsset Live { get; set; } = new liveAsset();
        public int MinutesSinceUpdate { get; set; }
        public double LitresPerHour { get; set; }
        public List<int> Spent { get; set; } = new List<int>();
        public List<int> Saved { get; set; } = new List<int>();

        /// <summary>
        /// Time of the unit's last report; set at load from MinutesSinceUpdate and by commands.
        /// </summary>
        [JsonIgnore]
        public DateTime LastUpdate { get; set; }

        public int SpentOnDay(int daysAgo)
        {
            return (daysAgo < Spent.Count) ? Spent[daysAgo] : 0;
        }

        public int SavedOnDay(int daysAgo)
        {
            return (daysAgo < Saved.Count) ? Saved[daysAgo] : 0;
        }
    }

    public class clsGroupData
    {
        public int ID { get; set; }
        public string Name { get; set; } = string.Empty;
        public List<clsUnitData> Units { get; set; } = new List<clsUnitData>();
    }

    public class clsFleetData
    {
        public int ID { get; set; }
        public string Name { get; set; } = string.Empty;
        public List<clsGroupData> Groups { get; set; } = new List<clsGroupData>();
    }

    /// <summary>
    /// One entry of the alert log; MinutesAgo places it before the server's start. Indexes
    /// (EventsLogId) increase with time over all units.
    /// </summary>
    public class clsAlertData : alertsLogEntry
    {
        public int MinutesAgo { get; set; }

        [JsonIgnore]
        public DateTime Time { get; set; }
    }

    /// <summary>
    /// The whole data file. Lookups return units in file order, so a fleet's or group's first
    /// unit is the first one listed under it.
    /// </summary>
    public class clsServerData
    {
        public const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public string OrganizationName { get; set; } = string.Empty;
        public string MinAppVersion { get; set; } = "1.00";
        public double FuelPricePerLitre { get; set; } = 1;
        public List<clsUserData> Users { get; set; } = new List<clsUserData>();
        public List<clsFleetData> Fleets { get; set; } = new List<clsFleetData>();
        public List<clsAlertData> Alerts { get; set; } = new List<clsAlertData>();

        /// <summary>
        /// Reads the file and turns its relative times into times before now.
        /// </summary>
        public static clsServerData Load(string path)
        {
            clsServerData data = JsonConvert.DeserializeObject<clsServerData>(File.ReadAllText(path));
            DateTime now = DateTime.Now;

            foreach (clsFleetData fleet in data.Fleets)
            {
                foreach (clsUnitData unit in fleet.Groups.SelectMany(group => group.Units))
                {
                    unit.Live.FleetID = fleet.ID;
                    unit.LastUpdate = now.AddMinutes(-unit.MinutesSinceUpdate);
                }
            }

            foreach (clsAlertData alert in data.Alerts)
            {
                alert.Time = now.AddMinutes(-alert.MinutesAgo);
                alert.TimeStamp = alert.Time.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
            }

            return data;
        }

        public IEnumerable<clsUnitData> AllUnits
        {
            get
            {
                return Fleets.SelectMany(fleet => fleet.Groups).SelectMany(group => group.Units);
            }
        }

        public clsUnitData FindUnit(int unitId)
        {
            return AllUnits.FirstOrDefault(unit => unit.Live.ID == unitId);
        }

        /// <summary>
        /// Units of an asset: "u" one unit, "g" a group's, "f" a fleet's, "f" with -1 all of them.
        /// Null for an unknown asset.
        /// </summary>
        public List<clsUnitData> GetUnits(string assetType, int assetId)
        {
            switch (assetType)
            {
                case "u":
                    clsUnitData unit = FindUnit(assetId);
                    return (unit == null) ? null : new List<clsUnitData> { unit };
                case "g":
                    clsGroupData group = Fleets.SelectMany(f => f.Groups).FirstOrDefault(g => g.ID == assetId);
                    return (group == null) ? null : group.Units.ToList();
                case "f":
                    if (assetId == -1)
                    {
                        return AllUnits.ToList();
                    }
                    clsFleetData fleet = Fleets.FirstOrDefault(f => f.ID == assetId);
                    return (fleet == null) ? null : fleet.Groups.SelectMany(g => g.Units).ToList();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Name of an asset for the analytics reply; all units carry the organisation's name.
        /// </summary>
        public string GetAssetName(string assetType, int assetId)
        {
            switch (assetType)
            {
                case "u":
                    return FindUnit(assetId).Live.Name;
                case "g":
                    return Fleets.SelectMany(f => f.Groups).First(g => g.ID == assetId).Name;
                default:
                    return (assetId == -1) ? OrganizationName : Fleets.First(f => f.ID == assetId).Name;
            }
        }

        /// <summary>
        /// Adds an entry at the end of the alert log with the next index.
        /// </summary>
        public void AddAlert(int unitId, alertsLogEntry.eAlertSeverity severity, string name, string info)
        {
            clsAlertData alert = new clsAlertData();
            alert.EventsLogId = Alerts.Count == 0 ? 1 : Alerts.Max(a => a.EventsLogId) + 1;
            alert.UnitId = unitId;
            alert.Time = DateTime.Now;
            alert.TimeStamp = alert.Time.ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
            alert.Severity = severity;
            alert.Name = name;
            alert.AlertInfo = info;
            Alerts.Add(alert);
        }
    }
}
