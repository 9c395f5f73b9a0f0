/*
 * Daily analytics result holding a name, per-day data and hints; both lists stay null until
 * assigned.
 */
using System.Collections.Generic;

namespace x_commonFENNORIO
{
    public class transferDailySummary : _baseTransfer
    {      
        public string Name { get; set; }
        /// <summary>
        /// The three scores are private, so no code outside this class can read or set them.
        /// </summary>
        private float DrivingScore { get; set; }
        private float DisciplineScore { get; set; }
        private float ProductivityScore { get; set; }
        public List<analyticsDailyData> DailySummary { get; set; }
        public List<analyticsHint> Hints { get; set; }

        public transferDailySummary()
        {
        }
    }
}
