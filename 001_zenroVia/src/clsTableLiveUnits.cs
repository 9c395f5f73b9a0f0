/*
 * Snapshot row for one live unit, holding its identity, driver, timestamps and readings, all as
 * strings. Every column except Address is NOT NULL, and the parameterless constructor leaves all
 * strings null, so a row built that way must have those fields set before it is inserted.
 */
using SQLite;

namespace zenroVia
{
    public  class clsTableLiveUnits : clsTable
    {
        /// <summary>
        /// ID has no PrimaryKey attribute, so the schema does not stop two rows from sharing an ID.
        /// </summary>
        [NotNull]
        public int ID { get; set; }

        [NotNull]
        public string UpdateTimeStamp { get; set; }

        [NotNull]
        public string TimeStamp { get; set; }

        [NotNull]
        public string Location { get; set; }

        [NotNull]
        public string UnitName { get; set; }

        [NotNull]
        public string DriverName { get; set; }

        [NotNull]
        public string RPM { get; set; }

        [NotNull]
        public string Speed { get; set; }

        [NotNull]
        public string FuelLevel { get; set; }

        [NotNull]
        public string BatteryVoltage { get; set; }

        public string Address { get; set; }


        public clsTableLiveUnits()
        {

        }

        public clsTableLiveUnits(int id, string updateTimeStamp, string timeStamp, string location, string unitName,
            string driverName, string rpm, string speed, string fuelLevel, string batteryVoltage, string address)
        {
            ID = id;
            UpdateTimeStamp = updateTimeStamp;
            TimeStamp = timeStamp;
            Location = location;
            UnitName = unitName;
            DriverName = driverName;
            RPM = rpm;
            Speed = speed;
            FuelLevel = fuelLevel;
            BatteryVoltage = batteryVoltage;
            Address = address;
        }

    }
}
