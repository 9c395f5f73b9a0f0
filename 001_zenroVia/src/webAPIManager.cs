/*
 * Sends the app's requests to the server and turns the replies into shared state. Each call joins
 * a relative path and query onto a base URI and sends it through the shared clsSystem.Client. It
 * then deserializes the JSON reply and copies what it needs into static clsSystem fields, the tree
 * manager or the analytics screen. Failures are mostly swallowed and reported as false, null or
 * noUpdate, and several calls log out on an Unauthorized reply. UpdateLive and getLiveUnit replace
 * clsSystem.TransferLive and AlertsLog, while GetLive reads them first to ask only for changes and
 * then merges the reply in.
 */
using Xamarin.Essentials;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using zenroVia.Data;
using jalleLio;
using Newtonsoft.Json;
using static zenroVia.clsEnums;
using Android.App;
using x_commonFENNORIO;
using x_AndroidViews;
using Android.OS;
using Java.Util;
using Android.Content;
using Activity = Android.App.Activity;

namespace zenroVia
{
    public static class webAPIManager
    {
        public const string BASE_URI_STAGING = "https://staging-fennorio.vendor.example/talnotecServiceFENNORIO/Main/";
        public const string BASE_URI_PRODUCTION = "https://fennorio.vendor.example/talnotecServiceFENNORIO/Main/";
        /// <summary>
        /// Unlike the base URI, this is read once when the class is first used, and it can be
        /// reassigned because it is a static field rather than a constant.
        /// </summary>
        public static string CYSANIX_URI = System.Environment.GetEnvironmentVariable("FENNORIO_CYSANIX_URI") ?? @"https://ops-public.vendor.example/CustomerSuccess/LogCustomerSuccess";

        /// <summary>
        /// Each relative path ends just where its first value goes, after a question mark or an
        /// equals sign, so callers append the value by plain string concatenation with no escaping.
        /// </summary>
        public const string RELATIVE_LOGIN = @"Login?";
        public const string RELATIVE_GET_POLICY = @"GetConrtolPolicy";
        public const string RELATIVE_STRUCTURE = @"GetStructure";
        public const string RELATIVE_ANALYTICS = @"getAnalytics?assetType=";
        public const string RELATIVE_LIVE = @"getLive?assetID=";
        public const string RELATIVE_UPDATE_SEARCH = @"getSearchUpdate?assetsToUpdate=";
        public const string RELATIVE_USER_ACTION = @"userCommand?unitId=";
        public const string RELATIVE_CYSANIX = @"AddCustomerSuccess?session=";

        private static Uri createBaseUri()
        {
            // Read on every call, so a FENNORIO_BASE_URI set at run time takes effect on the next
            // request. The base must end in a slash: new Uri(base, "GetStructure") then appends to
            // the path, whereas without the slash the last segment would be replaced by the
            // relative part.
            return new Uri(System.Environment.GetEnvironmentVariable("FENNORIO_BASE_URI") ?? BASE_URI_PRODUCTION);
        }

        /// <summary>
        /// Returns the server's login reply, or null when the status is not a success or anything
        /// throws, including a reply that cannot be parsed. The version flag is stored before the
        /// result code is checked, so an unsupported version is returned without saving a password
        /// or token.
        /// </summary>
        public static async Task<transferLogin> AttemptLogin()
        {
            Uri baseUri = createBaseUri();
            try
            {
                // The device serial and the OS release go into the query string to identify the
                // device.
                string uuid = Build.Serial;
                string androidVersion = Build.VERSION.Release;
                clsUserState state = clsSystem.GetState();

                String pass = "";
                // A password already in clsSystem.Password wins. Otherwise the one stored under
                // SECURE_PASS_KEY, which this method writes after a valid login, is read back, and
                // a missing entry becomes an empty string so the form never carries null.
                if (string.IsNullOrEmpty(clsSystem.Password))
                {
                    pass = await SecureStorage.GetAsync(clsSystem.SECURE_PASS_KEY);
                    if (pass == null)
                        pass = string.Empty;
                }
                else
                    pass = clsSystem.Password;
                // The credentials go in the form body of a POST, so they stay out of the address
                // that servers and proxies log.
                var fullPath = new Uri(baseUri, RELATIVE_LOGIN + "platform=android" +
                                                   "&deviceUUID=" + uuid +
                                                   "&appVersion=1.02" +
                                                   "&mobileVersion=" + androidVersion +
                                                   "&localization=" + Java.Util.Locale.Default.ISO3Language);
                var credentials = new FormUrlEncodedContent(new Dictionary<string, string> { { "username", state.Username }, { "password", pass } });
                var httpResponseMessage = await clsSystem.Client.PostAsync(fullPath, credentials);
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        // Any exception in parsing or in the steps below, including a null result
                        // from Deserialize, is caught by the empty handler, and the method falls
                        // through to return null.
                        transferLogin login = clsJson.Deserialize<transferLogin>(responseJson);
                        clsSystem.IsVersionSupported = login.IsVersionSupported;
                        if (!clsSystem.IsVersionSupported)
                            return login;
                        if (login.ResultCode == eResultCode.Valid)
                        {
                            // The password is saved only after a Valid result, so a rejected
                            // attempt leaves the previously stored password in place.
                            await SecureStorage.SetAsync(clsSystem.SECURE_PASS_KEY, pass);
                            clsSystem.Token = login.Token;
                            return login;
                        }
                        else
                            return login;
                    }
                    catch { }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Reports only whether the policy request got a success status; the reply body is not
        /// read, and any exception gives false.
        /// </summary>
        public static async Task<bool> GetPolicy()
        {
            Uri baseUri = createBaseUri();
            var getPolicyURI = new Uri(baseUri, RELATIVE_GET_POLICY);
            try
            {

                var httpResponseMessage = await clsSystem.Client.GetAsync(getPolicyURI);
                if (httpResponseMessage.IsSuccessStatusCode)
                    return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Returns true only after the whole tree has been parsed, finished and handed to
        /// zonTreeManager. A failed status, an unparsable reply or any exception gives false.
        /// </summary>
        public static async Task<bool> GetStructure(Activity activity)
        {
            Uri baseUri = createBaseUri();
            var getStructURI = new Uri(baseUri, RELATIVE_STRUCTURE);
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(getStructURI);
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        var str = clsJson.ToStringFromWeb(responseJson);
                        // The as cast gives null for a reply of another type; the loop below then
                        // throws, and the inner handler turns that into false.
                        var deserialized = clsJson.DeserializeStructure(str) as transferStructure;
                        // Fleet nodes get FinishSerialization before the tree is stored, so the
                        // tree manager receives them already completed.
                        foreach (var treeNode in deserialized.Tree)
                        {
                            if (treeNode.CellType == eCellSearchType.fleet)
                            {
                                ((x_commonFENNORIO.treeFleet)treeNode).FinishSerialization();
                            }
                        }
                        zonTreeManager.SetData(deserialized.Tree);
                        zonTreeManager.RefreshDynamicTreeList(String.Empty, true, true, true);
                        // This runs after the tree is stored. If clsSystem.CustomerSuccess is
                        // null, for instance after PostCustomerSuccess cleared it, the method
                        // returns false with the new tree already in place.
                        clsSystem.CustomerSuccess.ServerMetaData = deserialized.ServerMetaData;
                        
                        return true;
                    }
                    catch (Exception) { return false; }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its outcome, and every exception
        /// is swallowed. It takes the session stored under the CustomerSuccess key of the local
        /// key-value store, converts it to the service's JSON format and form-posts it to
        /// CYSANIX_URI. It does nothing when the store, the key or the converted JSON is missing.
        /// </summary>
        public static async void PostCustomerSuccess()
        {
            try
            {
                var dic = clsSystem.DBManager.getKVPropertyDictionary();
                if (dic != null)
                {
                    string sessionJson;
                    if (dic.TryGetValue("CustomerSuccess", out sessionJson)) 
                    {
                        Session session = clsJson.Deserialize<Session>(sessionJson, typeof(Session)) as Session;
                        string sessionFennorioJson = jalleLio.CustomerSuccess.ConvertToSessionGENETOJSON(session, "Android", "1.02");

                        if (!string.IsNullOrEmpty(sessionFennorioJson))
                        {
                            Uri uri = new Uri(CYSANIX_URI);
                            Dictionary<string, string> strParams = new Dictionary<string, string>
                            {
                                { "context", "FENNORIO" },
                                { "customerSuccessJson", sessionFennorioJson }
                            };

                            try
                            {
                                // The in-memory session is cleared before the post is sent and
                                // stays cleared even if the post fails; the response is ignored.
                                clsSystem.CustomerSuccess = null;
                                await clsSystem.Client.PostAsync(uri, new FormUrlEncodedContent(strParams));
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the analytics summary for one asset into clsSystem and sets the welcome score,
        /// returning true only when all of that succeeds. An Unauthorized reply logs the user out
        /// first. A request that throws leaves HasActiveInternetConnection unchanged, because the
        /// outer handler catches everything.
        /// </summary>
        public static async Task<bool> UpdateSummary(string assetType, string assetID, Activity activity)
        {
            Uri baseUri = createBaseUri();
            var getAnalyticsURI = new Uri(baseUri, RELATIVE_ANALYTICS + assetType + "&assetID=" + assetID);
            bool result = false;
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(getAnalyticsURI);

                if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    clsSystem.Logout(activity, false);
                    return false;
                }

                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    clsSystem.HasActiveInternetConnection = true;
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        transferSummary summary = Newtonsoft.Json.JsonConvert.DeserializeObject<transferSummary>(responseJson);

                        // IsAvailable is copied even when the result code is not Valid, so the
                        // analytics screen sees it on the false path too.
                        zenroVia.frgAnalytics.IsAvailable = summary.IsAvailable;
                        if (summary.ResultCode != eResultCode.Valid)
                        {
                            return false;
                        }

                        // The main summary fills the thirty-day slot and the secondary one the
                        // seven-day slot. The first and fourth footer values are cast to float and
                        // the fifth to int.
                        clsSystem.AnalyticsThirtyDaysSummary = new zenroVia.Data.analyticsSummary(summary.MainSummary.LeftGaugeLevel,
                                                                                                summary.MainSummary.RightGaugeLevel,
                                                                                                summary.MainSummary.TopGaugeLevel,
                                                                                                (float)summary.MainSummary.FirstFooterValue,
                                                                                                summary.MainSummary.SecondFooterValue,
                                                                                                summary.MainSummary.ThirdFooterValue,
                                                                                                (float)summary.MainSummary.FourthFooterValue,
                                                                                                (int)summary.MainSummary.FifthFooterValue);

                        clsSystem.AnalyticsSevenDaysSummary = new zenroVia.Data.analyticsSummary(summary.SecondarySummary.LeftGaugeLevel,
                                                                                                summary.SecondarySummary.RightGaugeLevel,
                                                                                                summary.SecondarySummary.TopGaugeLevel,
                                                                                                (float)summary.SecondarySummary.FirstFooterValue,
                                                                                                summary.SecondarySummary.SecondFooterValue,
                                                                                                summary.SecondarySummary.ThirdFooterValue,
                                                                                                (float)summary.SecondarySummary.FourthFooterValue,
                                                                                                (int)summary.SecondarySummary.FifthFooterValue);

                        List<zenroVia.Data.analyticsHint> hints = new List<zenroVia.Data.analyticsHint>();

                        // Hints and graph entries are copied into the app's own types one by one.
                        // A null list throws here and the method returns false, with both
                        // summaries already replaced.
                        foreach (x_commonFENNORIO.analyticsHint responseHint in summary.Hints)
                        {
                            hints.Add(new zenroVia.Data.analyticsHint(responseHint.ID, responseHint.TimeStamp, responseHint.Hint));
                        }

                        clsSystem.AnalyticsHints = hints;

                        List<zenroVia.Data.analyticsGraphDataSetEntry> graphEntries = new List<zenroVia.Data.analyticsGraphDataSetEntry>();
                        foreach (x_commonFENNORIO.analyticsGraphDataSetEntry entry in summary.GraphPoints)
                        {
                            graphEntries.Add(new zenroVia.Data.analyticsGraphDataSetEntry(entry.Date, entry.SpentValue, entry.SavedValue));
                        }

                        zenroVia.Data.analyticsGraphData graph = new zenroVia.Data.analyticsGraphData(graphEntries);
                        // The welcome score uses the integer average of the three main gauges, so
                        // it truncates: 85, 85 and 84 sum to 254, which gives 84 and veryGood
                        // rather than awesome. The bands are 85 and up, 75 to 84, 70 to 74, and
                        // below 70.
                        int summAvrg = (summary.MainSummary.LeftGaugeLevel + summary.MainSummary.TopGaugeLevel + summary.MainSummary.RightGaugeLevel) / 3;
                        if (summAvrg >= 85)
                            clsSystem.CurrentWelcomeScore = eWelcomeScore.awesome;
                        else if (summAvrg >= 75)
                            clsSystem.CurrentWelcomeScore = eWelcomeScore.veryGood;
                        else if (summAvrg >= 70)
                            clsSystem.CurrentWelcomeScore = eWelcomeScore.needImprovement;
                        else
                            clsSystem.CurrentWelcomeScore = eWelcomeScore.reallyPoor;

                        result = true;
                    }
                    catch (HttpRequestException)
                    {
                        clsSystem.HasActiveInternetConnection = false;
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Guards GetLive against overlap: a call made while another is still awaiting returns
        /// noUpdate at once. The flag is cleared before each return that follows the request.
        /// </summary>
        static bool _currentlyUpdating = false;
        /// <summary>
        /// Polls live data for the current selection and merges it into clsSystem, reporting
        /// fullUpdate, partialUpdate or noUpdate. clsSystem.TransferLive and its Live must already
        /// be set, as UpdateLive or getLiveUnit do, because the first comparison runs outside any
        /// handler.
        /// </summary>
        public static async Task<clsEnums.eGetLiveResult> GetLive()
        {
            if (_currentlyUpdating)
                return clsEnums.eGetLiveResult.noUpdate;
            else
                _currentlyUpdating = true;
            clsEnums.eGetLiveResult result = clsEnums.eGetLiveResult.noUpdate;

            //we want to update the asset only if it's the same one selected
            string unitUpdateTimeStamp = string.Empty;
            // Without a match, the time stamp stays empty and the alert index stays -1, and both
            // are still sent in the query.
            long alertIndex = -1;
            if (clsSystem.TransferLive.Live.ID.ToString() == clsSystem.SelectedUnitId)
            {
                unitUpdateTimeStamp = clsSystem.TransferLive.Live.UpdateTime;
                alertIndex = clsSystem.TransferLive.Live.NewesetAlertIndex;
            }

            string unitIDToSearch = "u"; //Search format is ("o" + asset_id) for object and ("u" + unit_id) for unit
            string unitIDValue = "-1";
            try
            {
                //we want to update the asset only if it's the same one selected
                if (clsSystem.TransferLive.Live.ID.ToString() == clsSystem.SelectedUnitId)
                {
                    unitUpdateTimeStamp = clsSystem.TransferLive.Live.UpdateTime;
                    alertIndex = clsSystem.TransferLive.Live.NewesetAlertIndex;
                }

                // A selected unit id wins over another selected object: with type "o", object id
                // "17" and unit id "42", the query asks for "u42". A failure before these
                // assignments keeps the default "u-1".
                unitIDToSearch = clsSystem.SelectedObjectType;
                unitIDValue = clsSystem.SelectedObjectId;

                if (clsSystem.SelectedObjectType != "u" && !string.IsNullOrEmpty(clsSystem.SelectedUnitId))
                {
                    unitIDToSearch = "u";
                    unitIDValue = clsSystem.SelectedUnitId;
                }
            }
            catch { }

            Uri baseUri = createBaseUri();

            // With those values and no cached match, the path becomes
            // getLive?assetID=u42&lastUpdateTime=&newesetAlertIndex=-1.
            var getLiveURI = new Uri(baseUri, RELATIVE_LIVE + unitIDToSearch + unitIDValue + "&lastUpdateTime=" + unitUpdateTimeStamp + "&newesetAlertIndex=" + alertIndex);
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(getLiveURI);
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    clsSystem.HasActiveInternetConnection = true;
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        transferLive live = Newtonsoft.Json.JsonConvert.DeserializeObject<transferLive>(responseJson);

                        if (live.ResultCode != eResultCode.Valid) //means that something in the server or internet is wrong
                        {
                            _currentlyUpdating = false;
                            return eGetLiveResult.noUpdate;
                        }
                        else
                        {
                            List<zenroVia.Data.alertsLogEntry> alerts = new List<zenroVia.Data.alertsLogEntry>();
                            // Alerts are converted through the constructor that maps the shared
                            // library's severity by name.
                            foreach (x_commonFENNORIO.alertsLogEntry entry in live.Alerts)
                            {
                                alerts.Add(new zenroVia.Data.alertsLogEntry(entry.UnitId, entry.TimeStamp, entry.Severity, entry.Name, entry.AlertInfo));
                            }

                            // The comparison uses the cached live ID from before this reply. If it
                            // no longer matches the selection, the whole cached reply and the
                            // alert log are replaced; otherwise only Live is swapped and new
                            // alerts are appended.
                            if (clsSystem.TransferLive.Live.ID.ToString() != clsSystem.SelectedUnitId)
                            {
                                //means that while updating the user has changed the asset
                                clsSystem.TransferLive = live;
                                clsSystem.AlertsLog = alerts;
                                result = eGetLiveResult.fullUpdate;
                            }
                            else
                            {
                                clsSystem.TransferLive.Live = live.Live;
                                if (alerts.Count > 0)
                                {
                                    clsSystem.AlertsLog.AddRange(alerts);
                                }
                                else
                                {
                                    // With no new alerts, the index sent in the request is written
                                    // back over the one from the reply, so the next poll asks from
                                    // the same point.
                                    clsSystem.TransferLive.Live.NewesetAlertIndex = alertIndex;
                                }
                                result = eGetLiveResult.partialUpdate;
                            }

                            // Aligns the selection with whatever unit is now cached, so the next
                            // call's ID checks match.
                            clsSystem.SelectedUnitId = clsSystem.TransferLive.Live.ID.ToString();
                        }
                        
                    }
                    catch (Exception)
                    {
                        //no update
                    }
                }
            }
            catch (HttpRequestException)
            {
                // Here the request itself failed, so the connection flag is cleared. A parse
                // failure above leaves the flag true and still returns noUpdate.
                clsSystem.HasActiveInternetConnection = false;
            }
            catch (Exception)
            {

            }
            _currentlyUpdating = false;
            return result;
        }

        /// <summary>
        /// Fetches live data for objectType followed by unitID, with no time stamp or alert index.
        /// On a Valid reply it replaces clsSystem.TransferLive and the whole AlertsLog. It returns
        /// false on Unauthorized after logging out, on any other failure and on an invalid result
        /// code.
        /// </summary>
        public static async Task<bool> UpdateLive(String objectType, String unitID, Activity activity)
        {
            Uri baseUri = createBaseUri();

            var updateLive = new Uri(baseUri, RELATIVE_LIVE + objectType + unitID);
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(updateLive);

                if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    clsSystem.Logout(activity, false);
                    return false;
                }

                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        transferLive transferLive = Newtonsoft.Json.JsonConvert.DeserializeObject<transferLive>(responseJson);

                        if (transferLive.ResultCode != eResultCode.Valid) //means that something in the server or internet is wrong
                        {
                            return false;
                        }
                        else
                        {
                            // The reply is cached before its alerts are converted, so an exception
                            // during conversion leaves the new TransferLive with the old alert log
                            // and returns false.
                            clsSystem.TransferLive = transferLive;
                            List<zenroVia.Data.alertsLogEntry> alerts = new List<zenroVia.Data.alertsLogEntry>();
                            foreach (x_commonFENNORIO.alertsLogEntry entry in transferLive.Alerts)
                            {
                                alerts.Add(new zenroVia.Data.alertsLogEntry(entry.UnitId, entry.TimeStamp, entry.Severity, entry.Name, entry.AlertInfo));
                            }
                            clsSystem.AlertsLog = alerts;
                            return true;
                        }

                    }
                    catch (Exception)
                    {
                        //no update
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Sends the same live request as UpdateLive, plus a time stamp, but appends the id exactly
        /// as given with no object-type prefix added here. It caches the reply like UpdateLive and
        /// also returns it. Any failure returns null, and both an Unauthorized status and a result
        /// code equal to 300 log the user out.
        /// </summary>
        public static async Task<transferLive> getLiveUnit(string unitID, string updateTimeStamp, Activity activity)
        {
            Uri baseUri = createBaseUri();
            var getLiveURI = new Uri(baseUri, RELATIVE_LIVE + unitID + "&lastUpdateTime=" + updateTimeStamp);
            transferLive result = new transferLive();
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(getLiveURI);

                if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    clsSystem.Logout(activity, false);
                    return null;
                }

                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        transferLive transferLive = Newtonsoft.Json.JsonConvert.DeserializeObject<transferLive>(responseJson);
                        if ((int)transferLive.ResultCode == 300)
                        {
                            clsSystem.Logout(activity, false);
                            return null;
                        }
                        else if (transferLive.ResultCode != eResultCode.Valid) //means that something in the server or internet is wrong
                        {
                            return null;
                        }
                        else
                        {
                            if (transferLive.Live == null)
                            {
                                // A reply without Live is swapped for a default-constructed
                                // transferLive, and that object is what gets cached and returned.
                                transferLive = new transferLive();
                            }

                            clsSystem.TransferLive = transferLive;
                            List<zenroVia.Data.alertsLogEntry> alerts = new List<zenroVia.Data.alertsLogEntry>();
                            foreach (x_commonFENNORIO.alertsLogEntry entry in transferLive.Alerts)
                            {
                                alerts.Add(new zenroVia.Data.alertsLogEntry(entry.UnitId, entry.TimeStamp, entry.Severity, entry.Name, entry.AlertInfo));
                            }
                            clsSystem.AlertsLog = alerts;
                            result = transferLive;

                            return result;
                        }

                    }
                    catch (Exception)
                    {
                        //no update
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Asks for fresh counts and live data for the assets in assetsStringList, appended to the
        /// query as given, and patches the matching nodes already in zonTreeManager.TreeDict
        /// instead of rebuilding the tree. Returns true once every node is processed. Any
        /// exception, including one thrown by an UpdatedSearch handler, stops the loop and gives
        /// false.
        /// </summary>
        public static async Task<bool> UpdateSearch(string assetsStringList)
        {
            Uri baseUri = createBaseUri();

            var getSearchUpdateURI = new Uri(baseUri, RELATIVE_UPDATE_SEARCH + assetsStringList);

            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(getSearchUpdateURI);
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();

                        var str = x_commonFENNORIO.clsJson.ToStringFromWeb(responseJson);
                        // The fleet, group and unit types are passed to the deserializer; the
                        // casts below rely on nodes coming back as those types.
                        var deserialized = x_commonFENNORIO.clsJson.Deserialize<List<x_commonFENNORIO.treeNode>>(str,
                            typeof(x_commonFENNORIO.treeFleet), typeof(x_commonFENNORIO.treeGroup), typeof(x_commonFENNORIO.treeUnit)) as List<x_commonFENNORIO.treeNode>;
                        foreach (x_commonFENNORIO.treeNode singleNode in deserialized)
                        {
                            switch (singleNode.CellType)
                            {
                                case x_commonFENNORIO.eCellSearchType.fleet:
                                case x_commonFENNORIO.eCellSearchType.group:
                                    // Fleet and group nodes only carry an assets count to copy. A
                                    // node whose id is not already in TreeDict is skipped and
                                    // raises no event.
                                    if (x_commonFENNORIO.zonTreeManager.TreeDict != null && x_commonFENNORIO.zonTreeManager.TreeDict.TryGetValue(singleNode.GetID(), out x_commonFENNORIO.treeNode treeNodeToUpdate))
                                    {
                                        ((x_commonFENNORIO.collapsableNode)treeNodeToUpdate).AssetsCount = ((x_commonFENNORIO.collapsableNode)singleNode).AssetsCount;
                                        // Each updated node raises UpdatedSearch synchronously,
                                        // with a null sender and the node id.
                                        UpdatedSearch(null, new UpdateSearchEventArgs(singleNode.GetID()));
                                    }
                                    break;
                                // Generator nodes copy their Live onto the existing node, which
                                // must be a treeUnit for the cast to succeed.
                                case x_commonFENNORIO.eCellSearchType.generator:
                                    if (x_commonFENNORIO.zonTreeManager.TreeDict != null && x_commonFENNORIO.zonTreeManager.TreeDict.TryGetValue(singleNode.GetID(), out x_commonFENNORIO.treeNode unitNodeToUpdate))
                                    {
                                        ((x_commonFENNORIO.treeUnit)unitNodeToUpdate).Live = ((x_commonFENNORIO.treeUnit)singleNode).Live;
                                        UpdatedSearch(null, new UpdateSearchEventArgs(singleNode.GetID()));
                                    }
                                    break;
                            }
                        }

                        return true;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Sends the same request as UpdateLive but stores nothing; it reports only whether the
        /// reply parsed with a Valid result code. A failed request clears
        /// HasActiveInternetConnection and returns false.
        /// </summary>
        public static async Task<bool> UpdateImmobilizerState(String objectType, String unitID, Activity activity)
        {
            Uri baseUri = createBaseUri();

            var updateLive = new Uri(baseUri, RELATIVE_LIVE + objectType + unitID);
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(updateLive);

                if (httpResponseMessage.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    clsSystem.Logout(activity, false);
                    return false;
                }

                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    clsSystem.HasActiveInternetConnection = true;
                    try
                    {
                        var responseJson = await httpResponseMessage.Content.ReadAsStringAsync();
                        transferLive transferLive = Newtonsoft.Json.JsonConvert.DeserializeObject<transferLive>(responseJson);

                        if (transferLive.ResultCode != eResultCode.Valid) //means that something in the server or internet is wrong
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }

                    }
                    catch (Exception)
                    {
                        //no update
                    }
                }
            }
            catch (HttpRequestException)
            {
                clsSystem.HasActiveInternetConnection = false;
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Sends a command for a unit as a GET with the unit id and cmd in the query. True means
        /// only that the status was a success, since the reply body is not read.
        /// </summary>
        public static async Task<bool> SendAction(int unitId, string cmd)
        {
            Uri baseUri = createBaseUri();

            var getActionUri = new Uri(baseUri, RELATIVE_USER_ACTION + unitId.ToString() + "&cmd=" + cmd);
            try
            {
                var httpResponseMessage = await clsSystem.Client.GetAsync(getActionUri);
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    clsSystem.HasActiveInternetConnection = true;
                    return true;
                }
            }
            catch (HttpRequestException)
            {
                clsSystem.HasActiveInternetConnection = false;
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check even when nothing
        /// has subscribed.
        /// </summary>
        public static event EventHandler<UpdateSearchEventArgs> UpdatedSearch = delegate { };
    }
}
