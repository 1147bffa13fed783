/*
 * Integration tests that drive the client's cached lists, its paging table helper and its group,
 * user and permission dialogs against the server fixture shared by the "server" collection, then
 * check the result with direct web service calls. Every test starts from the admin login done in
 * the constructor. Several tests change state on the server that later tests read, such as group
 * members, a user's email or an ACL entry, so their assertions rely on the seed data only for the
 * objects they name.
 */
using System.Linq;
using System.Windows.Forms;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    [Collection("server")]
    public class OplibTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this login runs before every test and
        /// restores the base URI and session that the first test changes on purpose.
        /// </summary>
        public OplibTests(Server server) { server.Login(); }

        [Fact]
        public void CachedListsLoadUsersGroupsPortalsAndTablesFromTheServer()
        {
            // Each setter is given null so the reads below go to the server instead of lists that
            // an earlier test may have left cached.
            CachedLists.User = null; CachedLists.Groups = null; CachedLists.Portals = null; CachedLists.Tables = null;
            Assert.Contains(CachedLists.User, u => u["email"] == "anna@example.org");
            Assert.Contains(CachedLists.Groups, g => g["name"] == "Editors");
            Assert.Contains(CachedLists.Portals, p => p["name"] == "Main portal");
            var table = CachedLists.GetTable("addresses");
            Assert.Equal("1", table["designs"]);
            // The aclid "41" of the addresses table is the ACL object that TablesTests later sets
            // to "members" and reads back.
            Assert.Equal("41", table["aclid"]);
            Assert.Equal("anna@example.org", CachedLists.GetUserByAid(1002)["email"]);
            // A list that failed to load is asked for again.
            var uri = WebserviceRequest.BaseURI;
            // The client is pointed at a loopback address where the request is expected to fail,
            // so the null setter's load throws a WebException.
            WebserviceRequest.BaseURI = "http://127.0.0.1:1/";
            Assert.ThrowsAny<System.Net.WebException>(() => CachedLists.User = null);
            // The URI is restored before the next read, which must succeed; this shows that a
            // failed load leaves the list to be fetched again rather than cached empty.
            WebserviceRequest.BaseURI = uri;
            Assert.Contains(CachedLists.User, u => u["email"] == "anna@example.org");
        }

        [Fact]
        public void TableServiceHelperShowsEachAddUpdateAndDelete()
        {
            // Load is expected to return 0 because nothing matches "Erfurt" yet, so the single row
            // seen after Add can only be the record added here.
            var helper = new TableServiceHelper { Portal = 20, TableDesign = 70, RecordSelection = 80, PageLimit = 10, Query = "Erfurt", ReloadInterval = 0 };
            Assert.Equal(0, helper.Load());
            Assert.True(helper.Add(new Ini { { "name", "Eva Roth" }, { "city", "Erfurt" } }) > 0);
            var row = helper.RowObjects.Single();
            row["name"] = "Eva Neu";
            Assert.True(helper.Update(row));
            Assert.Equal("Eva Neu", helper.RowObjects.Single()["name"]);
            // Delete takes a list of ids and is expected to report 1 deleted record; TotalHits
            // then drops back to 0 without another Load.
            Assert.Equal(1, helper.Delete(new[] { row.AsInt("id") }));
            Assert.Equal(0, helper.TotalHits);
            // Pre-caching switched on after a load fetches the next page, and again after each move.
            var paged = new TableServiceHelper { Portal = 20, TableDesign = 70, RecordSelection = 80, PageLimit = 1 };
            // With PageLimit 1 each page holds one record, so each page number is a separate cache
            // entry.
            paged.Load();
            paged.PreCache = true;
            paged.HandlePreCache().Wait();
            paged.Page = 1;
            paged.Load();
            paged.HandlePreCache().Wait();
            // The expected keys in the helper's private _Cache: 0 from the first Load, 1 from the
            // first HandlePreCache, and 2 from the pre-cache after moving to page 1 and loading
            // it.
            Assert.Equal(new[] { 0, 1, 2 }, Ui.Get<System.Collections.Generic.Dictionary<int, TableServiceCache>>(paged, "_Cache").Keys.OrderBy(k => k));
        }

        [Fact]
        public void GroupDialogSavesANewGroupWithAMemberUser()
        {
            Ui.Run(() =>
            {
                using (var dialog = Ui.Shown(new GroupDialog()))
                {
                    Ui.Get<TextBox>(dialog, "iName").Text = "Testers";
                    Ui.Get<ToolStripButton>(dialog, "bAddUser").PerformClick();
                    Ui.Get<Button>(dialog, "bSave").PerformClick();
                    Assert.False(dialog.Cancelled);
                }
            }, f =>
            {
                Ui.Select(Ui.Get<ListView>(f, "UserList"), "anna@example.org");
                Ui.Get<ToolStripButton>(f, "bChoose").PerformClick();
                return "";
            });
            var group = CachedLists.Groups.Single(g => g["name"] == "Testers");
            // The acl service's Users call answers one Ini-encoded user per value, so each value
            // is parsed to read its email.
            var members = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "Users", new Ini { { "sid", Server.Sid }, { "gid", group["id"] } });
            Assert.Equal(new[] { "anna@example.org" }, members.Values.Select(v => new Ini(v)["email"]));
        }

        [Fact]
        public void UserDialogSavesTheNewEmailAndGroupChanges()
        {
            var user = CachedLists.GetUserById(3);
            Ui.Run(() =>
            {
                using (var dialog = Ui.Shown(new UserDialog(user)))
                {
                    Ui.Get<TextBox>(dialog, "iEmail").Text = "bernd.neu@example.org";
                    var groups = Ui.Get<ListView>(dialog, "GroupList");
                    Ui.Select(groups, "Editors");
                    Ui.Get<ToolStripButton>(dialog, "bDelete").PerformClick();
                    Ui.Get<Button>(dialog, "bSave").PerformClick();
                    Assert.False(dialog.Cancelled);
                }
            });
            // The cached user list is cleared so the email is read back from the server and not
            // from the list loaded before the dialog saved.
            CachedLists.User = null;
            Assert.Equal("bernd.neu@example.org", CachedLists.GetUserById(3)["email"]);
            var groupsOf = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "UserGroups", new Ini { { "sid", Server.Sid }, { "uid", "3" } });
            // An empty answer expects that removing the Editors row left user 3 in no group at
            // all.
            Assert.Empty(groupsOf.Values);
        }

        [Fact]
        public void AUserAddedOnTheUserTabIsListedAndGivenAPermission()
        {
            Ui.Run(() =>
            {
                using (var dialog = Ui.Shown(new PermissionDialog(40)))
                {
                    Ui.Get<ToolStripButton>(dialog, "bAddUser").PerformClick();
                    Ui.Select(Ui.Get<ListView>(dialog, "UserGroupsList"), "admin@example.org");
                    var permissions = Ui.Get<CheckedListBox>(dialog, "PermissionList");
                    permissions.SetItemChecked(permissions.Items.IndexOf("edit"), true);
                    Ui.Get<Button>(dialog, "bSave").PerformClick();
                }
            }, f =>
            {
                Ui.Select(Ui.Get<ListView>(f, "UserList"), "admin@example.org");
                Ui.Get<ToolStripButton>(f, "bChoose").PerformClick();
                return "";
            });
            // The saved permission is checked on ACL object 40, the object the dialog was opened
            // with.
            Assert.Equal("1", WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", new Ini { { "sid", Server.Sid }, { "oid", "40" } })["permission_users_51"]);
        }
    }
}
