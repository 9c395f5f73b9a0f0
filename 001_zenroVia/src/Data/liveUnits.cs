/*
 * Models one live unit for display: time stamps, location, unit and driver names, and labels for
 * RPM, speed, fuel and battery voltage, each paired with a 0-100 gauge level, plus an address and
 * a status. The two text constructors parse the location string and derive gauge levels through
 * getGaugeLevel against the MAX_* constants; the first one also reformats the fuel and battery
 * labels to two decimals. The JSON constructor copies stored values unchanged, and the
 * parameterless one sets fixed defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Gms.Maps.Model;
using Newtonsoft.Json;
using x_commonFENNORIO;

namespace zenroVia.Data
{
	public class liveUnits
	{
        /// <summary>
        /// Indicates all maximum levels of all important gauges
        /// </summary>
        /// <remarks>
        /// Changes to these values will change the gauges level, therefore, changes to how things looks
        /// </remarks>
        #region MAX_RPM_LEVEL
        private const double MAX_RPM_LEVEL = 9999;
        #endregion

        #region MAX_SPEED_LEVEL
        /// <summary>
        /// With these maxima, a speed of 90 gives gauge level 50, and so does a fuel level of 25.
        /// </summary>
        private const double MAX_SPEED_LEVEL = 180;
        #endregion

        #region MAX_FUEL_LEVEL
        private const double MAX_FUEL_LEVEL = 50;
        #endregion

        #region MAX_BATTERY_VOLTAGE_LEVEL
        private const double MAX_BATTERY_VOLTAGE_LEVEL = 15;
        #endregion

        #region ID
        public int ID { get; set; }
		#endregion

        #region PriraliaUpdateTime
        public string PriraliaUpdateTime { get; set; }
		#endregion

        #region UnitTransmittedTime
        public string UnitTransmittedTime { get; set; }
		#endregion

        #region Location
        /// <summary>
        /// Set through updateLocation by the two text constructors.
        /// </summary>
        public LatLng Location { get; set; }
		#endregion

        #region UnitName
        public string UnitName { get; set; }
		#endregion

        #region DriverName
        public string DriverName { get; set; }
		#endregion

        #region RPMLabel
        public string RPMLabel { get; set; }
		#endregion

        #region RMPGaugeLevel
        public int RPMGaugeLevel { get; set; }
		#endregion

        #region SpeedLabel
        public string SpeedLabel { get; set; }
		#endregion

        #region SpeedGaugeLevel
        public int SpeedGaugeLevel { get; set; }
		#endregion

        #region FuelLevelLabel
        public string FuelLevelLabel { get; set; }
		#endregion

        #region FuelLevelGaugeLevel
        public int FuelLevelGaugeLevel { get; set; }
		#endregion

        #region BatteryVoltageLabel
        public string BatteryVoltageLabel { get; set; }
		#endregion

        #region BatteryLevelGaugeLevel
        public int BatteryGaugeLevel { get; set; }
		#endregion

        #region Address
        public string Address { get; set; }
		#endregion

        #region Status
        /// <summary>
        /// Stays disconnected unless the status-taking constructor or the JSON constructor sets it.
        /// </summary>
        public eUnitStatus Status { get; set; } = eUnitStatus.disconnected;
        #endregion

        public liveUnits(int id, string priraliaUpdateTimeStamp, string unitTransmittedTimeStamp, string location, string unitName, string driverName, string rpm, string speed, string fuelLevel, string batteryVoltage, string address)
        {
            ID = id;
            PriraliaUpdateTime = priraliaUpdateTimeStamp;
            UnitTransmittedTime = unitTransmittedTimeStamp;
            updateLocation(location);
            UnitName = unitName;
            DriverName = driverName;
            RPMLabel = rpm;
            RPMGaugeLevel = getGaugeLevel(rpm, MAX_RPM_LEVEL);
            SpeedLabel = speed;
            SpeedGaugeLevel = getGaugeLevel(speed, MAX_SPEED_LEVEL);
            // An empty or "-" fuel value keeps the raw label and a zero gauge; any other value
            // must parse as an invariant-culture number, or the conversion below throws out of the
            // constructor.
            if(fuelLevel == "" || fuelLevel == "-")
            {
                FuelLevelLabel = fuelLevel;
                FuelLevelGaugeLevel = 0;
            }
            else
            {
                // The "n2" format uses the current culture: "12.5", parsed with a dot, becomes
                // "12.50" under an English culture, with group separators for thousands.
                FuelLevelLabel = string.Format("{0:n2}", Convert.ToDouble(fuelLevel, CultureInfo.InvariantCulture));
                    FuelLevelGaugeLevel = getGaugeLevel(fuelLevel, MAX_FUEL_LEVEL);
            }
            if (batteryVoltage == "" || batteryVoltage == "-")
            {
                BatteryVoltageLabel = batteryVoltage;
            }
            else
            {
                BatteryVoltageLabel = string.Format("{0:n2}", Convert.ToDouble(batteryVoltage, CultureInfo.InvariantCulture));
            }
            // Runs for "" and "-" as well; getGaugeLevel turns both into 0.
            BatteryGaugeLevel = getGaugeLevel(batteryVoltage, MAX_BATTERY_VOLTAGE_LEVEL);
            Address = address;
        }

        /// <summary>
        /// Unlike the first constructor, this one stores the labels exactly as given, also treats a
        /// fuel value of " - " as missing, and takes the status from the caller.
        /// </summary>
        public liveUnits(int id, string priraliaUpdateTime, string unitTransmittedTime, string location, string unitName, string driverName, string rpm, string speed, string fuelLevel, string batteryVoltage, string address, eUnitStatus status)
        {
            ID = id;
            PriraliaUpdateTime = priraliaUpdateTime;
            UnitTransmittedTime = unitTransmittedTime;
            updateLocation(location);
            UnitName = unitName;
            DriverName = driverName;
            RPMLabel = rpm;
            RPMGaugeLevel = getGaugeLevel(rpm, MAX_RPM_LEVEL);
            SpeedLabel = speed;
            SpeedGaugeLevel = getGaugeLevel(speed, MAX_SPEED_LEVEL);
            if (fuelLevel == "" || fuelLevel == "-" || fuelLevel == " - ")
            {
                FuelLevelLabel = fuelLevel;
                FuelLevelGaugeLevel = 0;
            }
            else
            {
                FuelLevelLabel = fuelLevel;
                FuelLevelGaugeLevel = getGaugeLevel(fuelLevel, MAX_FUEL_LEVEL);
            }
            BatteryVoltageLabel = batteryVoltage;
            BatteryGaugeLevel = getGaugeLevel(batteryVoltage, MAX_BATTERY_VOLTAGE_LEVEL);
            Address = address;
            Status = status;
        }

        /// <summary>
        /// Used by Newtonsoft.Json: the parameter names mirror the property names, so stored gauge
        /// levels and the location are restored without parsing again.
        /// </summary>
        [JsonConstructor]
        public liveUnits(int iD, string priraliaUpdateTime, string unitTransmittedTime, LatLng location, string unitName, string driverName, string rPMLabel, int rPMGaugeLevel, string speedLabel, int speedGaugeLevel, string fuelLevelLabel, int fuelLevelGaugeLevel, string batteryVoltageLabel, int batteryGaugeLevel, string address, eUnitStatus status)
        {
            ID = iD;
            PriraliaUpdateTime = priraliaUpdateTime;
            UnitTransmittedTime = unitTransmittedTime;
            Location = location;
            UnitName = unitName;
            DriverName = driverName;
            RPMLabel = rPMLabel;
            RPMGaugeLevel = rPMGaugeLevel;
            SpeedLabel = speedLabel;
            SpeedGaugeLevel = speedGaugeLevel;
            FuelLevelLabel = fuelLevelLabel;
            FuelLevelGaugeLevel = fuelLevelGaugeLevel;
            BatteryVoltageLabel = batteryVoltageLabel;
            BatteryGaugeLevel = batteryGaugeLevel;
            Address = address;
            Status = status;
        }

        public liveUnits()
        {
            ID = 0;
            PriraliaUpdateTime = "";
            UnitTransmittedTime = "";
            // The default location is fixed at latitude 35, longitude 24, not at 0,0 as used when
            // parsing fails.
            Location = new LatLng(35f, 24f);
            UnitName = "";
            DriverName = "";
            RPMLabel = "0";
            RPMGaugeLevel = 0;
            SpeedLabel = "0";
            SpeedGaugeLevel = 0;
            FuelLevelLabel = "0";
            FuelLevelGaugeLevel = 0;
            BatteryVoltageLabel = "0";
            BatteryGaugeLevel = 0;
            Address = "";
            Status = eUnitStatus.disconnected;
        }

        /// <summary>
        /// Drops the first and last characters, then splits on commas, so "(35.1,24.2)" becomes
        /// LatLng(35.1, 24.2). Any failure, such as null, a one-part string or a non-number, sets
        /// the location to 0,0.
        /// </summary>
        private void updateLocation(string location)
        {
            try
            {
                location = location.Remove(0, 1);
                location = location.Remove(location.Length - 1, 1);
                string[] cLoc = location.Split(new string[] { "," }, StringSplitOptions.None);
                Location = new LatLng(Convert.ToDouble(cLoc[0], CultureInfo.InvariantCulture), Convert.ToDouble(cLoc[1], CultureInfo.InvariantCulture));
            }
            catch(Exception)
            {
                Location = new LatLng(0, 0);
            }
        }

        /// <summary>
        /// Returns value / max * 100 rounded to an int, so RPM "4999.5" gives 50. Results above 100
        /// or below 0 give 0, as do "-", an empty string and a non-numeric string; a null string
        /// converts as 0.
        /// </summary>
        private int getGaugeLevel(string strLevel, double constMaxLevel)
        {
            if(strLevel == "-")
            {
                return 0;
            }
            try
            {

                // Speed "200" gives 111, which is out of range, so 0 is returned rather than a
                // full gauge.
                int nLevel = Convert.ToInt32((Convert.ToDouble(strLevel, CultureInfo.InvariantCulture) / constMaxLevel) * 100);
                if (nLevel > 100 || nLevel < 0)
                    return 0;
                return nLevel;
            }
            catch(FormatException)
            {
                
            }
            return 0;
        }
    }
}
