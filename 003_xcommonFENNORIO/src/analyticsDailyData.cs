/*
 * Holds one day's analytics values as floats, keyed by a date string whose format is not checked
 * here.
 */
namespace x_commonFENNORIO
{
    public class analyticsDailyData
    {
        public string Date { get; set; } = string.Empty;
        public float SpentValue { get; set; }
        public float SavedValue { get; set; }
        public float DistanceValue { get; set; }
        public float DrivingTimeValue { get; set; }
        public float IdleTimeValue { get; set; }
        public float FuelConsumedValue { get; set; }
        public float FuelDropsValue { get; set; }

        /// <summary>
        /// Arguments are positional and seven of them are float, so swapping two of them still
        /// compiles and silently stores values under the wrong names.
        /// </summary>
        public analyticsDailyData(string date, float spentValue, float savedValue, float distanceValue, float drivingTimeValue, float idleTimeValue, float fuelConsumedValue, float fuelDropsValue)
        {
            Date = date;
            SpentValue = spentValue;
            SavedValue = savedValue;
            DistanceValue = distanceValue;
            DrivingTimeValue = drivingTimeValue;
            IdleTimeValue = idleTimeValue;
            FuelConsumedValue = fuelConsumedValue;
            FuelDropsValue = fuelDropsValue;
        }
    }
}
