/*
 * Runs the app's webAPIManager calls in the app process against a local BackendServer child
 * process. The constructor points FENNORIO_BASE_URI at the server and Dispose clears it, so every
 * call a test makes reaches only that server. attemptLogin resets the app's statics before each
 * login and adds the Bearer header only after a 200. The tests then check the login result, the
 * fleet tree that GetStructure fills, and the live data before and after a command. The class sits
 * in the "App process" collection, so it shares the app's statics with the other app-process tests
 * and runs one test at a time.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using x_AndroidViews;
using x_commonFENNORIO;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// Issue 7: the app's webAPIManager against the replacement backend started on 127.0.0.1 (a
    /// child process), called in the app process as the login, search and main frame call it, with
    /// FENNORIO_BASE_URI pointing at the server.
    /// </summary>
    [Collection("App process")]
    public class BackendCallsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test starts its own
        /// server on a free port.
        /// </summary>
        private readonly BackendServer _server = new BackendServer();

        public BackendCallsTests()
        {
            // The environment variable is process-wide, which is one reason these tests must not
            // run in parallel with the other app-process tests.
            Environment.SetEnvironmentVariable("FENNORIO_BASE_URI", _server.BaseUri);
        }

        public void Dispose()
        {
            // Cleared before the server is killed, so this test's address does not stay in the
            // process for later tests.
            Environment.SetEnvironmentVariable("FENNORIO_BASE_URI", null);
            _server.Dispose();
        }

        /// <summary>
        /// What the login screen leaves behind: the typed user and password, then AttemptLogin and
        /// the Bearer header that viewLogin.Login sets after a 200.
        /// </summary>
        private static async Task<transferLogin> attemptLogin(string user, string password)
        {
            // Every field the login reads or writes is reset first: a new user state, an empty
            // token and no Authorization header. Without this, a refused login could seem to keep
            // a token left by an earlier test.
            clsSystem.State = new clsUserState();
            clsSystem.State.Username = user;
            clsSystem.Password = password;
            clsSystem.Token = string.Empty;
            clsSystem.Client.DefaultRequestHeaders.Authorization = null;

            transferLogin transfer = await webAPIManager.AttemptLogin();
            // The header is set only when a transfer came back with 200. A null transfer or a
            // refusal leaves the request headers with no Authorization.
            if (transfer != null && (int)transfer.ResultCode == 200)
            {
                clsSystem.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", clsSystem.Token);
            }

            return transfer;
        }

        [Fact]
        public async Task AttemptLoginRefusesAWrongPasswordAndAcceptsTheSampleUser()
        {
            // Tries the wrong password first, so the empty token asserted below cannot be one left
            // over from the accepted login.
            transferLogin refused = await attemptLogin("demo", "wrong");

            Assert.Equal(400, (int)refused.ResultCode);
            // A refusal for bad credentials still reports the app version as supported.
            Assert.True(refused.IsVersionSupported);
            Assert.Equal(string.Empty, clsSystem.Token);

            transferLogin accepted = await attemptLogin("demo", "demo123");

            Assert.Equal(200, (int)accepted.ResultCode);
            Assert.False(string.IsNullOrEmpty(clsSystem.Token));
            // An accepted login also stores the typed password in secure storage under
            // SECURE_PASS_KEY.
            Assert.Equal("demo123", await Xamarin.Essentials.SecureStorage.GetAsync(clsSystem.SECURE_PASS_KEY));
        }

        [Fact]
        public async Task GetStructureFillsTheFleetTree()
        {
            // Empties the tree first, so the ids compared below come only from this GetStructure
            // call.
            zonTreeManager.SetData(new System.Collections.Generic.List<treeNode>());
            await attemptLogin("demo", "demo123");

            Assert.True(await webAPIManager.GetStructure(null));

            // Ids are a type letter and a number. The order is depth first: fleet f:1, then its
            // group g:11, then that group's units u:101 and u:102, then g:12, and so on.
            Assert.Equal(new[] { "f:1", "g:11", "u:101", "u:102", "g:12", "u:103", "f:2", "g:21", "u:104", "u:105", "g:22", "u:106" },
                zonTreeManager.DynamicList.Select(n => n.GetID()).ToArray());
            // TreeDict is keyed by the same ids as DynamicList.
            Assert.Equal("Harbour Gen A", zonTreeManager.TreeDict["u:101"].Name);
        }

        [Fact]
        public async Task GetLiveFillsTheSelectedUnitAndItsAlerts_SendActionShowsInTheNextGetLive()
        {
            await attemptLogin("demo", "demo123");
            // Selects unit 102 by type and id. SelectedUnitId is cleared so no earlier selection
            // is left.
            clsSystem.SelectedObjectType = "u";
            clsSystem.SelectedObjectId = "102";
            clsSystem.SelectedUnitId = null;

            // The first fetch for a selection is a full update.
            Assert.Equal(clsEnums.eGetLiveResult.fullUpdate, await webAPIManager.GetLive());

            Assert.Equal(102, clsSystem.TransferLive.Live.ID);
            Assert.Equal("Harbour Gen B", clsSystem.TransferLive.Live.Name);
            Assert.Equal(eUnitStatus.off, clsSystem.TransferLive.Live.Status);
            Assert.NotEmpty(clsSystem.AlertsLog);
            Assert.Equal(clsSystem.TransferLive.Alerts.Count, clsSystem.AlertsLog.Count);

            Assert.True(await webAPIManager.SendAction(102, "engine_start"));
            // After the command, the next fetch is only a partial update, but the unit's status
            // has already turned on.
            Assert.Equal(clsEnums.eGetLiveResult.partialUpdate, await webAPIManager.GetLive());

            Assert.Equal(102, clsSystem.TransferLive.Live.ID);
            Assert.Equal(eUnitStatus.on, clsSystem.TransferLive.Live.Status);
            Assert.True(clsSystem.TransferLive.Live.IsOn);
        }
    }
}
