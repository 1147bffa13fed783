/*
 * UI tests of table, design, selection, form and module management, run against the shared server
 * fixture. Each test either seeds an object through the table, module or acl web services or opens
 * a management control, then drives buttons, list selections and private handlers. Nested dialogs
 * are answered by the handler lambda, which tells them apart by their type and returns an answer
 * string, usually "Yes" for confirmations. Results are then checked on the screen and by reading
 * objects back from the server. EditNewDesign combines seeding a design with opening it for
 * editing.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    [Collection("server")]
    public class TablesTests
    {
        /// <summary>
        /// Tests here change tables, portals and permissions on the shared server, so the cached
        /// table and portal lists are cleared before each one.
        /// </summary>
        public TablesTests(Server server) { server.Login(); CachedLists.Tables = null; CachedLists.Portals = null; }

        /// <summary>Chooses the row with this text in a select dialog.</summary>
        private static string Choose(Form f, string list, string text)
        {
            // Selecting the row alone doesn't close the chooser; bChoose confirms it, and the
            // empty string is the handler's answer for that form.
            Ui.Select(Ui.Get<ListView>(f, list), text);
            Ui.Get<Button>(f, "bChoose").PerformClick();
            return "";
        }

        /// <summary>Adds a design of the addresses table and edits it from the design list; answers its id.</summary>
        private static string EditNewDesign(string name, string settings, System.Func<Form, string> handler)
        {
            // The design is created directly through the table service so the test only has to
            // open and edit it; AddDesign answers the new design's id, which is returned at the
            // end.
            var design = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("table"), "AddDesign", new Ini { { "sid", Server.Sid }, { "table", "addresses" }, { "name", name }, { "settings", settings } });
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Tables());
                Ui.Select(Ui.List(main, "TableList"), "addresses");
                Ui.Click(main, "bDesign");
                Ui.Select(Ui.List(main, "DesignList"), name);
                Ui.Click(main, "bEdit");
                main.Close();
            }, handler);
            return design;
        }

        [Fact]
        public void TablesAreListedGloballyAndForAPortal()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Tables());
                // Only these two seed tables must be present; other tests may add more.
                Assert.Subset(new System.Collections.Generic.HashSet<string>(Ui.Rows(Ui.List(main, "TableList")).Select(r => r.Split('|')[0])), new System.Collections.Generic.HashSet<string> { "addresses", "orders" });
                Ui.Select(Ui.List(main, "TableList"), "addresses");
                // bACL opens the permission dialog, where the handler sets access to "members".
                Ui.Click(main, "bACL");
                // bSetPortal opens the portal chooser, where the handler picks "Shop"; afterwards
                // the list is expected to show orders but not addresses.
                Ui.Click(main, "bSetPortal");
                var names = Ui.Rows(Ui.List(main, "TableList")).Select(r => r.Split('|')[0]).ToList();
                Assert.Contains("orders", names);
                Assert.DoesNotContain("addresses", names);
                main.Close();
            }, f =>
            {
                if (!(f is PermissionDialog)) return Choose(f, "PortalList", "Shop");
                Ui.Get<TextBox>(f, "iAccess").Text = "members";
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
            // Object 41 is the aclid that OplibTests reads for the addresses table.
            Assert.Equal("members", WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", new Ini { { "sid", Server.Sid }, { "oid", "41" } })["access"]);
        }

        [Fact]
        public void ADesignIsAddedWithAColumnAndDeleted()
        {
            // It starts as true so the final assertion also fails if the design dialog is never
            // reached.
            bool noTableLinks = true;
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Tables());
                Ui.Select(Ui.List(main, "TableList"), "addresses");
                Ui.Click(main, "bDesign");
                Ui.Click(main, "bAdd");
                // The saved design is read from the server rather than from the list to show it
                // was stored, with its single column on the "name" field.
                var saved = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableDesigns", new Ini { { "sid", Server.Sid }, { "table", "addresses" } }).Values.Select(v => new Ini(v)).Single(d => d["name"] == "Compact");
                Assert.Equal("name", new Ini(saved.AsIni("settings").AsList("columns").Single())["field"]);
                var list = Ui.List(main, "DesignList");
                Ui.Select(list, "Compact");
                Ui.Click(main, "bDelete");
                Assert.DoesNotContain(Ui.Rows(list), r => r.StartsWith("Compact|"));
                main.Close();
            }, f =>
            {
                switch (f.GetType().Name)
                {
                    case "TableDesignDialog":
                        Ui.Get<TextBox>(f, "iName").Text = "Compact";
                        // bCreateAdd is read before a table has been chosen in the dialog and is
                        // expected to be disabled then.
                        noTableLinks = Ui.Get<LinkLabel>(f, "bCreateAdd").Enabled;
                        // Opens SelectTableDialog, which the handler answers by choosing the
                        // addresses table.
                        Ui.Call(f, "bTable_LinkClicked");
                        // Opens TableColumnDialog, where the handler picks the "name" field.
                        Ui.Call(f, "bAddCol_Click");
                        Ui.Get<Button>(f, "bSave").PerformClick();
                        return "";
                    case "SelectTableDialog": return Choose(f, "TableList", "addresses");
                    case "TableColumnDialog":
                        Ui.Get<ComboBox>(f, "iField").SelectedItem = "name";
                        Ui.Get<Button>(f, "bSave").PerformClick();
                        return "";
                }
                return "Yes";
            });
            Assert.False(noTableLinks);
        }

        [Fact]
        public void ADesignsColumnMovesByItsPlaceInTheDesign()
        {
            var settings = new Ini();
            settings.SetList("columns", new[] { "field=name", "field=city" });
            // Starts true so the assertion fails unless the dialog really found bMoveUp disabled.
            bool firstMovesUp = true;
            var design = EditNewDesign("Ordered", settings.AsString, f =>
            {
                if (!(f is TableDesignDialog)) return "Yes";
                var columns = Ui.Get<ListView>(f, "ColList");
                Ui.Get<TabControl>(f, "Tabs").SelectedTab = Ui.Get<TabPage>(f, "tCols");
                Ui.Select(columns, "name");
                // "name" is the first column, so moving it up is expected to be unavailable.
                firstMovesUp = Ui.Get<ToolStripButton>(f, "bMoveUp").Enabled;
                Ui.Select(columns, "city");
                Ui.Get<ToolStripButton>(f, "bMoveUp").PerformClick();
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
            var saved = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadDesign", new Ini { { "sid", Server.Sid }, { "id", design } });
            Assert.False(firstMovesUp);
            // Moving "city" up once swaps the two columns, and the saved settings keep that order.
            Assert.Equal(new[] { "city", "name" }, saved.AsIni("settings").AsList("columns").Select(c => new Ini(c)["field"]));
        }

        [Fact]
        public void TableDataIsPagedSearchedAddedEditedAndDeleted()
        {
            Ui.Run(() =>
            {
                var dialog = Ui.Shown(new TableDataDialog(20, 70, 80, true));
                var browser = dialog.Browser;
                var list = browser.TableDesignListView;
                // With two records per page, the first load shows 2 rows and bNext moves to page
                // 1, with pages counted from 0.
                browser.PageLimit = 2;
                browser.ReloadData();
                Assert.Equal(2, list.Items.Count);
                Ui.Get<ToolStripButton>(browser, "bNext").PerformClick();
                Assert.Equal(1, browser.CurrentPage);
                Ui.Get<ToolStripTextBox>(browser, "iQuery").Text = "Hamburg";
                Ui.Get<ToolStripButton>(browser, "bRefresh").PerformClick();
                // The search replaces the page with the single matching record, shown as id, name
                // and city.
                Assert.Equal(new[] { "101|Bernd Meier|Hamburg" }, Ui.Rows(list));
                Ui.Get<ToolStripTextBox>(browser, "iQuery").Text = "Dora";
                Ui.Get<ToolStripButton>(browser, "bRefresh").PerformClick();
                // The search for "Dora" runs first so that the list shows only her record once it
                // is added.
                Ui.Get<ToolStripButton>(browser, "bAdd").PerformClick();
                // The new record's id isn't known in advance, so the text up to the first "|" is
                // cut off.
                Assert.Equal("Dora Klein|Bonn", Ui.Rows(list).Single().Substring(Ui.Rows(list).Single().IndexOf('|') + 1));
                Ui.Select(list, "Dora Klein");
                // The form the edit opens has her name and Bonn filled in, so the handler only
                // changes the city to Köln.
                Ui.Get<ToolStripButton>(browser, "bEdit").PerformClick();
                Assert.EndsWith("|Dora Klein|Köln", Ui.Rows(list).Single());
                Ui.Select(list, "Dora Klein");
                Ui.Get<ToolStripButton>(browser, "bDelete").PerformClick();
                Assert.Empty(Ui.Rows(list));
                dialog.Close();
            }, f =>
            {
                if (f is FormDesignDialog)
                {
                    var fields = Ui.Get<Panel>(f, "Elements").Controls;
                    // Empty fields mean the form came from bAdd and get the new record's values;
                    // filled fields mean an edit, where only the city changes.
                    if (fields["name"].Text == "") fields["name"].Text = "Dora Klein";
                    fields["city"].Text = fields["city"].Text == "" ? "Bonn" : "Köln";
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                return "Yes";
            });
        }

        [Fact]
        public void ModulesAreDisabledEnabledAndUninstalled()
        {
            // Installing goes through the file dialog; the module file is sent as the plugin sends it.
            var ms = new MemoryStream();
            // leaveOpen keeps the stream usable after the archive is disposed, and the dispose
            // must come first because it finishes writing the zip that ToArray reads.
            using (var z = new ZipArchive(ms, ZipArchiveMode.Create, true)) z.CreateEntry("newsletter/module.php");
            // The zip is sent base64-encoded with isZip set, and the service is expected to answer
            // the module name taken from the entry's folder.
            Assert.Equal("newsletter", WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("module"), "InstallModule", new Ini { { "sid", Server.Sid }, { "module", System.Convert.ToBase64String(ms.ToArray()) }, { "isZip", "1" } }));
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Modules());
                var list = Ui.List(main, "ModuleList");
                // A module's state shows as the header of the group its row sits in.
                string Group(string name) => list.Items.Cast<ListViewItem>().Single(i => i.Text == name).Group.Header;
                Assert.Equal("Disabled", Group("newsletter"));
                Ui.Select(list, "newsletter");
                Ui.Click(main, "bEnable");
                Assert.Equal("Enabled", Group("newsletter"));
                Ui.Select(list, "newsletter");
                Ui.Click(main, "bDisable");
                Assert.Equal("Disabled", Group("newsletter"));
                Ui.Select(list, "newsletter");
                Ui.Click(main, "bUninstall");
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "newsletter");
                main.Close();
            }, Ui.Yes);
        }

        [Fact]
        public void AModuleIsDisabledForOnePortalOnly()
        {
            // Captured by the handler, so changing it before the second bSetPortal click changes
            // which portal gets chosen.
            string portal = "Shop";
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Modules());
                var list = Ui.List(main, "ModuleList");
                string Group() => list.Items.Cast<ListViewItem>().Single(i => i.Text == "contacts").Group.Header;
                Ui.Click(main, "bSetPortal");
                Ui.Select(list, "contacts");
                Ui.Click(main, "bDisable");
                Assert.Equal("Disabled", Group());
                portal = "Main portal";
                Ui.Click(main, "bSetPortal");
                // Disabling in Shop must not reach the Main portal, where contacts is still
                // enabled.
                Assert.Equal("Enabled", Group());
                main.Close();
            }, f => f is SelectPortalDialog ? Choose(f, "PortalList", portal) : "Yes");
        }


        [Fact]
        public void TheFormDesignerOpensAFieldOnDoubleClick()
        {
            var field = new Ini { { "field", "name" }, { "len", "100" } };
            field.SetIni("control", new Ini { { "control", "textbox" }, { "size", "100x20" }, { "location", "10;10" } });
            var form = new Ini { { "id", "90" }, { "type", "Add" } };
            // The form's settings hold one field, under key "0", with a textbox control at 10;10
            // sized 100x20.
            form.SetIni("settings", new Ini { ["fields"] = new Ini { { "0", field.AsString } }.AsString });
            string opened = null;
            Ui.Run(() =>
            {
                // The designer is given the addresses table so its field list can offer the
                // table's columns.
                using (var designer = Ui.Shown(new FormDesignDialog(form, new Ini(), CachedLists.GetTable("addresses"), null, null, true)))
                {
                    var elements = Ui.Get<Panel>(designer, "Elements").Controls;
                    var control = elements["name"];
                    Assert.IsType<DesignAbleControl>(control);
                    // A field edited after it was moved stays where it was moved to.
                    control.Location = new System.Drawing.Point(40, 80);
                    // Invokes the designer's double-click handler as if the field had been
                    // double-clicked; the handler answers the FormFieldDialog with "Save".
                    Ui.Call(designer, "c_DoubleClick", control, System.EventArgs.Empty);
                    Assert.Equal(new System.Drawing.Point(40, 80), elements["name"].Location);
                    // The edited field is rebuilt as a new control in place of the old one, which
                    // is disposed, yet keeps the moved location.
                    Assert.True(control.IsDisposed);
                    // A second field of the same name is refused; a label made from the menu is saved.
                    Ui.Call(designer, "DesignerCM_Add_Click");
                    // A second field named "name" is refused with a message box instead of being
                    // added.
                    Assert.Equal(new[] { "Field error: A field named \"name\" already exists." }, Ui.Boxes);
                    // Acts as the "Label" menu item, which adds a label field named label1.
                    Ui.Call(designer, "item_Click", new ToolStripButton("Label"), System.EventArgs.Empty);
                    Ui.Get<Button>(designer, "bSave").PerformClick();
                }
            }, f =>
            {
                // Keeps only the type of the first form opened, which must be the field dialog
                // from the double-click.
                opened = opened ?? f.GetType().Name;
                if (!(f is FormFieldDialog)) return null;
                Ui.Get<ComboBox>(f, "iField").Text = "name";
                Ui.Get<TextBox>(f, "iLabel").Text = "Name";
                return "Save";
            });
            Assert.Equal("FormFieldDialog", opened);
            // Saving writes the fields back into the form Ini passed to the designer, so it is
            // read from that same object.
            var saved = form.AsIni("settings").AsList("fields").Select(f => new Ini(f)).ToList();
            Assert.Equal(new[] { "name", "label1" }, saved.Select(f => f["field"]));
            Assert.Equal("40;80", saved[0].AsIni("control")["location"]);
        }

        [Fact]
        public void AReadOnlyCheckboxOfAnEditFormCantBeChanged()
        {
            var form = new Ini { { "type", "Edit" } };
            form.SetIni("settings", new Ini { ["fields"] = new Ini { { "0", new Ini { { "field", "active" }, { "type", "Boolean" }, { "readonly", "1" } }.AsString } }.AsString });
            Ui.Run(() =>
            {
                // The dialog is built but not shown; the readonly flag on an Edit form is expected
                // to disable the checkbox even though its value is "1".
                using (var dialog = new FormDesignDialog(form, new Ini { { "active", "1" } }))
                    Assert.False(Ui.Get<Panel>(dialog, "Elements").Controls["active"].Enabled);
            });
        }

        [Fact]
        public void ADesignGetsANewViewFormThatIsEditedInPlace()
        {
            // The settings string holds a single column, on the "name" field.
            var design = EditNewDesign("Cards", "columns=0=field=name", f =>
            {
                if (f is FormDialog)
                {
                    // Reads the dialog's auto-property backing field to check that the new form is
                    // bound to the design's table.
                    Assert.Equal("addresses", Ui.Get<Ini>(f, "<Table>k__BackingField")["name"]);
                    Ui.Get<TextBox>(f, "iName").Text = "Card view";
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                // The view form is created before it can be edited; the FormDialog opened by this
                // step is answered in the branch above.
                Ui.Call(f, "bCreateViewer_LinkClicked");
                Ui.Call(f, "bEditViewer_LinkClicked");
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
            var saved = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadDesign", new Ini { { "sid", Server.Sid }, { "id", design } });
            // The design's "viewform" entry holds the id of the form created from the dialog.
            var form = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadForm", new Ini { { "sid", Server.Sid }, { "id", saved["viewform"] } });
            Assert.Equal(("Card view", "View", "addresses"), (form["name"], form["type"], form["table"]));
        }

        [Fact]
        public void ASelectionShowsItsDataAndPermissionsAndIsDeleted()
        {
            // An extra selection is seeded through the service so the test can delete it without
            // touching the seed selection.
            WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("table"), "AddSelection", new Ini { { "sid", Server.Sid }, { "table", "addresses" }, { "name", "Old" } });
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Tables());
                Ui.Select(Ui.List(main, "TableList"), "addresses");
                Ui.Click(main, "bSelections");
                var selections = Ui.List(main, "SelList");
                Ui.Select(selections, "All addresses");
                // The designs of the chosen selection sit in the second panel of the active
                // control's Split container.
                var designs = (Management_Tables_Designs)Ui.Get<SplitContainer>(Ui.Active(main), "Split").Panel2.Controls[0];
                Ui.Select(Ui.Get<ListView>(designs, "DesignList"), "Address list");
                Ui.Get<ToolStripButton>(designs, "bView").PerformClick();
                // bView opens the data window as a separate form, so it is found among the
                // application's open forms.
                var data = Application.OpenForms.OfType<TableDataDialog>().Single();
                Assert.True(data.Browser.TableDesignListView.Items.Count >= 3);
                data.Close();
                // bACL acts on "All addresses", still the selected row, and the handler sets its
                // access to "staff".
                Ui.Click(main, "bACL");
                Ui.Select(selections, "Old");
                Ui.Click(main, "bDelete");
                Assert.DoesNotContain(Ui.Rows(selections), r => r.StartsWith("Old|"));
                main.Close();
            }, f =>
            {
                if (!(f is PermissionDialog)) return "Yes";
                Ui.Get<TextBox>(f, "iAccess").Text = "staff";
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
            // Object 43 is expected to carry the access set through bACL while "All addresses" was
            // selected.
            Assert.Equal("staff", WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadObject", new Ini { { "sid", Server.Sid }, { "oid", "43" } })["access"]);
        }

        [Fact]
        public void FormsAreAddedWithAutomaticFieldsDesignedFilteredAndDeleted()
        {
            Ui.Run(() =>
            {
                var main = Ui.Host(new Management_Tables());
                Ui.Select(Ui.List(main, "TableList"), "addresses");
                Ui.Click(main, "bForms");
                var list = Ui.List(main, "FormList");
                Assert.Contains(Ui.Rows(list), r => r.Contains("Edit address"));
                // bAddAdd opens FormDialog; the handler names the form, lets bAuto fill the
                // fields, lays them out in the designer and saves.
                Ui.Click(main, "bAddAdd");
                // The filter is typed in lower case and still matches "Quick add".
                Ui.Get<ToolStripTextBox>(Ui.Active(main), "iFilter").Text = "quick";
                Ui.Wait(800);
                Assert.Single(Ui.Rows(list), r => r.Contains("Quick add"));
                // Each row's Tag holds the form's Ini, so the stored settings can be checked
                // without another request.
                var form = (Ini)list.Items[0].Tag;
                // The designer lays out every field and adds a label for each.
                var fields = form.AsIni("settings").AsList("fields").Select(f => new Ini(f)).ToList();
                // Label fields added by the designer are left out; what is left must be exactly
                // the table's three columns.
                Assert.Equal(new[] { "city", "id", "name" }, fields.Select(f => f["field"]).Where(f => !f.StartsWith("label")).OrderBy(f => f));
                // Every field, labels included, must have a control entry, which shows that the
                // designer laid it out.
                Assert.All(fields, f => Assert.NotEqual("", f["control"]));
                Ui.Select(list, "Quick add");
                Ui.Click(main, "bDelete");
                // The filter still applies, so the list is empty once its only match is deleted.
                Assert.Empty(Ui.Rows(list));
                main.Close();
            }, f =>
            {
                if (f is FormDesignDialog)
                {
                    // Invokes the designer's menu handler that adds every field of the table.
                    Ui.Call(f, "DesignerCM_AddAll_Click");
                    Ui.Get<Button>(f, "bSave").PerformClick();
                    return "";
                }
                if (!(f is FormDialog)) return "Yes";
                Ui.Get<TextBox>(f, "iName").Text = "Quick add";
                Ui.Get<ToolStripButton>(f, "bAuto").PerformClick();
                Ui.Get<ToolStripButton>(f, "bDesigner").PerformClick();
                Ui.Get<Button>(f, "bSave").PerformClick();
                return "";
            });
        }
    }
}
