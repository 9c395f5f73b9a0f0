/*
 * Defines the serializable records that describe one dashboard or report run. Each record sits in
 * a session wrapper next to a shared sessionBase meta block, which SetMetaFromCustomerSuccess
 * fills from a CustomerSuccess object. The record constructors format every DateTime through
 * clsSystem.DateTimeByElasticFormat. They also build a TimeMeta from the range bounds and the
 * execution duration. The caller builds the record, assigns it to the wrapper and fills the meta,
 * in either order, before serializing.
 */
using System.Runtime.Serialization;
using System;

namespace jalleLio
{
    public class sessionDashboard
    {
        [DataMember]
        public customerSuccessDashboards Dashboard { get; set; }

        /// <summary>
        /// Initialized at construction so SetMetaFromCustomerSuccess can assign its properties
        /// directly; if Meta were later set to null, that method would throw.
        /// </summary>
        [DataMember]
        public sessionBase Meta { get; set; } = new sessionBase();
        /// <summary>
        /// Overwrites App, ScreenResolution, Struct, UserInfo and Culture on each call, creating
        /// new Struct and UserInfo objects rather than editing existing ones. Throws if
        /// customerSuccess or its ServerMetaData is null.
        /// </summary>
        public void SetMetaFromCustomerSuccess(CustomerSuccess customerSuccess)
        {
            // App is a fixed literal rather than a value read from customerSuccess.
            Meta.App = "ZonMax";
            Meta.ScreenResolution = customerSuccess._screenResolution;
            Meta.Struct = new Struct()
            {
                FleetsCount = customerSuccess.ServerMetaData.FleetsCount,
                GroupsCount = customerSuccess.ServerMetaData.GroupsCount,
                UnitsCount = customerSuccess.ServerMetaData.UnitsCount
            };
            // Organization and user type come from the server metadata, while UUID is read from a
            // field on customerSuccess itself.
            Meta.UserInfo = new UserInfo()
            {
                Organization = customerSuccess.ServerMetaData.OrganizationName,
                UserType = customerSuccess.ServerMetaData.UserType,
                UUID = customerSuccess._hashedUserNameUUID
            };
            Meta.Culture = customerSuccess.Culture;
        }
    }


    [DataContract]
    public class customerSuccessDashboards
    {
        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public string DashboardScope { get; set; } = string.Empty;

        [DataMember]
        public string DashboardName { get; set; } = string.Empty;

        [DataMember]
        public string DashboardPeriodTime { get; set; } = string.Empty;

        [DataMember]
        public TimeMeta TimeMeta { get; set; }

        /// <summary>
        /// The timestamp is formatted into TimeStamp only, while the start, end and duration go
        /// into TimeMeta. A dashboard record therefore carries its creation time separately from
        /// the range it covers.
        /// </summary>
        public customerSuccessDashboards(DateTime timestamp, DateTime dashboardStartTime, DateTime dashboardEndTime, string dashboardName, string dashboardPeriod, string dashboardScope, double reportExecutionDuration)
        {
            TimeStamp = clsSystem.DateTimeByElasticFormat(timestamp);
            DashboardName = dashboardName;
            DashboardPeriodTime = dashboardPeriod;
            DashboardScope = dashboardScope;
            TimeMeta = new TimeMeta(dashboardStartTime, dashboardEndTime, reportExecutionDuration);
        }
    }


    [DataContract]
    public class sessionReport
    {
        [DataMember]
        public customerSuccessReports Report { get; set; }

        [DataMember]
        public sessionBase Meta { get; set; } = new sessionBase();
        /// <summary>
        /// Same mapping as the dashboard wrapper except that Culture is never assigned, so
        /// Meta.Culture keeps whatever value sessionBase gives it.
        /// </summary>
        public void SetMetaFromCustomerSuccess(CustomerSuccess customerSuccess)
        {
            Meta.App = "ZonMax";
            Meta.ScreenResolution = customerSuccess._screenResolution;
            Meta.Struct = new Struct()
            {
                FleetsCount = customerSuccess.ServerMetaData.FleetsCount,
                GroupsCount = customerSuccess.ServerMetaData.GroupsCount,
                UnitsCount = customerSuccess.ServerMetaData.UnitsCount
            };
            Meta.UserInfo = new UserInfo()
            {
                Organization = customerSuccess.ServerMetaData.OrganizationName,
                UserType = customerSuccess.ServerMetaData.UserType,
                UUID = customerSuccess._hashedUserNameUUID
            };
        }
    }

    [DataContract]
    public class customerSuccessReports
    {
        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public string ReportScope { get; set; } = string.Empty;

        [DataMember]
        public TimeMeta TimeMeta { get; set; }

        [DataMember]
        public string ReportTemplate { get; set; } = string.Empty;

        [DataMember]
        public string FieldsInUse { get; set; } = string.Empty;

        [DataMember]
        public string ReportExecutionResult { get; set; } = string.Empty;

        [DataMember]
        public long ReportExecutionRowCount { get; set; }

        /// <summary>
        /// commaSeparatedFields is stored whole in FieldsInUse without being split. The execution
        /// result and row count are copied unchanged.
        /// </summary>
        public customerSuccessReports(DateTime timestamp, DateTime reportRangeStartTime, DateTime reportRangeEndTime,
            string reportTemplate, string commaSeparatedFields, string nodeReportScope,
            double reportExecutionDuration, string executionResult, long rowCount)
        {
            TimeStamp = clsSystem.DateTimeByElasticFormat(timestamp);
            ReportTemplate = reportTemplate;
            FieldsInUse = commaSeparatedFields;
            ReportScope = nodeReportScope;
            TimeMeta = new TimeMeta(reportRangeStartTime, reportRangeEndTime, reportExecutionDuration);
            ReportExecutionResult = executionResult;
            ReportExecutionRowCount = rowCount;
        }
    }

    /// <summary>
    /// Both members have defaults, so a new instance serializes as a zero unit count and an empty
    /// node string.
    /// </summary>
    [DataContract]
    public class Scope
    {
        [DataMember]
        public int UnitsCount { get; set; } = 0;

        [DataMember]
        public string StructNode { get; set; } = string.Empty;
    }

    [DataContract]
    public class TimeMeta
    {
        [DataMember]
        public string StartTime { get; set; } = string.Empty;

        [DataMember]
        public string EndTime { get; set; } = string.Empty;

        [DataMember]
        public double TotalDays { get; set; } = 0;

        [DataMember]
        public double ExecutionDuration { get; set; } = 0;

        public TimeMeta(DateTime startTime, DateTime endTime, double executionDuration)
        {
            StartTime = clsSystem.DateTimeByElasticFormat(startTime);
            EndTime = clsSystem.DateTimeByElasticFormat(endTime);
            // Span rounded to two decimals. A 36-hour range gives 1.5, a 10-hour range gives
            // 0.4166…, which becomes 0.42, and an end before the start gives a negative value.
            TotalDays = Math.Round((endTime - startTime).TotalDays, 2);
            ExecutionDuration = executionDuration;
        }
    }
}
