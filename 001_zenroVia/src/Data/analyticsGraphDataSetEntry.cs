/*
 * Carries one dated entry of the analytics graph data set, holding an amount spent and an amount
 * saved as whole numbers.
 */
namespace zenroVia.Data
{
    public class analyticsGraphDataSetEntry
    {
        public string Date { get; set; }
        public int SpentValue { get; set; }
        public int SavedValue { get; set; }

        [Newtonsoft.Json.JsonConstructor]
        public analyticsGraphDataSetEntry(string dateEntry, int spentValue, int savedValue)
        {
            Date = dateEntry;
            SpentValue = spentValue;
            SavedValue = savedValue;
        }
    }
}
