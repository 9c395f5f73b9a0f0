// Stand-in for the vendor's backend: a small replacement of the FENNORIO service the app talks to
// (paths under /talnotecServiceFENNORIO/Main/ and the customer-success report), answering from
// data.json with x_commonFENNORIO's transfer objects and serializers.
//   dotnet run --project stubs/FennorioServer -- --urls http://127.0.0.1:5080 [--MinAppVersion 1.03] [--CustomerSuccessLog PATH]

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using jalleLio;
using x_commonFENNORIO;

namespace FennorioServer
{
    public static class Program
    {
        public const string BASE_PATH = "/talnotecServiceFENNORIO/Main/";
        public const string CUSTOMER_SUCCESS_PATH = "/CustomerSuccess/LogCustomerSuccess";

        private const string RATED_RPM = "1500";
        private const string RATED_FREQUENCY = "50";
        private const string RATED_VOLTAGE = "230";

        private static readonly Type[] STRUCTURE_TYPES = new Type[] { typeof(SessionServerMetaData), typeof(transferStructure), typeof(treeFleet), typeof(treeGroup), typeof(treeUnit) };

        private static readonly object _lock = new object();
        private static readonly Dictionary<string, clsUserData> _tokens = new Dictionary<string, clsUserData>();
        private static clsServerData _data;
        private static decimal _minAppVersion;
        private static string _logPath;

        public static void Main(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            WebApplication app = builder.Build();

            string dataPath = Path.Combine(AppContext.BaseDirectory, "data.json");
            _data = clsServerData.Load(dataPath);
            _minAppVersion = decimal.Parse(app.Configuration["MinAppVersion"] ?? _data.MinAppVersion, CultureInfo.InvariantCulture);
            _logPath = Path.GetFullPath(app.Configuration["CustomerSuccessLog"] ?? Path.Combine(AppContext.BaseDirectory, "customer_success.log"));

            Console.WriteLine("FENNORIO replacement backend");
            Console.WriteLine("  data file           : " + dataPath);
            Console.WriteLine("  minimum app version : " + _minAppVersion.ToString(CultureInfo.InvariantCulture));
            Console.WriteLine("  customer-success log: " + _logPath);

            app.MapPost(BASE_PATH + "Login", login);
            app.MapGet(BASE_PATH + "GetConrtolPolicy", getControlPolicy);
            app.MapGet(BASE_PATH + "GetStructure", getStructure);
            app.MapGet(BASE_PATH + "getSearchUpdate", getSearchUpdate);
            app.MapGet(BASE_PATH + "getLive", getLive);
            app.MapGet(BASE_PATH + "getAnalytics", getAnalytics);
            app.MapGet(BASE_PATH + "userCommand", userCommand);
            app.MapPost(CUSTOMER_SUCCESS_PATH, logCustomerSuccess);

            app.Run();
        }

        #region Helpers

        /// <summary>
        /// The user of the request's "Authorization: Bearer" token, or null when the token is
        /// missing or was not issued by this run of the server.
        /// </summary>
        private static clsUserData authorize(HttpRequest request)
        {
            string header = request.Headers.Authorization.ToString();
            clsUserData user = null;

            if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                _tokens.TryGetValue(header.Substring(7).Trim(), out user);
            }

            return user;
        }

        private static IResult json(string body)
        {
            return Results.Text(body, "application/json; charset=utf-8");
        }

        /// <summary>
        /// The body is one JSON string whose text is the data-contract JSON, as the client reads it
        /// with clsJson.ToStringFromWeb.
        /// </summary>
        private static IResult jsonInString(string dataContractJson)
        {
            return json(clsJson.SerializeToString<string>(dataContractJson, new Type[0]));
        }

        /// <summary>
        /// A new fleet -> group -> unit tree from the units' current state, counts computed.
        /// </summary>
        private static List<treeNode> buildTree()
        {
            List<treeNode> tree = new List<treeNode>();

            foreach (clsFleetData fleetData in _data.Fleets)
            {
                treeFleet fleet = new treeFleet(fleetData.ID, fleetData.Name);

                foreach (clsGroupData groupData in fleetData.Groups)
                {
                    treeGroup group = new treeGroup(groupData.ID, groupData.Name);

                    foreach (clsUnitData unit in groupData.Units)
                    {
                        liveAsset live = unit.Live;
                        group.Children.Add(new treeUnit(live.ID, live.Name, new treeUnitLive(live.Status, live.Address, live.BatteryVoltage, live.RPM, live.FuelLevel, live.Alarms.Count > 0)));
                    }

                    fleet.Children.Add(group);
                }

                fleet.UpdateAssetsCount();
                tree.Add(fleet);
            }

            return tree;
        }

        private static void fillNodeDictionary(Dictionary<string, treeNode> dict, List<treeNode> nodes)
        {
            foreach (treeNode node in nodes)
            {
                dict[node.GetID()] = node;

                if (node is collapsableNode)
                {
                    fillNodeDictionary(dict, ((collapsableNode)node).Children);
                }
            }
        }

        private static void setRunning(liveAsset live, bool isOn)
        {
            if (live.IsOn == isOn)
            {
                return;
            }

            live.IsOn = isOn;
            live.Status = isOn ? eUnitStatus.on : eUnitStatus.off;
            live.RPM = isOn ? RATED_RPM : "0";
            live.Frequency = isOn ? RATED_FREQUENCY : "0";
            live.PhaseVoltage = isOn ? RATED_VOLTAGE : "0";
            live.PhaseCurrent = "0";
            live.Load = "0";
        }

        #endregion

        #region Endpoints

        /// <summary>
        /// POST Login?appVersion=... with username and password in the form body. An app older
        /// than the minimum gets IsVersionSupported false (and no token); then a wrong user or
        /// password 400, an expired password 300, else 200 with a new token.
        /// </summary>
        private static async Task<IResult> login(HttpRequest request)
        {
            transferLogin login = new transferLogin();
            login.ResultMessage = string.Empty;
            IFormCollection form = await request.ReadFormAsync();
            string username = form["username"].ToString();
            string password = form["password"].ToString();
            decimal appVersion;

            lock (_lock)
            {
                clsUserData user = _data.Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));

                if (!decimal.TryParse(request.Query["appVersion"].ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out appVersion) || (appVersion < _minAppVersion))
                {
                    login.ResultCode = eResultCode.InValid;
                    login.IsVersionSupported = false;
                    login.UnsupportedMsg = "This version is no longer supported; please upgrade to " + _minAppVersion.ToString(CultureInfo.InvariantCulture) + " or later.";
                }
                else if ((user == null) || (user.Password != password))
                {
                    login.ResultCode = eResultCode.InValid;
                    login.ResultMessage = "Wrong user name or password.";
                }
                else if (user.PasswordExpired)
                {
                    login.ResultCode = eResultCode.Expired;
                    login.ResultMessage = "The password has expired.";
                }
                else
                {
                    login.ResultCode = eResultCode.Valid;
                    login.Token = Guid.NewGuid().ToString("N");
                    _tokens[login.Token] = user;
                }
            }

            return json(clsJson.SerializeToString<transferLogin>(login, new Type[0]));
        }

        /// <summary>
        /// 200 when the user may send generator commands, 403 otherwise; no body.
        /// </summary>
        private static IResult getControlPolicy(HttpRequest request)
        {
            lock (_lock)
            {
                clsUserData user = authorize(request);
                if (user == null)
                {
                    return Results.Unauthorized();
                }

                return user.CanSendCommands ? Results.Ok() : Results.StatusCode(StatusCodes.Status403Forbidden);
            }
        }

        private static IResult getStructure(HttpRequest request)
        {
            lock (_lock)
            {
                clsUserData user = authorize(request);
                if (user == null)
                {
                    return Results.Unauthorized();
                }

                transferStructure structure = new transferStructure(buildTree(), user.UserType, _data.OrganizationName);
                return jsonInString(clsJson.SerializeToString<transferStructure>(structure, STRUCTURE_TYPES));
            }
        }

        /// <summary>
        /// getSearchUpdate?assetsToUpdate=f:1,g:11,u:101 - the counts of the asked fleets and groups
        /// (without their children) and the live data of the asked units; unknown keys are left out.
        /// </summary>
        private static IResult getSearchUpdate(HttpRequest request)
        {
            lock (_lock)
            {
                if (authorize(request) == null)
                {
                    return Results.Unauthorized();
                }

                Dictionary<string, treeNode> nodes = new Dictionary<string, treeNode>();
                fillNodeDictionary(nodes, buildTree());

                List<treeNode> result = new List<treeNode>();
                string asked = request.Query["assetsToUpdate"].ToString();

                foreach (string key in asked.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    treeNode node;
                    if (!nodes.TryGetValue(key, out node))
                    {
                        continue;
                    }

                    if (node is treeFleet)
                    {
                        result.Add(new treeFleet(node.ID, node.Name, null, ((treeFleet)node).AssetsCount));
                    }
                    else if (node is treeGroup)
                    {
                        result.Add(new treeGroup(node.ID, node.Name, null, ((treeGroup)node).AssetsCount));
                    }
                    else
                    {
                        result.Add(node);
                    }
                }

                return jsonInString(clsJson.Serialize<List<treeNode>>(result));
            }
        }

        /// <summary>
        /// getLive?assetID=u101|g11|f1|f-1&amp;newesetAlertIndex=n - the unit (a fleet's or group's
        /// first unit) and its alerts with an index above n, oldest first; 600 for no such unit.
        /// </summary>
        private static IResult getLive(HttpRequest request)
        {
            lock (_lock)
            {
                if (authorize(request) == null)
                {
                    return Results.Unauthorized();
                }

                transferLive reply = new transferLive();
                reply.ResultCode = eResultCode.NoLiveUnit;

                string assetId = request.Query["assetID"].ToString();
                long newestKnown;
                int id;
                List<clsUnitData> units = null;

                if (!long.TryParse(request.Query["newesetAlertIndex"], NumberStyles.Integer, CultureInfo.InvariantCulture, out newestKnown))
                {
                    newestKnown = -1;
                }

                if ((assetId.Length > 1) && int.TryParse(assetId.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    units = _data.GetUnits(assetId.Substring(0, 1), id);
                }

                if ((units != null) && (units.Count > 0))
                {
                    clsUnitData unit = units[0];
                    List<clsAlertData> unitAlerts = _data.Alerts.Where(alert => alert.UnitId == unit.Live.ID).OrderBy(alert => alert.EventsLogId).ToList();

                    unit.Live.UpdateTime = unit.LastUpdate.ToString(clsServerData.TIME_FORMAT, CultureInfo.InvariantCulture);
                    unit.Live.NewesetAlertIndex = (unitAlerts.Count == 0) ? -1 : unitAlerts.Last().EventsLogId;

                    reply.ResultCode = eResultCode.Valid;
                    reply.Live = unit.Live;
                    reply.Alerts = unitAlerts.Where(alert => alert.EventsLogId > newestKnown)
                                             .Select(alert => new alertsLogEntry(alert.UnitId, alert.TimeStamp, alert.Severity, alert.Name, alert.AlertInfo)
                                             {
                                                 EventsLogId = alert.EventsLogId,
                                                 EventIdType = alert.EventIdType,
                                                 Value = alert.Value
                                             }).ToList();
                }

                return json(JsonConvert.SerializeObject(reply));
            }
        }

        /// <summary>
        /// getAnalytics?assetType=f|g|u&amp;assetID=id (f with -1 for all units) - 30-day and 7-day
        /// summaries, hints and daily graph points; 400 with IsAvailable false for an unknown asset.
        /// </summary>
        private static IResult getAnalytics(HttpRequest request)
        {
            lock (_lock)
            {
                if (authorize(request) == null)
                {
                    return Results.Unauthorized();
                }

                transferSummary summary = new transferSummary();
                string assetType = request.Query["assetType"].ToString();
                int id;
                List<clsUnitData> units = null;

                if (int.TryParse(request.Query["assetID"], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    units = _data.GetUnits(assetType, id);
                }

                if ((units == null) || (units.Count == 0))
                {
                    summary.ResultCode = eResultCode.InValid;
                    summary.IsAvailable = false;
                }
                else
                {
                    summary.ResultCode = eResultCode.Valid;
                    summary.IsAvailable = true;
                    summary.Name = _data.GetAssetName(assetType, id);
                    summary.MainSummary = clsAnalytics.BuildSummary(_data, units, 30);
                    summary.SecondarySummary = clsAnalytics.BuildSummary(_data, units, 7);
                    summary.Hints = clsAnalytics.BuildHints(units);
                    summary.GraphPoints = clsAnalytics.BuildGraph(units);
                }

                return json(JsonConvert.SerializeObject(summary));
            }
        }

        /// <summary>
        /// userCommand?unitId=101&amp;cmd=mode_auto|mode_manual|engine_start|engine_stop|alarms_reset -
        /// changes the unit and logs an advisory alert. 403 for a user without commands, 400 for an
        /// unknown unit or command, 409 for a unit without command support or not connected.
        /// </summary>
        private static IResult userCommand(HttpRequest request)
        {
            lock (_lock)
            {
                clsUserData user = authorize(request);
                if (user == null)
                {
                    return Results.Unauthorized();
                }
                if (!user.CanSendCommands)
                {
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                }

                int unitId;
                clsUnitData unit = int.TryParse(request.Query["unitId"], NumberStyles.Integer, CultureInfo.InvariantCulture, out unitId) ? _data.FindUnit(unitId) : null;
                if (unit == null)
                {
                    return Results.BadRequest();
                }
                if (!unit.Live.HasCommandsSupport || (unit.Live.Status == eUnitStatus.disconnected))
                {
                    return Results.Conflict();
                }

                string cmd = request.Query["cmd"].ToString();
                switch (cmd)
                {
                    case "mode_auto":
                        unit.Live.WorkingMode = eGeneratorMode.Auto;
                        break;
                    case "mode_manual":
                        unit.Live.WorkingMode = eGeneratorMode.Manual;
                        break;
                    case "engine_start":
                        setRunning(unit.Live, true);
                        break;
                    case "engine_stop":
                        setRunning(unit.Live, false);
                        break;
                    case "alarms_reset":
                        unit.Live.Alarms.Clear();
                        break;
                    default:
                        return Results.BadRequest();
                }

                unit.LastUpdate = DateTime.Now;
                _data.AddAlert(unit.Live.ID, alertsLogEntry.eAlertSeverity.advisory, "User command", cmd + " by " + user.Username);
                return Results.Ok();
            }
        }

        /// <summary>
        /// Form post context=...&amp;customerSuccessJson=... - appends one line (time, user, context,
        /// report) to the customer-success log.
        /// </summary>
        private static async Task<IResult> logCustomerSuccess(HttpRequest request)
        {
            clsUserData user;
            lock (_lock)
            {
                user = authorize(request);
            }
            if (user == null)
            {
                return Results.Unauthorized();
            }
            if (!request.HasFormContentType)
            {
                return Results.BadRequest();
            }

            IFormCollection form = await request.ReadFormAsync();
            string report = form["customerSuccessJson"].ToString();
            if (string.IsNullOrEmpty(report))
            {
                return Results.BadRequest();
            }

            string line = DateTime.Now.ToString(clsServerData.TIME_FORMAT, CultureInfo.InvariantCulture) + "\t" + user.Username + "\t" + form["context"] + "\t" + report + Environment.NewLine;
            lock (_lock)
            {
                File.AppendAllText(_logPath, line);
            }

            return Results.Ok();
        }

        #endregion
    }
}
