/*
 * Analytics summary result. Its lists and both summary panels start as empty objects, so none is
 * null after default construction, and IsAvailable starts false.
 */
using System.Collections.Generic;

namespace x_commonFENNORIO
{
    public class transferSummary : _baseTransfer
    {
        public bool IsAvailable { get; set; }
        public string Name { get; set; } = string.Empty;
        public List<analyticsGraphDataSetEntry> GraphPoints { get; set; } = new List<analyticsGraphDataSetEntry>();
        public analyticsSummary MainSummary { get; set; } = new analyticsSummary();
        public analyticsSummary SecondarySummary { get; set; } = new analyticsSummary();
        public List<analyticsHint> Hints { get; set; } = new List<analyticsHint>();

        public transferSummary()
        {
        }
    }
}
