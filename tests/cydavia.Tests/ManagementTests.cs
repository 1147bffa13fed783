/*
 * Exercises the management plug-ins for users, groups and portals, plus program start-up with a
 * session. Each test hosts a plug-in with `Ui.Host`, clicks its toolbar buttons, answers opened
 * dialogs through the callback passed to `Ui.Run`, and checks the pipe-joined rows from `Ui.Rows`.
 * Where the list does not show the result, it is read back from the services or `CachedLists`.
 * Several tests put changed server data back as they finish, such as roles, the default portal and
 * the portal name, so other tests see the seeded state.
 */
using System.Linq;
using System.Windows.Forms;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    /// <summary>
    /// The shared "server" collection supplies the `Server` fixture and keeps this class from
    /// running in parallel with the licensing tests.
    /// </summary>
    [Collection("server")]
    public class ManagementTests
    {
        public ManagementTests(Server server) { server.Login(); CachedLists.User = null; CachedLists.Groups = null; CachedLists.Portals = null; }

        [Fact]
        public void UsersAreListedAndFiltered()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_User());
                var list = Ui.List(main, "UserList");
                Assert.Contains(Ui.Rows(list), r => r.Contains("anna@example.org"));
                // Typing into the filter box narrows the list, after a pause that lets the filter
                // apply.
                Ui.Get<ToolStripTextBox>(Ui.Active(main), "iUserFilter").Text = "anna";
                Ui.Wait(800);
                // A row holds id, email and number joined by "|", and exactly one row may remain.
                Assert.Equal(new[] { "1002|anna@example.org|10002" }, Ui.Rows(list));
                main.Close();
            });
        }

        [Fact]
        public void UserAndGroupListsOpenEmptyWithoutTheServerAndRefreshLater()
        {
            var uri = WebserviceRequest.BaseURI;
            WebserviceRequest.BaseURI = "http://127.0.0.1:1/";
            Assert.ThrowsAny<System.Net.WebException>(() => CachedLists.User = null);
            Assert.ThrowsAny<System.Net.WebException>(() => CachedLists.Groups = null);
            Ui.Run(() =>
            {
                var users = Ui.Host(new Management_User());
                var groups = Ui.Host(new Management_Groups());
                // With no server, both plug-ins still open and show empty lists, instead of
                // failing.
                Assert.Empty(Ui.Rows(Ui.List(users, "UserList")));
                Assert.Empty(Ui.Rows(Ui.List(groups, "GroupList")));
                WebserviceRequest.BaseURI = uri;
                // After the address is restored, Refresh alone must fill both lists.
                Ui.Click(users, "bRefresh");
                Ui.Click(groups, "bRefresh");
                Assert.Contains(Ui.Rows(Ui.List(users, "UserList")), r => r.Contains("anna@example.org"));
                Assert.Contains("Editors", Ui.Rows(Ui.List(groups, "GroupList")));
                users.Close();
                groups.Close();
            });
            // The failed loads were reported in a message box starting with the exception type.
            Assert.Contains(Ui.Boxes, b => b.StartsWith("Exception: System.Net.WebException"));
        }

        [Fact]
        public void AUserAddedOrEditedInTheDialogIsListedAtOnce()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_User());
                var list = Ui.List(main, "UserList");
                Ui.Click(main, "bAddUser");
                Assert.Contains(Ui.Rows(list), r => r.Contains("carl@example.org|20001"));
                Ui.Select(list, "carl@example.org");
                Ui.Click(main, "bEditUser");
                Assert.Contains(Ui.Rows(list), r => r.Contains("karl@example.org|20001"));
                main.Close();
            }, f =>
            {
                // One callback serves both dialogs. An empty number field marks the add dialog,
                // which also gets a number and matching passwords, while the edit only changes the
                // email.
                bool add = Ui.Get<TextBox>(f, "iNumber").Text == "";
                if (add) Ui.Get<TextBox>(f, "iNumber").Text = "20001";
                if (add) Ui.Get<TextBox>(f, "iPwd").Text = Ui.Get<TextBox>(f, "iPwdB").Text = "secret";
                Ui.Get<TextBox>(f, "iEmail").Text = add ? "carl@example.org" : "karl@example.org";
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
        }

        [Fact]
        public void UsersAreLockedUnlockedAndMadeAdministrators()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_User());
                var list = Ui.List(main, "UserList");
                // The user's role is read from the header of the list group holding the user's
                // row.
                string Group() => list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "anna@example.org").Group.Header;
                // The user goes through locked, user, administrator and back to user, ending in
                // the role it started with.
                Ui.Select(list, "anna@example.org");
                Ui.Click(main, "bApplyLock");
                Assert.Equal("Locked", Group());
                Ui.Select(list, "anna@example.org");
                Ui.Click(main, "bApplyUnlock");
                Assert.Equal("User", Group());
                Ui.Select(list, "anna@example.org");
                Ui.Click(main, "bApplyAdmin");
                Assert.Equal("Administrators", Group());
                Ui.Select(list, "anna@example.org");
                Ui.Click(main, "bApplyUser");
                Assert.Equal("User", Group());
                main.Close();
            }, Ui.Yes);
        }

        [Fact]
        public void ADeletedUserIsGoneFromTheList()
        {
            // A throwaway account is created first, so the delete does not remove a seeded user.
            var id = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("account"), "CreateAccount", new Ini { { "sid", Server.Sid }, { "email", "gone@example.org" }, { "locale", "de" } });
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_User());
                var list = Ui.List(main, "UserList");
                Ui.Select(list, "gone@example.org");
                Ui.Click(main, "bDeleteUser");
                Assert.DoesNotContain(Ui.Rows(list), r => r.Contains("gone@example.org"));
                main.Close();
            }, Ui.Yes);
        }

        [Fact]
        public void GroupsAreAddedFilteredAndDeleted()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Groups());
                var list = Ui.List(main, "GroupList");
                Ui.Click(main, "bAddGroup");
                Assert.Contains("Reviewers", Ui.Rows(list));
                Ui.Get<ToolStripTextBox>(Ui.Active(main), "iGroupFilter").Text = "review";
                Ui.Wait(800);
                Assert.Equal(new[] { "Reviewers" }, Ui.Rows(list));
                Ui.Select(list, "Reviewers");
                Ui.Click(main, "bDeleteGroup");
                // The list is empty because the "review" filter is still active: the remaining
                // groups are hidden, not deleted.
                Assert.Empty(Ui.Rows(list));
                main.Close();
            }, f =>
            {
                if (f is GroupDialog)
                {
                    Ui.Get<TextBox>(f, "iName").Text = "Reviewers";
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                return "Yes";
            });
        }

        [Fact]
        public void PortalsAreAddedWithASelectorAndDeleted()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Portals());
                var list = Ui.List(main, "PortalList");
                Ui.Click(main, "bAdd");
                var row = Ui.Rows(list).Single(r => r.Contains("|Blog|"));
                var id = row.Split('|')[0];
                // The new portal's selectors are read from the service, and exactly one must
                // exist, with the entered domain.
                var selectors = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portal"), "PortalSelectors", new Ini { { "sid", Server.Sid }, { "id", id } });
                Assert.Equal("blog.example.org", new Ini(selectors.Values.Single())["domain"]);
                Ui.Select(list, "Blog");
                Ui.Click(main, "bDelete");
                Assert.DoesNotContain(Ui.Rows(list), r => r.Contains("|Blog|"));
                main.Close();
            }, f =>
            {
                if (f.GetType().Name == "PortalDialog")
                {
                    Ui.Get<TextBox>(f, "iName").Text = "Blog";
                    Ui.Get<ToolStripButton>(f, "bAdd").PerformClick();
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                if (f.GetType().Name == "PortalSelectorDialog")
                {
                    Ui.Get<TextBox>(f, "iPath").Text = "/";
                    Ui.Get<TextBox>(f, "iDomain").Text = "blog.example.org";
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                return "Yes";
            });
        }

        [Fact]
        public void PortalsAreMadeDefaultDisabledEnabledAndCacheCleared()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Portals());
                var list = Ui.List(main, "PortalList");
                Ui.Select(list, "Shop");
                Ui.Click(main, "bDefault");
                // `Replace` turns the empty third column into "-", so the row for portal 21 is
                // compared as id, name, that column, and "X" marking it as the default.
                Assert.Equal("21|Shop|-|X", Ui.Rows(list).Single(r => r.Contains("Shop")).Replace("||", "|-|"));
                Ui.Select(list, "Shop");
                Ui.Click(main, "bEnable");
                Assert.StartsWith("21|Shop|X", Ui.Rows(list).Single(r => r.Contains("Shop")));
                Ui.Select(list, "Shop");
                // Disabling Shop and making Main portal the default again put the seeded state
                // back before the cache is cleared.
                Ui.Click(main, "bDisable");
                Ui.Select(list, "Main portal");
                Ui.Click(main, "bDefault");
                Ui.Select(list, "Main portal");
                Ui.Click(main, "bClearCache");
                main.Close();
            }, Ui.Yes);
            // The portal cache is reloaded, so portal 20's "cachecleared" value comes from the
            // server and not from the earlier cache.
            CachedLists.Portals = null;
            Assert.NotEqual("", CachedLists.GetPortal(20)["cachecleared"]);
        }
    
        [Fact]
        public void PortalsAreRenamedAndTheirPermissionsSaved()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Portals());
                var list = Ui.List(main, "PortalList");
                Ui.Select(list, "Shop");
                Ui.Click(main, "bEdit");
                Assert.Contains(Ui.Rows(list), r => r.StartsWith("21|Online shop|"));
                Ui.Click(main, "bACL");
                main.Close();
            }, f =>
            {
                // The portal dialog gets the new name; any other dialog, such as the one opened by
                // bACL, gets "registered" as its access.
                if (f.GetType().Name == "PortalDialog") Ui.Get<TextBox>(f, "iName").Text = "Online shop";
                else Ui.Get<TextBox>(f, "iAccess").Text = "registered";
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
            var acl = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", new Ini { { "sid", Server.Sid }, { "oid", "`portal`" } });
            Assert.Equal("registered", acl["access"]);
            // Portal 21 is renamed back to "Shop", which the other portal tests select by name.
            WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portal"), "UpdatePortal", new Ini { { "sid", Server.Sid }, { "id", "21" }, { "name", "Shop" } });
        }

        [Fact]
        public void ASelectorToDeleteIsListedOnceAndThePortalsPermissionsAreSaved()
        {
            int listed = 0;
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Portals());
                Ui.Select(Ui.List(main, "PortalList"), "Main portal");
                Ui.Click(main, "bEdit");
                main.Close();
            }, f =>
            {
                if (f is PermissionDialog)
                {
                    Ui.Get<TextBox>(f, "iAccess").Text = "owners";
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                if (f.GetType().Name != "PortalDialog") return "Yes";
                var selectors = Ui.Get<ListView>(f, "SelList");
                Ui.Select(selectors, "www.example.org");
                Ui.Get<ToolStripButton>(f, "bDelete").PerformClick();
                listed = selectors.Items.Count;
                Ui.Call(f, "bACL_LinkClicked");
                return null;
            });
            Assert.Equal(1, listed);
            // The permissions are looked up under the ACL id that `CachedLists` holds for portal
            // 20.
            var acl = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", new Ini { { "sid", Server.Sid }, { "oid", CachedLists.GetPortal(20)["_aclid"] } });
            Assert.Equal("owners", acl["access"]);
        }

        [Fact]
        public void TheProgramOpensWithTheAccountsPluginsOnlyForAKnownSession()
        {
            string uri = WebserviceRequest.BaseURI;
            Tools.ParseArguments(new[] { "--uri", uri, "--sid", "n0s3ss10n" });
            // With an unknown session, `Login` returns null, and the only box shown names that
            // session as invalid.
            Assert.Null(Ui.Run(() => Program.Login()));
            Assert.Equal(new[] { "No session: The session n0s3ss10n is not valid." }, Ui.Boxes);
            Tools.ParseArguments(new[] { "--uri", uri, "--sid", Server.Sid });
            // With the fixture's session, the main form opens; `using` disposes it after its
            // plug-in list rows are read.
            var plugins = Ui.Run(() => { using (var main = Program.Login()) return Ui.Rows(Ui.Get<ListView>(main, "PluginList")); });
            Assert.Contains("User", plugins);
            Assert.Contains(plugins, p => p.StartsWith("HylaFAX (TM)"));
        }
    }
}
