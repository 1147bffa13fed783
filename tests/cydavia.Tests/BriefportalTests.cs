using System.Linq;
using System.Windows.Forms;
using cydavia.Briefportal;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    /// <summary>
    /// Tests in the "server" collection share one Server fixture and xUnit runs them one after
    /// another; because xUnit builds a new instance for each test, the constructor logs in again
    /// before every test.
    /// </summary>
    [Collection("server")]
    public class BriefportalTests
    {
        public BriefportalTests(Server server) { server.Login(); }

        /// <summary>
        /// Each value of the reply is one serialized server; SingleOrDefault gives null when no
        /// server has the id and throws if two do.
        /// </summary>
        private static Ini Stored(string id) => WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portalserver"), "Server", new Ini { { "sid", Server.Sid } }).Values.Select(v => new Ini(v)).SingleOrDefault(s => s["id"] == id);

        /// <summary>Answers the customer data confirmation as a user does, and Yes to questions.</summary>
        private static string Confirm(Form f)
        {
            // Any details dialog in the first test gets the root password n3wroot, which the end
            // of that test decrypts from server 601 after its reset.
            if (f is ServerDetailsDialog) return Details(f, "n3wroot");
            if (!(f is ConfirmDeleteCustomerData)) return "Yes";
            Ui.Get<TextBox>(f, "iConfirm").Text = "Kundendaten löschen";
            Ui.Get<Button>(f, "bDelete").PerformClick();
            return "";
        }

        /// <summary>Enters a server's id, address and root password.</summary>
        private static string Details(Form f, string pwd)
        {
            Ui.Get<TextBox>(f, "iId").Text = "77";
            Ui.Get<TextBox>(f, "iIp").Text = "127.0.0.3";
            // Both password boxes get the same text, since the details dialog keeps OK disabled
            // while they differ, as the last test shows.
            Ui.Get<TextBox>(f, "iPwd").Text = Ui.Get<TextBox>(f, "iPwdB").Text = pwd;
            Ui.Call(f, "BOk_Click");
            return "";
        }

        [Fact]
        public void ServersAreListedResetUpdatedAndDeleted()
        {
            // A server "alt" with api "none" is added straight through the service, its config
            // nested as one serialized value; the reply is kept and must not be among the item
            // texts once "alt" is deleted.
            string gone = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "AddServer", new Ini { { "sid", Server.Sid }, { "pwd", "x" }, { "data", new Ini { { "name", "alt" }, { "config", new Ini { { "api", "none" } }.AsString } }.AsString } });
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Server());
                var active = Ui.Active(main);
                var list = Ui.Get<ListView>(active, "ServerList");
                // The first list shows the new server installing, which can't be deleted; the next shows it installed.
                Ui.Get<ToolStripItem>(active, "bRefersh").PerformClick();
                // The API passwords of the account have been copied into the servers at the start.
                Assert.NotNull(CryptTool.DecryptPassword(Stored("601"), WebserviceRequest.AccountId, CryptTool.SelectCertificate(), true, "apipwd"));
                // xUnit's Subset takes the superset first, so this requires 600 and 601 to be
                // among the item texts, whatever else is listed.
                Assert.Subset(new System.Collections.Generic.HashSet<string>(list.Items.Cast<ListViewItem>().Select(i => i.Text)), new System.Collections.Generic.HashSet<string> { "600", "601" });
                // The status update and the full update both run on "local", which is selected
                // again before each click.
                foreach (var button in new[] { "bStatusUpdate", "bUpdate" })
                {
                    Ui.Select(list, "local");
                    Ui.Get<ToolStripMenuItem>(active, button).PerformClick();
                }
                // The list after the update shows "local" updating, which can't be deleted; the next shows it finished.
                Ui.Select(list, "local");
                Assert.False(Ui.Get<ToolStripMenuItem>(active, "bDelete").Enabled);
                Ui.Get<ToolStripItem>(active, "bRefersh").PerformClick();
                Ui.Select(list, "local");
                Assert.True(Ui.Get<ToolStripMenuItem>(active, "bDelete").Enabled);
                Ui.Select(list, "nord");
                Ui.Get<ToolStripMenuItem>(active, "bReset").PerformClick();
                // Installing anew, it can't be reset again.
                Ui.Select(list, "nord");
                Assert.False(Ui.Get<ToolStripMenuItem>(active, "bReset").Enabled);
                Ui.Select(list, "alt");
                // Deleting goes through Confirm, which types the phrase into the customer data
                // confirmation and clicks its delete button.
                Ui.Get<ToolStripMenuItem>(active, "bDelete").PerformClick();
                Assert.DoesNotContain(gone, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                main.Close();
            }, Confirm);
            // These checks run after Ui.Run returns, on what the service stored during the
            // session.
            var local = Stored("600");
            Assert.Equal("0", local["updating"]);
            Assert.True(local.AsInt("updated") > 0);
            var nord = Stored("601");
            Assert.Equal("n3wroot", CryptTool.DecryptPassword(nord, WebserviceRequest.AccountId, CryptTool.SelectCertificate(), true, "pwd"));
        }

        [Fact]
        public void AHetznerServerIsAddedWithItsPasswordsEncryptedForTheAccount()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Server());
                Ui.Get<ToolStripButton>(Ui.Active(main), "bAdd").PerformClick();
                main.Close();
            }, f =>
            {
                if (f is ServerDialog)
                {
                    Ui.Get<TextBox>(f, "iName").Text = "sued";
                    Ui.Get<TextBox>(f, "iCompany").Text = "Süd AG";
                    Ui.Get<TextBox>(f, "iEmail").Text = "sued@example.org";
                    Ui.Get<ComboBox>(f, "iAPI").SelectedIndex = 0;
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                return f is ServerDetailsDialog ? Details(f, "s3cret") : "Yes";
            });
            var added = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portalserver"), "Server", new Ini { { "sid", Server.Sid } }).Values.Select(v => new Ini(v)).Single(s => s["name"] == "sued");
            // The plain pwd in the config must be empty; since the Ini indexer returns "" for a
            // missing key, a config without pwd passes too. The ip and server values are the ones
            // Details entered.
            Assert.Equal(("127.0.0.3", "77", ""), (added.AsIni("config")["ip"], added.AsIni("config")["server"], added.AsIni("config")["pwd"]));
            Assert.Equal("s3cret", CryptTool.DecryptPassword(added, WebserviceRequest.AccountId, CryptTool.SelectCertificate(), true, "pwd"));
            Assert.NotNull(CryptTool.DecryptPassword(added, WebserviceRequest.AccountId, CryptTool.SelectCertificate(), true, "apipwd"));
        }

        [Fact]
        public void CryptToolDecryptsForTheAccountAndRemovesPasswords()
        {
            var server = Stored("600");
            var cert = CryptTool.SelectCertificate();
            Assert.NotNull(cert);
            // Server 600 holds a root password readable for account 1001 only; for 1002
            // DecryptPassword gives null rather than throwing.
            Assert.Equal("rootpw", CryptTool.DecryptPassword(server, 1001, cert, true, "pwd"));
            Assert.Null(CryptTool.DecryptPassword(server, 1002, cert, true, "pwd"));
            // The three keys ending in "pwd" must go, while user12pwdold and domain stay in their
            // order, since Ini.Keys follows insertion order.
            var meta = new Ini { { "user1001pwd", "x" }, { "user7apipwd", "y" }, { "hetznerpwd", "z" }, { "user12pwdold", "keep" }, { "domain", "keep" } };
            CryptTool.RemovePasswords(meta);
            Assert.Equal(new[] { "user12pwdold", "domain" }, meta.Keys);
        }

        [Fact]
        public void ServerDetailsAreCheckedBeforeTheyAreTaken()
        {
            Ui.Run(() =>
            {
                var config = new Ini();
                using (var dialog = Ui.Shown(new ServerDetailsDialog(config)))
                {
                    Ui.Get<TextBox>(dialog, "iPwd").Text = "a";
                    Ui.Get<TextBox>(dialog, "iPwdB").Text = "b";
                    Ui.Get<TextBox>(dialog, "iId").Text = "0";
                    Ui.Get<TextBox>(dialog, "iIp").Text = "::1";
                    // With the two password boxes differing, OK is disabled.
                    Assert.False(Ui.Get<Button>(dialog, "bOk").Enabled);
                    Ui.Get<TextBox>(dialog, "iPwdB").Text = "a";
                    // Id 0 and address ::1 are both wrong here, yet only the id message is
                    // expected from this click, so the id is checked first. The next click, with
                    // id 5, brings the address message.
                    Ui.Call(dialog, "BOk_Click");
                    Ui.Get<TextBox>(dialog, "iId").Text = "5";
                    Ui.Call(dialog, "BOk_Click");
                    // Cancelled stays true while a check fails; it turns false only after a click
                    // where id and address both pass.
                    Assert.True(dialog.Cancelled);
                    Ui.Get<TextBox>(dialog, "iIp").Text = "10.0.0.5";
                    Ui.Call(dialog, "BOk_Click");
                    Assert.False(dialog.Cancelled);
                    // Accepted values land in the config given to the dialog, with the password
                    // under rawpwd.
                    Assert.Equal(("5", "10.0.0.5", "a"), (config["server"], config["ip"], config["rawpwd"]));
                }
            });
            // Only the text before the first colon of each box is compared. Exactly these two
            // boxes must have appeared, in this order.
            Assert.Equal(new[] { "Ungültige Server ID", "Ungültige IP Adresse" }, Ui.Boxes.Select(b => b.Split(':')[0]));
        }
    }
}
