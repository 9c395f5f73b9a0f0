/*
 * Snapshot of one generator unit for a live view, built either from a database row or from
 * explicit values for every field. Readings such as RPM, load and voltages are kept as
 * preformatted strings. Each property has a default for whatever a constructor leaves unset.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace x_commonFENNORIO
{
    public enum eGeneratorMode
    {
        Stop = 0,
        Auto = 1,
        Manual = 2,
        Test_On_Load = 3,
        Other = 4
    }

    public class liveAsset
    {
        public int ID { get; set; }       
        public string Name { get; set; } = string.Empty;
        public string PanelTypeName { get; set; } = "No Panel";
        public string Description { get; set; } = string.Empty;
        public bool HasCommandsSupport { get; set; } = false;
        public string ModelDesription { get; set; } = string.Empty;
        public string PlateNumerDesription { get; set; } = string.Empty;
        public string RemarksDesription { get; set; } = string.Empty;
        public string UpdateTime { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to -1. The DataRow constructor sets FleetID, but neither constructor sets
        /// NewesetAlertIndex.
        /// </summary>
        public int FleetID { get; set; } = -1;

        public long NewesetAlertIndex { get; set; } = -1;
        /// <summary>
        /// The default uses the same "(lat,lng)" form that the DataRow constructor builds.
        /// </summary>
        public string Location { get; set; } = "(33.3,33.3)";
        public string Address { get; set; } = string.Empty;
        public string RPM { get; set; } = string.Empty;
        public string Load { get; set; } = string.Empty;
        public string FuelLevel { get; set; }  = string.Empty;
        public string BatteryVoltage { get; set; } = string.Empty;
        public eUnitStatus Status { get; set; } = eUnitStatus.disconnected;
        public bool IsOn { get; set; }
        public string EngineHours { get; set; } = string.Empty;
        public string GpsDescription { get; set; } = string.Empty;
        public eGeneratorMode WorkingMode { get; set; } = eGeneratorMode.Auto;
        public string CoolantTemperature { get; set; } = string.Empty; 
        public string Frequency { get; set; } = string.Empty;
        public string PhaseVoltage { get; set; } = string.Empty;
        public string PhaseCurrent { get; set; } = string.Empty;
        public string SignalQuality { get; set; } = string.Empty;
        public List<generatorAlarm> Alarms { get; set; } = new List<generatorAlarm>();


        public liveAsset() { }

        /// <summary>
        /// Reads the descriptive, position and GPS columns. RPM, load, fuel, voltages, IsOn,
        /// WorkingMode, PanelTypeName, HasCommandsSupport and Alarms are not in the row, so they
        /// keep their defaults. Convert.ToString turns a DBNull column into an empty string, while
        /// the Int32 and DateTime conversions throw on DBNull.
        /// </summary>
        public liveAsset(int unitId, DataRow row)
        {
            ID = unitId;
            Name = Convert.ToString(row["name"]);
            PlateNumerDesription = Convert.ToString(row["platenumber"]);
            Description = Convert.ToString(row["description"]);
            RemarksDesription = Convert.ToString(row["remarks"]);
            // Example: company C, model M and year 2020 give "C/M (2020)"; an empty company column
            // gives "/M (2020)".
            ModelDesription = Convert.ToString(row["company"]) + "/" + Convert.ToString(row["model"]) + " (" + Convert.ToString(row["year"]) + ")";
            FleetID = Convert.ToInt32(row["fleetid"]);
            // Unlike gpstime, recordtime is converted with the default formatting, so its layout
            // follows the current culture.
            UpdateTime = Convert.ToString(row["recordtime"]);

            // The coordinates also go through Convert.ToString, so their decimal separator follows
            // the current culture.
            Location = "(" + Convert.ToString(row["lat"]) + "," + Convert.ToString(row["lng"]) + ")";
            Address = Convert.ToString(row["address"]);
            SignalQuality = Convert.ToString(row["signalQuality"]);
            // Any integer is cast without a range check, so an unknown code becomes an eUnitStatus
            // value with no named member.
            Status = (eUnitStatus)(Convert.ToInt32(row["status"]));

            string gpsTime = Convert.ToDateTime(row["gpstime"]).ToString("yyyy-MM-dd HH:mm:ss");
            string gpsSat = Convert.ToString(row["satellites"]);

            // The result reads "GPS Sat: ", then the satellite count, then ", Time: " and the GPS
            // time as yyyy-MM-dd HH:mm:ss.
            GpsDescription = "GPS Sat: " + gpsSat + ", Time: " + gpsTime;

        }

        /// <summary>
        /// Sets every property except PanelTypeName, HasCommandsSupport and NewesetAlertIndex,
        /// which keep their defaults. A null alarms argument is stored as null, replacing the empty
        /// list.
        /// </summary>
        public liveAsset(int id, string name, string description, string modelDesription, string plateNumerDesription, string remarksDesription, string updateTime, int fleetId, string location, string address, string rpm, string load, string fuelLevel, string batteryVoltage, eUnitStatus status, bool isOn, string engineHours, string gpsDescription, eGeneratorMode workingMode, string coolantTemperature, string frequency, string phaseVoltage, string phaseCurrent, string signalQuality, List<generatorAlarm> alarms)
        {
            ID = id;
            Name = name;
            Description = description;
            ModelDesription = modelDesription;
            PlateNumerDesription = plateNumerDesription;
            RemarksDesription = remarksDesription;
            UpdateTime = updateTime;
            FleetID = fleetId;
            Location = location;
            Address = address;
            RPM = rpm;
            Load = load;
            FuelLevel = fuelLevel;
            BatteryVoltage = batteryVoltage;
            Status = status;
            IsOn = isOn;
            EngineHours = engineHours;
            GpsDescription = gpsDescription;
            WorkingMode = workingMode;
            CoolantTemperature = coolantTemperature;
            Frequency = frequency;
            PhaseVoltage = phaseVoltage;
            PhaseCurrent = phaseCurrent;
            SignalQuality = signalQuality;
            Alarms = alarms;
        }
    }
}
