/*
 * Result carrying one unit's live snapshot and its alert list; the default constructor fills both
 * with empty objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace x_commonFENNORIO
{
    public class transferLive : _baseTransfer
    {
        public liveAsset Live { get; set; } = new liveAsset();
        public List<alertsLogEntry> Alerts { get; set; } = new List<alertsLogEntry>();

        public transferLive()
        {
        }

        /// <summary>
        /// Json.NET uses this constructor when reading JSON. Null arguments are stored as null,
        /// replacing the empty defaults.
        /// </summary>
        [JsonConstructor]
        public transferLive(liveAsset liveUnit, List<alertsLogEntry> unitAlerts) 
        {
            Live = liveUnit;
            Alerts = unitAlerts;
        }
    }
}
