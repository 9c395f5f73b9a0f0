/*
 * One graph point: a date label with whole-number spent and saved values, unlike the float values
 * in analyticsDailyData.
 */
namespace x_commonFENNORIO
{
    public class analyticsGraphDataSetEntry
    {
        public string Date { get; set; } = string.Empty;
        public int SpentValue { get; set; }
        public int SavedValue { get; set; }

        public analyticsGraphDataSetEntry(string date, int spentValue, int savedValue)
        {
            Date = date;
            SpentValue = spentValue;
            SavedValue = savedValue;
        }
    }
}
