using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace jalleLio
{
    #region ZON
    // Complex object for our service
    [DataContract]
    public abstract class ClientInfo
    {
        /// <summary>
        /// ClientInfo is abstract, so only derived records such as ClientInfoPriralia are ever
        /// instantiated. Members declared here are serialized before the derived members.
        /// </summary>
        [DataMember]
        public string App { get; set; }
        [DataMember]
        public string AppVersion { get; set; }
        [DataMember]
        public string LogInTime { get; set; }
        [DataMember]
        public string LogOutTime { get; set; }
        /// <summary>
        /// TotalDuration is a double with no unit fixed in this type. It is not computed from
        /// LogInTime and LogOutTime.
        /// </summary>
        [DataMember]
        public double TotalDuration { get; set; }
    }

    [DataContract]
    public class ClientInfoPriralia: ClientInfo
    {
        /// <summary>
        /// These members are serialized after the inherited ClientInfo members, because
        /// DataContract orders base-class members first.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int OrgId { get; set; }
    }

    [DataContract]
    public  class SessionInfo
    {
        /// <summary>
        /// This carries the same three time members as ClientInfo but without the App fields. The
        /// times are strings here too.
        /// </summary>
        [DataMember]
        public string LogInTime { get; set; }
        [DataMember]
        public string LogOutTime { get; set; }
        [DataMember]
        public double TotalDuration { get; set; }
    }

    [DataContract]
    public class TreeCount
    {
        /// <summary>
        /// The counts are stored as given, with no relation enforced between fleets, groups and
        /// units.
        /// </summary>
        [DataMember]
        public int FleetsCount { get; set; }

        [DataMember]
        public int GroupsCount { get; set; }

        [DataMember]
        public int UnitsCount { get; set; }
    }

    [DataContract]
    public class UserInformation
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public string OrgName { get; set; }

        /// <summary>
        /// UUID is a free-form string; no format is checked.
        /// </summary>
        [DataMember]
        public string UUID { get; set; }
    }
    #endregion

    [DataContract]
    public class Session
    {
        /// <summary>
        /// There is no parameterless constructor. DataContractSerializer can still deserialize
        /// Session because it does not call constructors.
        /// </summary>
        public Session(SessionClient clientSession, SessionServerMetaData metaData)
        {
            ClientSession = clientSession;
            ServerMetaData = metaData;
        }

        /// <summary>
        /// Wire names are fixed by Name, so renaming these properties keeps the format.
        /// ClientSession is written as "ClientMetaData", which is also the name of the member
        /// inside SessionClient. The two sit at different nesting levels.
        /// </summary>
        [DataMember(Name="ServerMetaData")]
        public SessionServerMetaData ServerMetaData { get; set; }

        [DataMember(Name = "ClientMetaData")]
        public SessionClient ClientSession { get; set; }
    }

    [DataContract]
    public class SessionClient
    {
        /// <summary>
        /// Client meta data include LogInTime, LogOutTime, TotalDuration
        /// </summary>
        [DataMember(Name = "ClientMetaData")]
        public SessionClientMetaData ClientMetaData { get; set; }

        /// <summary>
        /// Screens has no initializer, so it is null until a producer assigns a list.
        /// </summary>
        [DataMember(Name = "Screens")]
        public List<ScreenSession> Screens { get; set; }

        [DataMember]
        public List<Dictionary<string,int>> GeneralClickEvents { get; set; } = new List<Dictionary<string, int>>();
    }

    [DataContract]
    public class SessionServerMetaData
    {
        /// <summary>
        /// The counts are copied as given, with no check for negative values.
        /// </summary>
        public SessionServerMetaData(string organizationName, string userType, int fleetsCount, int groupsCount, int unitsCount)
        {
            OrganizationName = organizationName;
            UserType = userType;
            FleetsCount = fleetsCount;
            GroupsCount = groupsCount;
            UnitsCount = unitsCount;
        }
        /// <summary>
        /// This lets callers build an empty instance and fill it by property; the strings start as
        /// string.Empty and the counts as zero.
        /// </summary>
        public SessionServerMetaData()
        {
            
        }

        /// <summary>
        /// DataContractSerializer does not run constructors or property initializers when it reads
        /// a record, so the string.Empty defaults here only hold for objects built in code. A
        /// deserialized record that lacks this member gets null.
        /// </summary>
        [DataMember(Name = "OrganizationName")]
        public string OrganizationName { get; set; } = string.Empty;

        [DataMember(Name = "UserType")]
        public string UserType { get; set; } = string.Empty;

        /// <summary>
        /// The wire names carry a "Cs" prefix while the properties do not. Renaming the property is
        /// safe, but changing Name changes the serialized field that consumers read.
        /// </summary>
        [DataMember(Name = "CsFleetsCount")]
        public int FleetsCount { get; set; }

        [DataMember(Name = "CsGroupsCount")]
        public int GroupsCount { get; set; }

        [DataMember(Name = "CsUnitsCount")]
        public int UnitsCount { get; set; }
    }

    [DataContract]
    public class SessionClientMetaData
    {
        /// <summary>
        /// These are real DateTime and TimeSpan values, unlike the string times in ClientInfo,
        /// SessionInfo and sessionELSBase. TotalDuration is not derived from the two times here, so
        /// nothing keeps it equal to LogOutTime minus LogInTime.
        /// </summary>
        [DataMember(Name = "LogInTime")]
        public DateTime LogInTime { get; set; }

        [DataMember(Name = "LogOutTime")]
        public DateTime LogOutTime { get; set; }

        [DataMember(Name = "TotalDuration")]
        public TimeSpan TotalDuration { get; set; }

        /// <summary>
        /// An empty UserUUID is the default when built in code.
        /// </summary>
        [DataMember]
        public string UserUUID { get; set; } = string.Empty;

        /// <summary>
        /// "Unknown" is set only when the object is constructed in code.
        /// </summary>
        [DataMember]
        public string ScreenResolution { get; set; } = "Unknown";


    }

    /// <summary>
    /// ScreenSession is a class that hold the meta data and action details associated with 1 screen in ZON
    /// that will be serialize and used by CoreCS to display session data 
    /// </summary>
    [DataContract]
    public class ScreenSession
    {
        /// <summary>
        /// Duration of the screen
        /// </summary>
        [DataMember(Name = "ScreenDuration")]
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// Number of times the screen has been opened
        /// </summary>
        [DataMember(Name = "AppearCount")]
        public int AppearCount { get; set; }

        /// <summary>
        /// Name of the screen in English e.g. "Map", "Overview"
        /// </summary>
        [DataMember(Name = "ScreenName")]
        public string ScreenName { get; set; } = string.Empty;

        /// <summary>
        /// <para>List of ScreenAction: total number of times each screen event has been invoked</para>
        /// </summary>
        [DataMember(Name = "ScreenActions")]
        public List<ScreenAction> Actions { get; set; } = new List<ScreenAction>();
    }

    /// <summary>
    /// ScreenAction is an action be it an event e.g. clicking a button, or toggling a switch
    /// </summary>
    [DataContract]
    public class ScreenAction
    {
        /// <summary>
        /// ScreenAction constructor
        /// </summary>
        /// <param name="actionName">The name of the clickable event e.g. "Main", "Panel"</param>
        /// <param name="actionCount">Number of times the event has been invoked</param>
        public ScreenAction(string actionName, int actionCount)
        {
            // This constructor is for building actions in code. Deserialization bypasses it and
            // sets ActionName and ActionCount straight from the data.
            ActionName = actionName;
            ActionCount = actionCount;
        }

        /// <summary>
        /// Name of the event e.g. "Main", "Panel"
        /// </summary>
        [DataMember(Name = "ScreenActionName")]
        public string ActionName { get; set; } = string.Empty;

        /// <summary>
        /// Number of times the event has been invoked
        /// </summary>
        [DataMember(Name = "ActionCount")]
        public int ActionCount { get; set; }

    }
    /// <summary>
    /// GeneralAction keeps the action timestamp as a string, so its format is up to the producer.
    /// </summary>
    [DataContract]
    public class GeneralAction
    {
        [DataMember(Name = "GeneralActionName")]
        public string ActionName { get; set; } = string.Empty;

        [DataMember(Name = "ActionTimeStamp")]
        public string ActionTimeStamp { get; set; } = string.Empty;
    }

    #region New Data Contracts

    /// <summary>
    /// sessionBase is a class that hold the meta data associated with each session record
    /// </summary>
    [DataContract]
    public class sessionBase
    {
        [DataMember]
        public string App { get; set; } = string.Empty;
        /// <summary>
        /// These initializers mean a sessionBase built in code never has a null Struct or UserInfo.
        /// A deserialized one can still have null in either member if the member was absent from
        /// the input.
        /// </summary>
        [DataMember]
        public Struct Struct { get; set; } = new Struct();
        [DataMember]
        public UserInfo UserInfo { get; set; } = new UserInfo();

        /// <summary>
        /// "Unknown" is only a code-side default. Input that omits the member leaves null after
        /// deserialization.
        /// </summary>
        [DataMember]
        public string ScreenResolution { get; set; } = "Unknown";

        [DataMember]
        public string Culture { get; set; } = "Unknown";
    }

    /// <summary>
    /// sessionELSBase is a class that adds some meta for ELS readable timestamp and duration
    /// </summary>
    [DataContract]
    public class sessionELSBase : sessionBase
    {
        /// <summary>
        /// SessionDuration is a float stored independently of the two time strings. Nothing here
        /// keeps it consistent with them.
        /// </summary>
        [DataMember]
        public float SessionDuration { get; set; }

        /// <summary>
        /// The "2001-01-01 00:00:00" default only applies to objects created with new. LogInTime
        /// and LogOutTime are plain strings, so their format is whatever the producer writes;
        /// nothing here parses or checks them.
        /// </summary>
        [DataMember]
        public string LogInTime { get; set; } = "2001-01-01 00:00:00";

        [DataMember]
        public string LogOutTime { get; set; } = "2001-01-01 00:00:00";
    }


    /// <summary>
    /// sessionView is a class definining the general datacontract for all views (Analytics, etc..)
    /// </summary>
    [DataContract]
    public class sessionView
    {
        /// <summary>
        /// Every named view inherits only these two members. The empty subclasses differ just by
        /// contract name, which is what separates, for example, Map from Reports in serialized
        /// data.
        /// </summary>
        [DataMember]
        public float Duration { get; set; }
        [DataMember]
        public int AppearCount { get; set; }
    }

    [DataContract]
    public class GeoInfo
    {
        [DataMember]
        public string Country { get; set; } = string.Empty;

        /// <summary>
        /// Country and Location are plain strings with no format rules.
        /// </summary>
        [DataMember]
        public string Location { get; set; } = string.Empty;

    }


    /// <summary>
    /// UserInfo is a class definining the UserInfo that will be part of the sessionBase
    /// </summary>
    [DataContract]
    public class UserInfo
    {
        /// <summary>
        /// These three fields start empty for objects built in code.
        /// </summary>
        [DataMember]
        public string UserType { get; set; } = string.Empty;

        [DataMember]
        public string Organization { get; set; } = string.Empty;

        [DataMember]
        public string UUID { get; set; } = string.Empty;
    }

    /// <summary>
    /// Struct is a class definining the Struct (Total Count of Fleets, Groups and Units) that will be part of the sessionBase
    /// </summary>
    [DataContract]
    public class Struct
    {
        /// <summary>
        /// These are the same three counts as SessionServerMetaData, but without the "Cs" wire
        /// prefix.
        /// </summary>
        [DataMember]
        public int FleetsCount { get; set; }
        [DataMember]
        public int GroupsCount { get; set; }
        [DataMember]
        public int UnitsCount { get; set; }
    }


    /// <summary>
    /// sessionZON is a class definining the datacontract for ZON sessions
    /// </summary>
    [DataContract]
    public class sessionZON : sessionELSBase
    {
        /// <summary>
        /// sessionZON and sessionZONv1 both declare ZonVersion but carry different view sets. The
        /// class chosen decides which views appear in the record.
        /// </summary>
        [DataMember]
        public string ZonVersion { get; set; } = string.Empty;

        [DataMember]
        public ZonViews Views { get; set; } = new ZonViews();

        [DataMember]
        public ZonPanels Panels { get; set; } = new ZonPanels();
    }


    /// <summary>
    /// sessionWZON is a class definining the datacontract for WZON sessions
    /// </summary>
    [DataContract]
    public class sessionWZON : sessionELSBase
    {
        /// <summary>
        /// WZON sessions record a Revision string instead of ZonVersion.
        /// </summary>
        [DataMember]
        public string Revision { get; set; } = string.Empty;

        [DataMember]
        public WZONViews Views { get; set; } = new WZONViews();
    }


    /// <summary>
    /// ZonPanels is a class definining the datacontract for ZON panels
    /// </summary>
    [DataContract]
    public class ZonPanels
    {
        [DataMember]
        public ZonPanel Events { get; set; } = new ZonPanel();
    }
    [DataContract]
    public class ZonPanel
    {
        /// <summary>
        /// Only the Main and Pin click types are counted, under Events.
        /// </summary>
        [DataMember]
        public ClickTypes ClickCount { get; set; } = new ClickTypes();
    }
    [DataContract]
    public class ClickTypes
    {
        [DataMember]
        public int Main { get; set; }

        [DataMember]
        public int Pin { get; set; }
    }


    /// <summary>
    /// sessionZONv1 is a class definining the datacontract for ZON sessions
    /// </summary>
    [DataContract]
    public class sessionZONv1 : sessionELSBase
    {
        [DataMember]
        public string ZonVersion { get; set; } = string.Empty;

        [DataMember]
        public ZonV1Views Views { get; set; } = new ZonV1Views();
    }

    /// <summary>
    /// Views is a class definining the general datacontract for Zon Views
    /// </summary>
    [DataContract]
    public class Views
    {
        /// <summary>
        /// IdleTime belongs to the base Views contract, so every app-specific views class writes it
        /// before its own members.
        /// </summary>
        [DataMember]
        public float IdleTime { get; set; }
    }
    /// <summary>
    /// ZonViews is a class definining the general datacontract for Zon Views
    /// </summary>
    [DataContract]
    public class ZonViews : Views
    {
        /// <summary>
        /// Each view is pre-created so producers can increment Duration and AppearCount without
        /// null checks. This holds only for objects built in code.
        /// </summary>
        [DataMember]
        public Map Map { get; set; } = new Map();

        [DataMember]
        public Overview Overview { get; set; } = new Overview();

        [DataMember]
        public Live Live { get; set; } = new Live();

        [DataMember]
        public Reports Reports { get; set; } = new Reports();

        [DataMember]
        public Activity Activity { get; set; } = new Activity();
    }

    /// <summary>
    /// WZONViews is a class definining the general datacontract for WZON Views
    /// </summary>
    [DataContract]
    public class WZONViews : Views
    {
        [DataMember]
        public Map Map { get; set; } = new Map();

        [DataMember]
        public Dashboards Dashboards { get; set; } = new Dashboards();

        [DataMember]
        public Reports Reports { get; set; } = new Reports();

        [DataMember]
        public Info Info { get; set; } = new Info();
    }

    /// <summary>
    /// ZonV1Views is a class definining the general datacontract for Zon v1 Views
    /// </summary>
    [DataContract]
    public class ZonV1Views : Views
    {
        [DataMember]
        public Map Map { get; set; } = new Map();

        [DataMember]
        public Panel Panel { get; set; } = new Panel();

        [DataMember]
        public Reports Reports { get; set; } = new Reports();

        [DataMember]
        public Details Details { get; set; } = new Details();

        /// <summary>
        /// This property's type is the class named System declared in this namespace. Inside the
        /// namespace, the simple name System resolves to that class, not the framework namespace.
        /// The using directives sit outside the namespace, so they still bind to the framework.
        /// </summary>
        [DataMember]
        public System System { get; set; } = new System();

        [DataMember]
        public Overview Overview { get; set; } = new Overview();
    }
    /// <summary>
    /// Map is a class definining the Map View datacontract
    /// </summary>
    [DataContract]
    public class Map : sessionView
    {
    }

    /// <summary>
    /// Panel is a class definining the Panel View datacontract
    /// </summary>
    [DataContract]
    public class Panel : sessionView
    {
    }

    /// <summary>
    /// Reports is a class definining the Reports View datacontract
    /// </summary>
    [DataContract]
    public class Reports : sessionView
    {
    }
    /// <summary>
    /// Details is a class definining the Details View datacontract
    /// </summary>
    [DataContract]
    public class Details : sessionView
    {
    }
    /// <summary>
    /// System is a class definining the Systems View datacontract
    /// </summary>
    [DataContract]
    public class System : sessionView
    {
    }
    /// <summary>
    /// Overview is a class definining the Overview View datacontract
    /// </summary>
    [DataContract]
    public class Overview : sessionView
    {
    }
    /// <summary>
    /// Dashboards is a class definining the Dashboards View datacontract
    /// </summary>
    [DataContract]
    public class Dashboards : sessionView
    {
    }
    /// <summary>
    /// Activity is a class definining the Activity View datacontract
    /// </summary>
    [DataContract]
    public class Activity : sessionView
    {
    }
    /// <summary>
    /// Analytics is a class definining the Analytics View datacontract
    /// </summary>
    [DataContract]
    public class Analytics : sessionView
    {
    }
    /// <summary>
    /// Live is a class definining the Live View datacontract
    /// </summary>
    [DataContract]
    public class Live : sessionView
    {
    }
    /// <summary>
    /// GeneratorActions is a class definining the Generator Actions View datacontract
    /// </summary>
    [DataContract]
    public class GeneratorActions : sessionView
    {
    }
    /// <summary>
    /// Immobilizer is a class definining the Immobilizer View datacontract
    /// </summary>
    [DataContract]
    public class Immobilizer : sessionView
    {
    }
    /// <summary>
    /// Events is a class definining the Events View datacontract
    /// </summary>
    [DataContract]
    public class Events : sessionView
    {
    }
    /// <summary>
    /// Search is a class definining the Search View datacontract
    /// </summary>
    [DataContract]
    public class Search : sessionView
    {
    }
    /// <summary>
    /// Info is a class definining the Info View datacontract
    /// </summary>
    [DataContract]
    public class Info : sessionView
    {
    }
    /// <summary>
    /// sessionPRIRALIA is a class definining the datacontract for PRIRALIA sessions
    /// </summary>
    [DataContract]
    public class sessionPRIRALIA : sessionELSBase
    {
        /// <summary>
        /// Platform defaults to empty for objects created in code.
        /// </summary>
        [DataMember]
        public string Platform { get; set; } = string.Empty;

        /// <summary>
        /// Version starts at 1 for objects created in code. A deserialized record missing Version
        /// reads as 0 instead.
        /// </summary>
        [DataMember]
        public float Version { get; set; } = 1;

        [DataMember]
        public PRIRALIAViews Views { get; set; } = new PRIRALIAViews();
    }
    /// <summary>
    /// sessionFENNORIO is a class definining the datacontract for FennorioLive sessions
    /// </summary>
    [DataContract]
    public class sessionFENNORIO : sessionELSBase
    {
        /// <summary>
        /// This mirrors sessionPRIRALIA; only the views type differs.
        /// </summary>
        [DataMember]
        public string Platform { get; set; } = string.Empty;

        [DataMember]
        public float Version { get; set; } = 1;

        /// <summary>
        /// The views type is spelled GEMETOViews while the session class is sessionFENNORIO; both
        /// names stand as declared.
        /// </summary>
        [DataMember]
        public GEMETOViews Views { get; set; } = new GEMETOViews();
    }
    /// <summary>
    /// sessionSPARKO is a class definining the datacontract for Sparko sessions
    /// </summary>
    [DataContract]
    public class sessionSPARKO : sessionELSBase
    {
        /// <summary>
        /// This mirrors sessionPRIRALIA; only the views type differs.
        /// </summary>
        [DataMember]
        public string Platform { get; set; } = string.Empty;

        [DataMember]
        public float Version { get; set; } = 1;

        [DataMember]
        public SPARKOViews Views { get; set; } = new SPARKOViews();
    }

    /// <summary>
    /// PRIRALIAViews is a class  holding list of views for the PRIRALIA Session
    /// </summary>
    [DataContract]
    public class PRIRALIAViews : Views
    {
        /// <summary>
        /// Analytics, Live, Events and Search are shared with the other two apps' view sets.
        /// Immobilizer appears only in this one.
        /// </summary>
        [DataMember]
        public Analytics Analytics { get; set; } = new Analytics();

        [DataMember]
        public Live Live { get; set; } = new Live();

        [DataMember]
        public Immobilizer Immobilizer { get; set; } = new Immobilizer();

        [DataMember]
        public Events Events { get; set; } = new Events();

        [DataMember]
        public Search Search { get; set; } = new Search();

        
    }

    /// <summary>
    /// GEMETOViews is a class  holding list of views for the FennorioLive Session
    /// </summary>
    [DataContract]
    public class GEMETOViews : Views
    {
        [DataMember]
        public Analytics Analytics { get; set; } = new Analytics();

        [DataMember]
        public Live Live { get; set; } = new Live();

        /// <summary>
        /// GeneratorActions appears only in the FennorioLive view set.
        /// </summary>
        [DataMember]
        public GeneratorActions GeneratorActions { get; set; } = new GeneratorActions();

        [DataMember]
        public Events Events { get; set; } = new Events();

        [DataMember]
        public Search Search { get; set; } = new Search();
        
    }
    /// <summary>
    /// SPARKOViews is a class  holding list of views for the Sparko Session
    /// </summary>
    [DataContract]
    public class SPARKOViews : Views
    {
        [DataMember]
        public Analytics Analytics { get; set; } = new Analytics();

        [DataMember]
        public Live Live { get; set; } = new Live();

        /// <summary>
        /// Info is shared with WZONViews.
        /// </summary>
        [DataMember]
        public Info Info { get; set; } = new Info();

        [DataMember]
        public Events Events { get; set; } = new Events();

        [DataMember]
        public Search Search { get; set; } = new Search();
        
    }

    #endregion
}
