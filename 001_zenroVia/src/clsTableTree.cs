/*
 * Defines row types for a three-level tree of fleets, groups and units. Fleets and groups share
 * the same columns: a name, a description, one count per unit status and an alert count. Units
 * instead carry one unit's driver, address and readings as numbers. None of the three marks ID as
 * a primary key, so the schema allows duplicate IDs.
 */
using SQLite;

namespace zenroVia
{
    public class clsTableTreeFleets : clsTable
    {
        [NotNull]
        public int ID { get; set; }

        [NotNull]
        public string Name { get; set; }

        [NotNull]
        public string Description { get; set; }

        /// <summary>
        /// NotNull on an int property never fails, since an int always has a value; the constraint
        /// only matters for the strings.
        /// </summary>
        [NotNull]
        public int ActiveUnitsCount { get; set; }

        [NotNull]
        public int InActiveUnitsCount { get; set; }

        [NotNull]
        public int IdleUnitsCount { get; set; }

        [NotNull]
        public int OffUnitsCount { get; set; }

        [NotNull]
        public int DisconnectedUnitsCount { get; set; }

        [NotNull]
        public int AlertsCount { get; set; }


        /// <summary>
        /// Leaves Name and Description null, so both must be set before insert or the NOT NULL
        /// constraint rejects the row.
        /// </summary>
        public clsTableTreeFleets()
        {

        }

        /// <summary>
        /// All six counts are positional ints, so swapping two arguments compiles and silently
        /// stores counts in the wrong columns.
        /// </summary>
        public clsTableTreeFleets(int id, string name, string description, int activeUnitsCount, int inActiveUnitsCount,
            int idleUnitsCount, int offUnitsCount, int disconnectedUnitsCount, int alertsCount)
        {
            ID = id;
            Name = name;
            Description = description;
            ActiveUnitsCount = activeUnitsCount;
            InActiveUnitsCount = inActiveUnitsCount;
            IdleUnitsCount = idleUnitsCount;
            OffUnitsCount = offUnitsCount;
            DisconnectedUnitsCount = disconnectedUnitsCount;
            AlertsCount = alertsCount;
        }

    }

    /// <summary>
    /// Same columns and constructor as clsTableTreeFleets, kept as a separate type so each maps to
    /// its own table.
    /// </summary>
    public class clsTableTreeGroups : clsTable
    {
        [NotNull]
        public int ID { get; set; }

        [NotNull]
        public string Name { get; set; }

        [NotNull]
        public string Description { get; set; }

        [NotNull]
        public int ActiveUnitsCount { get; set; }

        [NotNull]
        public int InActiveUnitsCount { get; set; }

        [NotNull]
        public int IdleUnitsCount { get; set; }

        [NotNull]
        public int OffUnitsCount { get; set; }

        [NotNull]
        public int DisconnectedUnitsCount { get; set; }

        [NotNull]
        public int AlertsCount { get; set; }

        public clsTableTreeGroups()
        {

        }

        public clsTableTreeGroups(int id, string name, string description, int activeUnitsCount, int inActiveUnitsCount,
            int idleUnitsCount, int offUnitsCount, int disconnectedUnitsCount, int alertsCount)
        {
            ID = id;
            Name = name;
            Description = description;
            ActiveUnitsCount = activeUnitsCount;
            InActiveUnitsCount = inActiveUnitsCount;
            IdleUnitsCount = idleUnitsCount;
            OffUnitsCount = offUnitsCount;
            DisconnectedUnitsCount = disconnectedUnitsCount;
            AlertsCount = alertsCount;
        }

    }

    /// <summary>
    /// Internal rather than public, so it is visible only inside this assembly.
    /// </summary>
    class clsTableTreeUnits : clsTable
    {
        [NotNull]
        public int ID { get; set; }

        [NotNull]
        public string Name { get; set; }
        /// <summary>
        /// The blank line between this attribute and the property does not matter: it still applies
        /// to DriverName, and the same holds for each attribute below.
        /// </summary>
        [NotNull]

        public string DriverName { get; set; }
        [NotNull]

        public string Address { get; set; }
        [NotNull]

        public float BatteryLevel { get; set; }
        [NotNull]

        public float TempertureLevel { get; set; }
        [NotNull]

        public int Load { get; set; }
        [NotNull]

        public int RPM { get; set; }
        [NotNull]

        public int Status { get; set; }
        [NotNull]

        public int HasAlert { get; set; }

        public clsTableTreeUnits()
        {

        }

        public clsTableTreeUnits(int id, string name, string driverName, string address, float batteryLevel,
            float tempertureLevel, int load, int rpm, int status, int hasAlert)
        {
            ID = id;
            Name = name;
            DriverName = driverName;
            Address = address;
            BatteryLevel = batteryLevel;
            TempertureLevel = tempertureLevel;
            Load = load;
            RPM = rpm;
            Status = status;
            HasAlert = hasAlert;
        }


    }
}
