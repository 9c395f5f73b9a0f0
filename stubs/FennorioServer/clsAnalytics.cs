// Stand-in for the vendor's backend: the analytics the replacement server computes from the daily
// history in data.json for getAnalytics.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using x_commonFENNORIO;

namespace FennorioServer
{
    /// <summary>
    /// Summaries, hints and graph points over a set of units; a fleet or group is the sum of its
    /// units. Day 0 is today.
    /// </summary>
    public static class clsAnalytics
    {
        public const int MAX_GRAPH_POINTS = 240;
        public const int LOW_FUEL_LEVEL = 25;

        /// <summary>
        /// The last given days. Gauges 0-100: top = share of days the units ran, left = 100 less 5
        /// per alert, right = running hours against all hours. Footers: litres used, saved share of
        /// spent plus saved (%), alert count, running hours, running hours a day.
        /// </summary>
        public static analyticsSummary BuildSummary(clsServerData data, List<clsUnitData> units, int days)
        {
            int spent = 0;
            int saved = 0;
            int daysRunning = 0;

            for (int day = 0; day < days; day++)
            {
                int daySpent = units.Sum(unit => unit.SpentOnDay(day));

                spent += daySpent;
                saved += units.Sum(unit => unit.SavedOnDay(day));
                if (daySpent > 0)
                {
                    daysRunning++;
                }
            }

            double litres = 0;
            double runHours = 0;

            foreach (clsUnitData unit in units)
            {
                double unitLitres = Enumerable.Range(0, days).Sum(day => unit.SpentOnDay(day)) / data.FuelPricePerLitre;

                litres += unitLitres;
                if (unit.LitresPerHour > 0)
                {
                    runHours += unitLitres / unit.LitresPerHour;
                }
            }

            DateTime from = DateTime.Today.AddDays(1 - days);
            int alerts = data.Alerts.Count(alert => alert.Time >= from && units.Any(unit => unit.Live.ID == alert.UnitId));
            int savedShare = (spent + saved == 0) ? 0 : (int)Math.Round(100.0 * saved / (spent + saved));

            return new analyticsSummary(Math.Max(0, 100 - 5 * alerts),
                                        (int)Math.Round(100 * runHours / (24.0 * days * units.Count)),
                                        100 * daysRunning / days,
                                        Math.Round(litres),
                                        savedShare.ToString(CultureInfo.InvariantCulture),
                                        alerts.ToString(CultureInfo.InvariantCulture),
                                        Math.Round(runHours, 1),
                                        Math.Round(runHours / days));
        }

        /// <summary>
        /// One hint per silent unit, alarm and low fuel level, and one on how this week's spending
        /// compares with the week before.
        /// </summary>
        public static List<analyticsHint> BuildHints(List<clsUnitData> units)
        {
            List<string> texts = new List<string>();

            foreach (clsUnitData unit in units)
            {
                if (unit.Live.Status == eUnitStatus.disconnected)
                {
                    texts.Add(unit.Live.Name + " has not reported since " + unit.LastUpdate.ToString(clsServerData.TIME_FORMAT, CultureInfo.InvariantCulture) + ".");
                    continue;
                }

                foreach (generatorAlarm alarm in unit.Live.Alarms)
                {
                    texts.Add(unit.Live.Name + ": " + alarm.Description + ". Check the unit, then reset its alarms.");
                }

                double fuel;
                if (double.TryParse(unit.Live.FuelLevel, NumberStyles.Float, CultureInfo.InvariantCulture, out fuel) && fuel < LOW_FUEL_LEVEL)
                {
                    texts.Add(unit.Live.Name + " has " + unit.Live.FuelLevel + "% fuel left: plan a refill.");
                }
            }

            int thisWeek = Enumerable.Range(0, 7).Sum(day => units.Sum(unit => unit.SpentOnDay(day)));
            int weekBefore = Enumerable.Range(7, 7).Sum(day => units.Sum(unit => unit.SpentOnDay(day)));

            if (weekBefore > 0)
            {
                int change = (int)Math.Round(100.0 * (thisWeek - weekBefore) / weekBefore);
                texts.Add("Spending of the last 7 days is " + Math.Abs(change) + "% " + (change >= 0 ? "higher" : "lower") + " than the week before.");
            }

            string today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return texts.Select((text, index) => new analyticsHint(index + 1, today, text)).ToList();
        }

        /// <summary>
        /// Daily spent/saved sums, newest first, as many days as the longest history (at most 240).
        /// </summary>
        public static List<analyticsGraphDataSetEntry> BuildGraph(List<clsUnitData> units)
        {
            List<analyticsGraphDataSetEntry> points = new List<analyticsGraphDataSetEntry>();
            int days = Math.Min(MAX_GRAPH_POINTS, units.Max(unit => unit.Spent.Count));

            for (int day = 0; day < days; day++)
            {
                string date = DateTime.Today.AddDays(-day).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                points.Add(new analyticsGraphDataSetEntry(date, units.Sum(unit => unit.SpentOnDay(day)), units.Sum(unit => unit.SavedOnDay(day))));
            }

            return points;
        }
    }
}
