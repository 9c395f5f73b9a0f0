/*
 * Tests DbManager on a real SQLite file in the app folder. freshStore recreates FENNORIO_001.db
 * with the state table and the key/value table, then builds a new DbManager, so each test starts
 * from an empty store. All tests share this one file path and the app's folder, which is why the
 * class sits in the serial "App process" collection. The tests cover inserting and updating keys,
 * soft failure when the table is missing, saving and reading back the user state, and when a saved
 * state allows automatic sign-in.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SQLite;
using x_AndroidViews;
using Xunit;

namespace zenroVia.Tests
{
    /// <summary>
    /// The app's store: the key/value table and the saved user state, read and written by
    /// DbManager through dbSQLiteAsync on a real SQLite file in the app folder of the device.
    /// </summary>
    [Collection("App process")]
    public class DbManagerStoreTests
    {
        /// <summary>
        /// A fresh database file with the app's two tables, in the place DbManager opens.
        /// </summary>
        private static DbManager freshStore()
        {
            string folder = clsApplication.AppContext.GetFolderPath();
            // The folder may not exist yet on a fresh device folder.
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "FENNORIO_001.db");
            // File.Delete does nothing when the file is missing, so the first run needs no check.
            File.Delete(path);
            // The connection is disposed before DbManager is created, so the tables exist when the
            // store opens the file.
            using (SQLiteConnection connection = new SQLiteConnection(path, true))
            {
                connection.CreateTable<clsTableState>();
                connection.CreateTable<clsTableKeyValueDictionary>();
            }

            return new DbManager();
        }

        [Fact]
        public void SetKVPairInsertsANewKeyAndUpdatesAnExistingOne()
        {
            DbManager store = freshStore();

            // Values are stored as JSON text, quotes included.
            Assert.True(store.setKVPair("Token", "\"first\""));
            Assert.True(store.setKVPair("SelectedItemID", "\"-1\""));
            Assert.True(store.setKVPair("Token", "\"second\""));

            Dictionary<string, string> pairs = store.getKVPropertyDictionary();
            // Writing Token a second time updated its row, so there are still only two keys.
            Assert.Equal(2, pairs.Count);
            Assert.Equal("\"second\"", pairs["Token"]);
            Assert.Equal("\"-1\"", pairs["SelectedItemID"]);
        }

        [Fact]
        public void KeyValueCallsFailSoftlyWithoutTheTable()
        {
            string path = Path.Combine(clsApplication.AppContext.GetFolderPath(), "FENNORIO_001.db");
            freshStore();
            using (SQLiteConnection connection = new SQLiteConnection(path, true))
            {
                // Only the key/value table is dropped. The state table stays.
                connection.DropTable<clsTableKeyValueDictionary>();
            }
            DbManager store = new DbManager();

            // Without the table, writes return false and reads give an empty dictionary, not an
            // exception.
            Assert.False(store.setKVPair("Token", "\"x\""));
            Assert.Empty(store.getKVPropertyDictionary());
        }

        [Fact]
        public async Task UpdateStateSavesTheLoginThatGetStateReadsBack()
        {
            DbManager store = freshStore();
            Assert.True(await store.updateState(new clsUserState("first", "secret", "", "", "English", true, true, "f1")));

            // A second save replaces the first: getState returns the later user.
            Assert.True(await store.updateState(new clsUserState("alice", "secret", "host", "org", "English", false, true, "g10")));
            clsUserState state = store.getState();

            // The password comes back empty even though "secret" was saved. The other fields come
            // back as given.
            Assert.Equal(new[] { "alice", "", "host", "org", "English", "g10" }, new[] { state.Username, state.Password, state.Host, state.Organization, state.Language, state.SelectedFleet });
            Assert.True(state.IsInitialized);
            Assert.True(state.ShouldAutoLogin);
            Assert.True(state.ValidateState());
        }

        [Fact]
        public void WithoutASavedStateGetStateGivesAFirstRunState()
        {
            // With no saved state, getState gives an empty user that is not initialised, so the
            // splash screen will not sign in by itself.
            clsUserState state = freshStore().getState();

            Assert.Equal("", state.Username);
            Assert.False(state.IsInitialized);
            Assert.False(state.ValidateState());
        }

        /// <summary>
        /// The splash screen signs in by itself only for a completed login with a saved user name.
        /// </summary>
        [Theory]
        [InlineData(true, "alice", true)]
        [InlineData(true, "", false)]
        [InlineData(false, "alice", false)]
        public void ASavedStateSignsInByItselfOnlyAfterALoginWithAUserName(bool isInitialized, string username, bool expected)
        {
            // Only the first case, initialised with the name "alice", validates. An empty name or
            // a state that is not initialised does not.
            Assert.Equal(expected, new clsUserState(username, "", "", "", "English", true, isInitialized, "").ValidateState());
        }
    }
}
