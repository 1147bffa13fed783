/*
 * Exercises the licensing plug-in end to end against the shared test server. Each test opens the
 * plug-in through `Licences`, or opens licence 500's edit dialog through `WithLicence`, and drives
 * toolbar buttons and dialog handlers. Any form that opens during a run is passed to a callback,
 * which fills it in and returns a string; forms a test does not handle get "Yes". Results are
 * checked in the list rows, in dialog fields, in the message boxes collected in `Ui.Boxes`, or in
 * data read back with `WebserviceRequest`. Records that tests add or delete stay changed on the
 * server for later tests.
 */
using System.Linq;
using System.Windows.Forms;
using cydavia.PdfmailerLicensing;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    /// <summary>
    /// Being in the "server" xUnit collection gives this class the shared `Server` fixture and
    /// keeps it from running in parallel with other classes in that collection.
    /// </summary>
    [Collection("server")]
    public class LicensingTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts logged in, and
        /// `Server.Sid` is ready for the direct service calls below.
        /// </summary>
        public LicensingTests(Server server) { server.Login(); }

        /// <summary>
        /// Sorting the first-column texts lets assertions compare id sets without depending on the
        /// list's display order.
        /// </summary>
        private static string[] Ids(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();

        /// <summary>
        /// Reads the fifth column of the row whose first column equals `id`. Tests expect "X" there
        /// after activation and "-" after deactivation. `Single` throws if that row is missing or
        /// appears twice.
        /// </summary>
        private static string Enabled(ListView list, string id) => list.Items.Cast<ListViewItem>().Single(i => i.Text == id).SubItems[4].Text;

        /// <summary>Opens the licence plug-in, hands its control and licence list to the job, and closes it.</summary>
        private static void Licences(System.Action<Control, ListView> job, System.Func<Form, string> dialogs)
        {
            // The body runs under `Ui.Run`, and every form opened while it runs goes to the
            // `dialogs` callback.
            Ui.Run(() =>
            {
                var main = Ui.Host(new PdfmailerLicensing.PdfmailerLicensing());
                var active = Ui.Active(main);
                // The pause gives the licence list time to fill before `job` reads or selects
                // rows.
                Ui.Wait(1000);
                job(active, Ui.Get<ListView>(active, "LicenseList"));
                // The main window is closed after the job, so each call starts from a freshly
                // hosted plug-in.
                main.Close();
            }, dialogs);
        }

        /// <summary>
        /// Filtering must narrow the list to licence 501. That licence is then viewed, activated
        /// and deactivated, and the options dialog shown along the way must carry licenseeCount=25.
        /// </summary>
        [Fact]
        public void LicencesAreListedSearchedViewedActivatedAndDeactivated()
        {
            // The dialog callback fills this in, and it is checked only after `Licences` returns.
            string options = null;
            Licences((active, list) =>
            {
                // `Subset` passes when the three seeded ids are all in the list; extra rows from
                // other tests are allowed.
                Assert.Subset(new System.Collections.Generic.HashSet<string>(Ids(list)), new System.Collections.Generic.HashSet<string> { "500", "501", "502" });
                Ui.Get<ToolStripTextBox>(active, "iQuery").Text = "beispiel";
                Ui.Wait(1000);
                Assert.Equal(new[] { "501" }, Ids(list));
                // 501 is selected again before each command, so the command acts on it whatever
                // the previous step left selected.
                Ui.Select(list, "501");
                Assert.True(Ui.Get<ToolStripButton>(active, "bView").Enabled);
                Ui.Get<ToolStripButton>(active, "bView").PerformClick();
                Ui.Select(list, "501");
                Ui.Get<ToolStripMenuItem>(active, "bActivate").PerformClick();
                Ui.Wait(1000);
                Assert.Equal("X", Enabled(list, "501"));
                Ui.Select(list, "501");
                Ui.Get<ToolStripMenuItem>(active, "bDeactivate").PerformClick();
                Ui.Wait(1000);
                Assert.Equal("-", Enabled(list, "501"));
            }, f =>
            {
                // Only the options dialog's text is recorded. That dialog gets null, while every
                // other prompt, such as the activation questions, gets "Yes".
                if (f is PdfmailerLicenseOptionsDialog o) options = o.LicenseOptions;
                return f is PdfmailerLicenseOptionsDialog ? null : "Yes";
            });
            Assert.Contains("licenseeCount=25", options);
        }

        [Fact]
        public void ALicenceIsDeletedAfterBothConfirmations()
        {
            // Creates a throwaway licence through the form service, with the record passed as a
            // nested `Ini` serialised by `AsString`. This test then deletes it, so the seeded
            // licences stay intact.
            int id = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("form"), "AddData", new Ini { { "sid", Server.Sid }, { "portal", "-1" }, { "form", "412" }, { "data", new Ini { { "company", "Weg GmbH" }, { "options", "[license]\r\nproduct=Free" }, { "cancelled", "0" }, { "created", "1764000000" }, { "expires", "0" } }.AsString } });
            Licences((active, list) =>
            {
                Ui.Select(list, id.ToString());
                Ui.Get<ToolStripButton>(active, "bDelete").PerformClick();
                Ui.Wait(1000);
                Assert.DoesNotContain(id.ToString(), Ids(list));
            }, f =>
            {
                // Any prompt other than the delete confirmation gets "Yes". The confirmation form
                // gets the phrase typed into its single text box and returns "Löschen"; `Single`
                // throws if that form has more than one text box.
                if (!(f is ConfirmDeleteLicense)) return "Yes";
                Ui.All(f).OfType<TextBox>().Single().Text = "Lizenz löschen";
                return "Löschen";
            });
        }
    
        [Fact]
        public void PortalDataIsParsedFromIniAndFromAnExportAndValidated()
        {
            var ini = PortalDataDialog.Parse("country=de\r\nsalutation=Frau\r\ncompanytype=Verein\r\nuri=example.org\r\ntel=030 1");
            Assert.Equal(("DE", "1", false, "https://example.org"), (ini["country"], ini["salutation"], ini.ContainsKey("companytype"), ini["uri"]));
            // An unknown country code leaves no "country" key at all.
            Assert.False(PortalDataDialog.Parse("country=xx").ContainsKey("country"));
            // The export format is free text with labels. "Name  Muster GmbH  BIC-Swiftcode"
            // yields the company, "PLZ / Ort 12345 Berlin" yields zip and city, and "Sehr geehrte
            // Frau" maps to salutation "1".
            var export = PortalDataDialog.Parse("Steuerberechnung netto\nName  Muster GmbH  BIC-Swiftcode X\nPLZ / Ort 12345 Berlin Inhaber Y\nTitel Dr. Briefanrede Sehr geehrte Frau Schmidt, Landesart Z\nLand de Ende");
            Assert.Equal(("Muster GmbH", "12345", "Berlin", "Dr.", "1", "DE"), (export["company"], export["zip"], export["city"], export["title"], export["salutation"], export["country"]));
            var data = new Ini { { "companytype", "Gesellschaft mbH" }, { "company", "Muster GmbH" }, { "street", "Weg 1" }, { "zip", "12345" }, { "city", "Berlin" }, { "prename", "Anna" }, { "name", "Schmidt" }, { "tel", "030 1" } };
            // `Validate` accepts the full record, then rejects it once the company is cleared.
            // Switching the company type to "Natürliche Person" makes it valid again without a
            // company, but a missing phone number still fails.
            Assert.True(PortalDataDialog.Validate(data));
            data["company"] = null;
            Assert.False(PortalDataDialog.Validate(data));
            data["companytype"] = "Natürliche Person";
            Assert.True(PortalDataDialog.Validate(data));
            data["tel"] = null;
            Assert.False(PortalDataDialog.Validate(data));
            // A private-only dialog without stored data keeps its company "Privat".
            Ui.Run(() =>
            {
                using (var dialog = new PortalDataDialog(new Ini(), true))
                    Assert.Equal("Privat", Ui.Get<TextBox>(dialog, "iCompany").Text);
            });
        }
    
        /// <summary>
        /// Renames licence 500 in its edit dialog and checks two things: the new company shows in
        /// column 1 of the list, and the stored options still hold majorUpdates=1 in the [license]
        /// section.
        /// </summary>
        [Fact]
        public void AnEditedLicenceIsSavedWithItsOptionsAndListed()
        {
            Licences((active, list) =>
            {
                Ui.Select(list, "500");
                Ui.Get<ToolStripButton>(active, "bEdit").PerformClick();
                Ui.Wait(1000);
                Assert.Equal("Muster & Co GmbH", list.Items.Cast<ListViewItem>().Single(i => i.Text == "500").SubItems[1].Text);
            }, f =>
            {
                if (!(f is PdfmailerLicenseDialog)) return "Yes";
                Ui.Get<TextBox>(f, "iCompany").Text = "Muster & Co GmbH";
                Ui.Get<Button>(f, "bSave").PerformClick();
                // The dialog has already been saved by the button click, and it gets an empty
                // string back.
                return "";
            });
            // The options are read back from the service rather than from the dialog, which shows
            // they were stored and not just displayed.
            var options = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "GetLicenseOptions", new Ini { { "sid", Server.Sid }, { "id", "500" } });
            Assert.Equal("1", new WindowsIni(options).GetSection("license")["majorUpdates"]);
        }
    
        [Fact]
        public void ALicenceShowsItsSubLicencesUsersAndUsageAndIsInitialised()
        {
            string[] subs = null, users = null;
            // The -1 sentinel makes the later `Equal(1, usage)` prove that the callback actually
            // ran.
            int usage = -1;
            (bool, int) type = default;
            WithLicence(f =>
            {
                subs = Ui.Rows(Ui.Get<ListView>(f, "SubList"));
                users = Ui.Rows(Ui.Get<ListView>(f, "UserList"));
                usage = Ui.Get<ListView>(f, "UsageList").Items.Count;
                // Handlers are invoked by name. Their outcome shows up only as the
                // "Initialisiert:" and "Lizenz aktualisiert:" boxes asserted at the end.
                Ui.Call(f, "BInit_Click");
                Ui.Call(f, "BRefreshContract_Click");
                var list = Ui.Get<ListView>(f, "SubList");
                // The tab holding the sub-licence list is brought to the front before selecting;
                // the cast throws if the list is not directly on a tab page.
                Ui.Get<TabControl>(f, "Tabs").SelectedTab = (TabPage)list.Parent;
                Ui.Select(list, "510");
                // This opens sub-licence 510 in a second licence dialog. Its `MainLicense` is set,
                // so `WithLicence` routes it to the second callback instead of back into this
                // action.
                Ui.Call(f, "BEdit_Click");
            }, f =>
            {
                if (!(f is PdfmailerLicenseDialog)) return "Yes";
                // The sub-licence's type comes from its options.
                type = (Ui.Get<CheckBox>(f, "iHaveType").Checked, Ui.Get<ComboBox>(f, "iType").SelectedIndex);
                return null;
            });
            // The sub-licence dialog must show its type checkbox checked and the second type entry
            // selected, both taken from the options.
            Assert.Equal((true, 1), type);
            Assert.Contains(subs, r => r.StartsWith("510|"));
            Assert.Contains(users, r => r.Contains("anna@example.org"));
            Assert.Equal(1, usage);
            Assert.Contains(Ui.Boxes, b => b.StartsWith("Initialisiert:"));
            Assert.Contains(Ui.Boxes, b => b.StartsWith("Lizenz aktualisiert:"));
        }
    
        [Fact]
        public void ANewLicenceForAChosenAccountIsSavedAndListed()
        {
            Licences((active, list) =>
            {
                Ui.Get<ToolStripButton>(active, "bAdd").PerformClick();
                Ui.Wait(1000);
                // `Ui.Rows` yields each row's column texts joined by "|", so the company is
                // matched with its surrounding separators. Columns 2 and 4 are then checked for
                // the product and the enabled mark.
                var row = Ui.Rows(list).Single(r => r.Contains("|Neu & Co|")).Split('|');
                Assert.Equal(("cydavia PDFMAILER 2", "X"), (row[2], row[4]));
            }, f =>
            {
                if (f is ChooseDialog)
                {
                    Ui.Select(Ui.Get<ListView>(f, "ItemList"), "bernd@example.org (#1003)");
                    Ui.Get<Button>(f, "bChoose").PerformClick();
                    return "";
                }
                if (!(f is PdfmailerLicenseDialog)) return "Yes";
                Ui.Call(f, "BChooseAccount_LinkClicked");
                Ui.Get<TextBox>(f, "iCompany").Text = "Neu & Co";
                var product = Ui.Get<ComboBox>(f, "iProduct");
                // `Single` throws unless exactly one listed product is named "Professional".
                product.SelectedItem = product.Items.Cast<PdfmailerProduct>().Single(p => p.Name == "Professional");
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
        }
    
        /// <summary>Opens licence 500 from the list and hands its dialog to the action.</summary>
        private static void WithLicence(System.Action<Form> action, System.Func<Form, string> others)
        {
            Licences((active, list) =>
            {
                Ui.Select(list, "500");
                Ui.Get<ToolStripButton>(active, "bEdit").PerformClick();
            }, f =>
            {
                // Only the top-level licence dialog, whose `MainLicense` is null, goes to
                // `action`, and it gets null back. Sub-licence dialogs and all other forms fall
                // through to `others`.
                if (f is PdfmailerLicenseDialog d && d.MainLicense == null) { action(f); return null; }
                return others(f);
            });
        }

        [Fact]
        public void SubLicencesAreAddedAndDeleted()
        {
            string[] added = null, deleted = null;
            WithLicence(f =>
            {
                var subs = Ui.Get<ListView>(f, "SubList");
                Ui.Get<TabControl>(f, "Tabs").SelectedTab = (TabPage)subs.Parent;
                // `BAdd_Click` opens a new sub-licence dialog, which the callback at 211 names and
                // saves before `Rows` is read.
                Ui.Call(f, "BAdd_Click");
                added = Ui.Rows(subs);
                // The newest sub-licence is the one with the highest id. `Max` compares strings,
                // which works for ids of equal length: "511" sorts after "510".
                Ui.Select(subs, added.Select(r => r.Split('|')[0]).Max());
                Ui.Call(f, "BDelete_Click");
                deleted = Ui.Rows(subs);
            }, f =>
            {
                if (f is PdfmailerLicenseDialog)
                {
                    Ui.Get<TextBox>(f, "iCompany").Text = "Filiale Süd";
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                if (!(f is ConfirmDeleteLicense)) return "Yes";
                Ui.All(f).OfType<TextBox>().Single().Text = "Lizenz löschen";
                return "Löschen";
            });
            // After the add there are two rows: seeded sub-licence 510 plus the new one. After the
            // delete only 510 remains.
            Assert.Equal(2, added.Length);
            Assert.Equal(new[] { "510" }, deleted.Select(r => r.Split('|')[0]));
        }

        [Fact]
        public void AContractIsCancelledAndTheCancellationWithdrawn()
        {
            string cancelled = null, withdrawn = null;
            WithLicence(f =>
            {
                // The checkbox is ticked before the cancel handler is called.
                Ui.Get<CheckBox>(f, "iCancelContract").Checked = true;
                Ui.Call(f, "BCancelContract_Click");
                // `cancelled` must differ from "0" after cancelling, and return to "0" once the
                // cancellation is withdrawn.
                cancelled = ((PdfmailerLicenseDialog)f).License["cancelled"];
                Ui.Call(f, "BCancelCancel_Click");
                withdrawn = ((PdfmailerLicenseDialog)f).License["cancelled"];
            }, Ui.Yes);
            Assert.NotEqual("0", cancelled);
            Assert.Equal("0", withdrawn);
        }
    
        [Fact]
        public void AUserOfALicenceIsDeleted()
        {
            WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("form"), "AddData", new Ini { { "sid", Server.Sid }, { "portal", "-1" }, { "form", "432" }, { "data", new Ini { { "license", "500" }, { "email", "gast@example.org" }, { "eps", "1764200000" }, { "lastused", "0" }, { "expires", "0" } }.AsString } });
            string[] before = null, after = null;
            WithLicence(f =>
            {
                var users = Ui.Get<ListView>(f, "UserList");
                Ui.Get<TabControl>(f, "Tabs").SelectedTab = (TabPage)users.Parent;
                before = Ui.Rows(users);
                Ui.Select(users, "gast@example.org");
                Ui.Call(f, "BDeleteUser_Click");
                after = Ui.Rows(users);
            }, Ui.Yes);
            Assert.Contains(before, r => r.Contains("gast@example.org"));
            Assert.DoesNotContain(after, r => r.Contains("gast@example.org"));
            Assert.Contains(after, r => r.Contains("anna@example.org"));
        }
    
        [Fact]
        public void EditedOptionsAndProductPresetsReachTheControls()
        {
            decimal count = 0, teamsCount = 0, teamsServers = 0;
            string options = null;
            WithLicence(f =>
            {
                Ui.Call(f, "BEditOptions_LinkClicked");
                count = Ui.Get<NumericUpDown>(f, "iCount").Value;
                // `NewLicenseOptions` is non-public and is read by reflection; a missing property
                // makes `GetProperty` return null and the call throw.
                options = (string)f.GetType().GetProperty("NewLicenseOptions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                var product = Ui.Get<ComboBox>(f, "iProduct");
                product.SelectedItem = product.Items.Cast<PdfmailerProduct>().Single(p => p.ID == (int)PdfmailerProducts.Teams);
                teamsCount = Ui.Get<NumericUpDown>(f, "iCount").Value;
                teamsServers = Ui.Get<NumericUpDown>(f, "iServerOption").Value;
            }, f =>
            {
                if (!(f is PdfmailerLicenseOptionsDialog)) return "Yes";
                var text = Ui.All(f).OfType<TextBox>().Single();
                text.Text = text.Text.Replace("licenseeCount=5", "licenseeCount=7") + "\r\n[custom]\r\nkey=1";
                return "Speichern";
            });
            Assert.Equal(7, count);
            Assert.Contains("licenseeCount=7", options);
            Assert.Equal("1", new WindowsIni(options).GetSection("custom")["key"]);
            Assert.Equal((5m, 255m), (teamsCount, teamsServers));
        }
    
        [Fact]
        public void ANewLicenceForANewEmailCreatesItsAccount()
        {
            Licences((active, list) => Ui.Get<ToolStripButton>(active, "bAdd").PerformClick(), f =>
            {
                if (!(f is PdfmailerLicenseDialog)) return "Yes";
                Ui.Get<TextBox>(f, "iAccount").Text = "neu@example.org";
                Ui.Get<TextBox>(f, "iCompany").Text = "Neukunde";
                var product = Ui.Get<ComboBox>(f, "iProduct");
                product.SelectedItem = product.Items.Cast<PdfmailerProduct>().Single(p => p.Name == "Free");
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
            // The account is looked up with the licence token from
            // `WebserviceRequest.Environment`. The assertion message lists the collected boxes, so
            // a failure shows why the save was refused; `int.Parse` throws on a non-numeric reply.
            var account = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("brief"), "LoadLicenseAccount", new Ini { { "token", WebserviceRequest.Environment["pdfmailerlicensetoken"] }, { "email", "neu@example.org" } });
            Assert.True(int.Parse(account) > 0, string.Join(" / ", Ui.Boxes));
        }
    
        /// <summary>Saves a new Professional licence that opens a portal with the given VAT id.</summary>
        private static void NewPortalLicence(string email, string ustid)
        {
            Licences((active, list) => Ui.Get<ToolStripButton>(active, "bAdd").PerformClick(), f =>
            {
                if (f is PortalDataDialog data)
                {
                    // `Import` fills the portal data from ini text, with the VAT id appended last,
                    // before OK is clicked.
                    data.Import("companytype=Gesellschaft mbH\r\ncompany=Portal GmbH\r\nstreet=Weg 1\r\nzip=12345\r\ncity=Berlin\r\ncountry=DE\r\nsalutation=f\r\nprename=Anna\r\nname=Portal\r\ntel=030 1\r\nustid=" + ustid);
                    Ui.Get<Button>(f, "bOk").PerformClick();
                    return "";
                }
                if (!(f is PdfmailerLicenseDialog)) return "Yes";
                // Only a licence dialog with an empty account field is filled and saved. One that
                // opens with an account already set is closed unsaved.
                if (Ui.Get<TextBox>(f, "iAccount").Text != "") { f.Close(); return ""; }
                Ui.Get<TextBox>(f, "iAccount").Text = email;
                Ui.Get<TextBox>(f, "iCompany").Text = "Portal GmbH";
                var product = Ui.Get<ComboBox>(f, "iProduct");
                product.SelectedItem = product.Items.Cast<PdfmailerProduct>().Single(p => p.Name == "Professional");
                Ui.Get<CheckBox>(f, "iCreatePortal").Checked = true;
                Ui.Get<Button>(f, "bSave").PerformClick();
                // A refused save leaves the dialog open.
                if (f.Visible) f.Close();
                return "";
            });
        }

        [Fact]
        public void ANewLicenceOpensAPortalWithCheckedPortalData()
        {
            // The malformed VAT id "DE12" must be refused with a check error box. The valid id
            // that follows must save one licence.
            NewPortalLicence("falsch@example.org", "DE12");
            Assert.Contains(Ui.Boxes, b => b.StartsWith("Fehler: Die Überprüfung der Umsatzsteuer ID-Nummer"));
            NewPortalLicence("portal@example.org", "DE123456789");
            var rows = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadData", new Ini { { "sid", Server.Sid }, { "portal", "-1" }, { "tsid", "410" }, { "rsid", "411" }, { "page", "-1" }, { "query", "Portal GmbH" } });
            // `Single` requires exactly one stored licence matching "Portal GmbH", so the refused
            // first attempt must not have stored a record.
            var options = new WindowsIni(rows.AsIni("rows").Values.Select(r => new Ini(r)).Single()["options"]);
            Assert.Equal(("Portal GmbH", "portal@example.org", "DE123456789"), (options.GetSection("portal")["company"], options.GetSection("portal")["email"], options.GetSection("portal")["ustid"]));
            // newaccount sits at the top level of the options, outside the [portal] section.
            Assert.Equal("1", options["newaccount"]);
        }
    
        [Fact]
        public void TheDownloadLinkIsCopied()
        {
            string link = null, copied = null;
            WithLicence(f =>
            {
                link = Ui.Get<TextBox>(f, "iLink").Text;
                Ui.Call(f, "BCopy_LinkClicked");
                copied = Clipboard.GetText();
            }, Ui.Yes);
            // The link must point at the setup download of the configured base URI and carry a
            // token, and the clipboard must hold exactly the same text.
            Assert.StartsWith(WebserviceRequest.BaseURI + "service/pdfmailerlicense.php?_call=DownloadSetup&token=", link);
            Assert.Equal(link, copied);
        }
    }
}
