/*
 * Leaf-level types: the per-unit live data, the unit node, and a four-bucket status counter used
 * by fleets and groups. Each switch here maps statuses to active, off or disconnected, and the
 * switches differ in how they treat idle.
 */
using System.Runtime.Serialization;

namespace x_commonFENNORIO
{
    [DataContract]
    public class LiveAssetsCount
    {
        [DataMember(Name = "ActiveCount")]
        public int ActiveCount { get; set; }
        [DataMember(Name = "OffCount")]
        public int OffCount { get; set; }
        [DataMember(Name = "DisconnectedCount")]
        public int DisconnectedCount { get; set; }
        [DataMember(Name = "AlarmsCount")]
        public int AlarmsCount { get; set; }

        /// <summary>
        /// Adds one to the bucket for the status: off, active for on, moving and stop, or
        /// disconnected. Idle and any other status are ignored here.
        /// </summary>
        public void Add(eUnitStatus status)
        {
            switch (status)
            {
                case eUnitStatus.off:
                    OffCount++;
                    break;
                case eUnitStatus.on:
                case eUnitStatus.moving:
                case eUnitStatus.stop:
                    ActiveCount++;
                    break;
                case eUnitStatus.disconnected:
                    DisconnectedCount++;
                    break;
                default:
                    break;
            }
        }
    }

    [DataContract]
    public class treeUnitLive
    {
        /// <summary>
        /// The JSON names carry prefixes set in each DataMember, not the property names.
        /// </summary>
        [DataMember(Name = "treeUnitLiveStatus")]
        public eUnitStatus Status { get; set; } = eUnitStatus.disconnected;
        [DataMember(Name = "treeUnitHasAlarm")]
        public bool HasAlarm { get; set; }
        [DataMember(Name = "treeUnitLiveAddress")]
        public string Address { get; set; } = string.Empty;
        [DataMember(Name = "treeUnitLiveBatteryLevel")]
        public string BatteryLevel { get; set; } = string.Empty;
        [DataMember(Name = "treeUnitLiveRPM")]
        public string RPM { get; set; } = string.Empty;
        [DataMember(Name = "treeUnitLiveFuelLevel")]
        public string FuelLevel { get; set; } = string.Empty;

        /// <summary>
        /// Status and Address are always kept. For a disconnected unit the readings stay empty and
        /// HasAlarm stays false, whatever was passed.
        /// </summary>
        public treeUnitLive(eUnitStatus status, string address, string batteryLevel, string rpm, string fuelLevel, bool hasAlarm = false)
        {
            Status = status;
            Address = address;

            if(status != eUnitStatus.disconnected)
            {
                RPM = rpm;
                BatteryLevel = batteryLevel;
                FuelLevel = fuelLevel;
                HasAlarm = hasAlarm;
            }
        }
    }

    [DataContract]
    public class treeUnit : treeNode
    {
        [DataMember(Name = "treeUnitLiveData")]
        public treeUnitLive Live { get; set; }

        /// <summary>
        /// Live may be left null, but IsFilterMatch and the group recount read Live.Status and need
        /// it set.
        /// </summary>
        public treeUnit(int id, string name, treeUnitLive liveData = null) : base(id, name)
        {
            CellType = eCellSearchType.generator;
            Live = liveData;
        }

        /// <summary>
        /// Idle counts as active here. Example: a moving unit with statusActive false returns
        /// false, and an off unit with statusOff true returns true. Any status outside the listed
        /// cases returns false.
        /// </summary>
        public override bool IsFilterMatch(bool statusActive, bool statusOff, bool statusDisconnected)
        {
            switch (Live.Status)
            {
                case eUnitStatus.off:
                    if(statusOff) { return true; }
                    break;
                case eUnitStatus.on:
                case eUnitStatus.moving:
                case eUnitStatus.stop:
                case eUnitStatus.idle:
                    if(statusActive) { return true; }
                    break;
                case eUnitStatus.disconnected:
                    if(statusDisconnected) { return true; }
                    break;
                default:
                    return false;
            }

            return false;
        }
    }
}
