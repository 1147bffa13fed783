/*
 * A WinForms user control that lists license records from a table web service and lets the user
 * add, edit, delete, activate, deactivate, view and export them. A TableServiceDataLoader fetches
 * records in pages, and its LoadedData event fills the list view through AddLicenseRecord. Editing
 * and activation first reload each full record through LoadLicense, which needs the static
 * TableDesign captured from the loader's first result. Search text is debounced by a timer; the
 * list is then either filtered locally or reloaded from the server with the query. Scrolling and
 * resizing request further pages while the last row is visible.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using cydavia.OpenPortal;
using cydavia.WebserviceCaller;

using System.Diagnostics;

namespace cydavia.PdfmailerLicensing
{
    public partial class PdfmailerLicensing_LicenseList : UserControl
    {
        /// <summary>
        /// Static, so every instance shares it. It is set from DataLoader.LastLoaded in the
        /// LoadedData handler and stays null until then; LoadLicense reads its "viewform" entry and
        /// the activation handlers read its "editform" entry.
        /// </summary>
        internal static Ini TableDesign = null;

        /// <summary>
        /// Assigned in the constructor only after InitializeComponent, so designer-wired events
        /// that fire earlier can see it as null.
        /// </summary>
        private readonly TableServiceDataLoader DataLoader;
        
        public PdfmailerLicensing Dialog { get; private set; }

        public PdfmailerLicensing_LicenseList(PdfmailerLicensing dialog)
        {
            Dialog = dialog;
            InitializeComponent();

            // Export is shown only when the owning dialog reports IsTPartner.
            bExport.Visible = dialog.IsTPartner;

            // Both table ids come from the web service environment. The loader starts sorted by id
            // descending, which matches the list sorter below starting on column 0 descending.
            DataLoader = new TableServiceDataLoader(WebserviceRequest.Environment.AsInt("pdfmailerlicensersid_licenses"), WebserviceRequest.Environment.AsInt("pdfmailerlicensetdid_licenses"), null) { Portal = -1, SortColumn = "id", Sorting = SortOrder.Descending };
			// The column type map follows the designer's column order: 0 ID numeric, 5 user count
			// and 6 server count numeric, 9 expiry, 12 created and 14 cancelled as dates, all
			// others as strings. Adding or reordering columns means updating this map and the
			// SubItems order in AddLicenseRecord together.
			LicenseList.ListViewItemSorter = new ListViewSort(LicenseList, 0, SortOrder.Descending, new Dictionary<int, ListViewSort.ColumnType> { { 0, ListViewSort.ColumnType.Numeric }, { 1, ListViewSort.ColumnType.String }, { 2, ListViewSort.ColumnType.String }, { 3, ListViewSort.ColumnType.String }, { 4, ListViewSort.ColumnType.String }, { 5, ListViewSort.ColumnType.Numeric }, { 6, ListViewSort.ColumnType.Numeric }, { 7, ListViewSort.ColumnType.String }, { 8, ListViewSort.ColumnType.String }, { 9, ListViewSort.ColumnType.Date }, { 10, ListViewSort.ColumnType.String }, { 11, ListViewSort.ColumnType.String }, { 12, ListViewSort.ColumnType.Date }, { 13, ListViewSort.ColumnType.String }, { 14, ListViewSort.ColumnType.Date } } ) { DataLoader = DataLoader };

			// Only these eight columns carry a record field name as their Tag; Test, Aktiv, user
			// count, server count, SMTP, contract and cancelled stay untagged.
			cID.Tag = "id";
			cCompany.Tag = "company";
			cProduct.Tag = "product";
            cSign.Tag = "sign";
            cExpires.Tag = "expires";
			cPartner.Tag = "partner";
			cCreated.Tag = "created";
			cEmail.Tag = "email";
		}

		/// <summary>
		/// Reads the "id" field from each selected item's Tag, which AddLicenseRecord sets to the
		/// record's Ini, in SelectedItems order.
		/// </summary>
		private string[] SelectedIds
        {
            get
            {
                List<string> ids = new List<string>();
                foreach (ListViewItem I in LicenseList.SelectedItems) ids.Add(((Ini)I.Tag)["id"]);
                return ids.ToArray();
            }
        }

        private Ini[] SelectedLicenses
        {
            get
            {
                List<Ini> licenses = new List<Ini>();
                foreach (ListViewItem I in LicenseList.SelectedItems) licenses.Add((Ini)I.Tag);
                return licenses.ToArray();
            }
        }

        /// <summary>
        /// Edit, delete, activation and view share one enabled state. Edit and view read
        /// SelectedItems[0], so they must stay disabled while nothing is selected.
        /// </summary>
        private void SetButtons()
        {
            bEdit.Enabled = bDelete.Enabled = bActivation.Enabled = bView.Enabled = LicenseList.SelectedItems.Count > 0;
        }

        /// <summary>
        /// The query is copied into the loader before Reload. Results arrive asynchronously through
        /// the LoadedData handler registered in the Load event, not as a return value.
        /// </summary>
        private void ReloadLicenses()
        {
            DataLoader.Query = iQuery.Text;
            DataLoader.Reload();
        }

        /// <summary>
        /// When the loader has already fetched every record, the search is applied locally to
        /// LoadedRecords. Otherwise the search goes back to the server through ReloadLicenses.
        /// </summary>
        private void RebuildLicenses()
        {
            if (!DataLoader.FinishedAllLoading)
            {
                ReloadLicenses();
                return;
            }

            LicenseList.SuspendLayout();
            LicenseList.BeginUpdate();
            LicenseList.Items.Clear();
            string SearchString = iQuery.Text.ToLower();
            foreach (Ini I in DataLoader.LoadedRecords)
            {
                if (!string.IsNullOrEmpty(SearchString) && !I["id"].Contains(SearchString) && !I["email"].ToLower().Contains(SearchString) && !I["company"].ToLower().Contains(SearchString) && !I["options"].ToLower().Contains(SearchString)) continue;
                AddLicenseRecord(I);
            }
            LicenseList.EndUpdate();
            LicenseList.ResumeLayout(true);
            SetButtons();
        }

		private void AddLicenseRecord(Ini license)
		{
            // The record's "options" field is parsed as Windows-style ini text, and its "license"
            // section supplies the product, the counts, the SMTP flag and the signing values.
            WindowsIni licenseOptions = new WindowsIni(license["options"]);
            Ini license_section = licenseOptions.GetSection("license");
            ListViewItem I = new ListViewItem() { Tag = license, Text = license["id"] };
            I.SubItems.Add(license["company"]);
            I.SubItems.Add("cydavia PDFMAILER " + (license_section.ContainsKey("product") ? license_section["product"] : ""));
            // The Test column shows "X" when the record's "test" flag is set and "-" otherwise.
            I.SubItems.Add(license.AsBool("test") ? "X" : "-");
            // The status column has a fixed precedence: deleted greater than 0 gives "G", then a
            // cancelled value other than "0" gives "C", and only then the enabled flag gives "X"
            // or "-". Example: deleted "0", enabled "1" and a cancellation timestamp shows "C".
            if (license.AsInt("deleted") > 0)
            {
                I.SubItems.Add("G");
            }
            else if (license["cancelled"] != "0")
            {
                I.SubItems.Add("C");
            }
            else
            {
                I.SubItems.Add(license.AsBool("enabled") ? "X" : "-");
            }
            // Sub-items must be added in the designer's column order, because the sorter's type
            // map indexes them by position.
            I.SubItems.Add(license_section["licenseeCount"]);
            I.SubItems.Add(license_section["serverCount"]);
			I.SubItems.Add(license_section.AsBool("smtp") ? "X" : "-");
            // A sign entry is shown only when both keys exist and signCount is a non-empty
            // positive number. Example: sign "2" with signCount "5" gives "FLAT (5)"; sign "7"
            // with signCount "3" gives "7 (3)".
            if (license_section.ContainsKey("sign") && license_section.ContainsKey("signCount") && license_section["signCount"] != string.Empty && license_section.AsInt("signCount") > 0)
            {
                string sign;
                switch (license_section["sign"])
                {
                    case "1": sign = "START "; break;
                    case "2": sign = "FLAT "; break;
                    default: sign = license_section["sign"] + " "; break;
                }
                sign += "(" + license_section.AsInt("signCount").ToString() + ")";
                I.SubItems.Add(sign);
            }
            else
            {
                I.SubItems.Add("-");
            }
			// An expiry of "0" means no expiry and shows "-"; any other value is treated as a
			// timestamp and shown as a short date.
			I.SubItems.Add(license["expires"] == "0" ? "-" : TimeStamp.ToDateTime(license["expires"]).ToShortDateString());
            // A non-empty partner key is looked up in the partner table returned by
            // PdfmailerLicensing.Partner().
            I.SubItems.Add(license["partner"] == "" ? "" : PdfmailerLicensing.Partner()[license["partner"]]);
            I.SubItems.Add(license["email"]);
            I.SubItems.Add(TimeStamp.ToDateTime(license["created"]).ToShortDateString());
            I.SubItems.Add(license["contract"]);
            // A cancelled value of "0" shows "-"; anything else is converted like the expiry date.
            I.SubItems.Add(license["cancelled"] == "0" ? "-" : TimeStamp.ToDateTime(license["cancelled"]).ToShortDateString());
			LicenseList.Items.Add(I);
		}

        private void BUpdate_Click(object sender, EventArgs e)
        {
            ReloadLicenses();
        }

        private void BAdd_Click(object sender, EventArgs e)
        {
            // A null record opens the dialog for a new license. The list is reloaded only if the
            // dialog was not cancelled.
            using (PdfmailerLicenseDialog LD = new PdfmailerLicenseDialog(Dialog, null, null, PdfmailerProducts.None))
            {
                LD.ShowDialog();
                if (LD.Cancelled) return;
                ReloadLicenses();
            }
        }

        private void BEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The full record is fetched again by id through LoadLicense instead of using the
                // list's copy. A cancelled dialog still triggers a reload when sub-licenses were
                // edited, since those changes are already stored.
                using (PdfmailerLicenseDialog LD = new PdfmailerLicenseDialog(Dialog, LoadLicense(((Ini)LicenseList.SelectedItems[0].Tag).AsInt("id"), TableDesign), null, PdfmailerProducts.None))
                {
                    LD.ShowDialog();
                    if (LD.Cancelled && !LD.SubLicensesEdited) return;
                    ReloadLicenses();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                MessageBox.Show(ex.Message, "Ausnahmefehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BDelete_Click(object sender, EventArgs e)
        {
            string[] ids = SelectedIds;
            
            // Deletion needs two confirmations: this yes/no prompt and then ConfirmDeleteLicense;
            // either refusal aborts before any request is sent.
            if (MessageBox.Show("Möchten Sie wirklich " + ids.Length + " Lizenz(en) INKLUSIVE PORTAL von post.cydavia.com löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            if (!ConfirmDeleteLicense.GetConfirmation()) return;
            
            Ini request = new Ini();
			request["sid"] = WebserviceRequest.SessionId;
			request["portal"] = "-1";
			request["tdid"] = WebserviceRequest.Environment["pdfmailerlicensetdid_licenses"];
			request["rsid"] = WebserviceRequest.Environment["pdfmailerlicensersid_licenses"];
            // All selected ids go as one comma-separated list in a single DeleteData call, which
            // returns the number of records removed.
            request["ids"] = string.Join(",", ids);
			try
            {
				int count = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("table"), "DeleteData", request);
				// Example: three selected and two deleted shows a warning naming 2. The list is
				// reloaded only if something changed, but it is always reloaded after an exception
				// so it matches the server again.
				if (count != ids.Length) MessageBox.Show("Es wurden lediglich " + count + " Lizenz(en) gelöscht.", "Nicht alle gelöscht", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (count > 0) ReloadLicenses();
			}
			catch (Exception ex)
			{
                Debug.WriteLine(ex.ToString());
                MessageBox.Show(ex.Message, "Ausnahmefehler",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
                ReloadLicenses();
			}
        }

        /// <summary>
        /// Only selected licenses that are not yet enabled, going by the list's copy, are loaded in
        /// full. A failure while loading any one of them aborts the whole action before the
        /// confirmation prompt.
        /// </summary>
        private void BActivate_Click(object sender, EventArgs e)
        {
            List<Ini> licenses = new List<Ini>();
            try
            {
                foreach (Ini license in SelectedLicenses)
                {
                    if (license.AsBool("enabled")) continue;
                    licenses.Add(LoadLicense(license.AsInt("id"), TableDesign));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                MessageBox.Show(ex.Message, "Ausnahmefehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // If nothing qualifies, the handler returns without a prompt or message.
            if (licenses.Count < 1) return;

            if (MessageBox.Show("Möchten Sie wirklich " + licenses.Count + " Lizenz(en) aktivieren?", "Aktivieren?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            Ini request = new Ini();
            request["sid"] = WebserviceRequest.SessionId;
            request["portal"] = "-1";
            request["form"] = TableDesign["editform"];
            // One request object is reused, with "record" and "data" overwritten for each license.
            // A false result or an exception only leaves that license uncounted, and the loop
            // continues.
            int c = 0;
            foreach (Ini license in licenses)
            {
                request["record"] = license["id"];
                // The loaded record is rebuilt from its text form into a new Ini, so only
                // "enabled" differs from what was loaded when the data is sent back.
                Ini data = new Ini(license.AsString);
                data["enabled"] = "1";
                request["data"] = data.AsString;
                try
                {
                    if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("form"), "UpdateData", request)) c++;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
            // Example: four licenses with one failed update shows a warning naming 3; the list is
            // reloaded either way.
            if (c != licenses.Count) MessageBox.Show("Es wurden lediglich " + c + " Lizenz(en) aktiviert.", "Nicht alle aktiviert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ReloadLicenses();
        }

        /// <summary>
        /// Mirrors activation: only currently enabled licenses are loaded, and each is sent back
        /// with "enabled" set to "0".
        /// </summary>
        private void BDeactivate_Click(object sender, EventArgs e)
        {
            List<Ini> licenses = new List<Ini>();
            try
            {
                foreach (Ini license in SelectedLicenses)
                {
                    if (!license.AsBool("enabled")) continue;
                    licenses.Add(LoadLicense(license.AsInt("id"), TableDesign));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                MessageBox.Show(ex.Message, "Ausnahmefehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (licenses.Count < 1) return;

            if (MessageBox.Show("Möchten Sie wirklich " + licenses.Count + " Lizenz(en) deaktivieren?", "Deaktivieren?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            Ini request = new Ini();
            request["sid"] = WebserviceRequest.SessionId;
			request["portal"] = "-1";
            request["form"] = TableDesign["editform"];
            int c = 0;
            foreach (Ini license in licenses)
            {
                request["record"] = license["id"];
                Ini data = new Ini(license.AsString);
                data["enabled"] = "0";
                request["data"] = data.AsString;
                try
                {
                    if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("form"), "UpdateData", request)) c++;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
            }
            if (c != licenses.Count) MessageBox.Show("Es wurden lediglich " + c + " Lizenz(en) deaktiviert.", "Nicht alle deaktiviert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ReloadLicenses();
        }

        /// <summary>
        /// Restarting the timer on each keystroke delays the rebuild until typing pauses for the
        /// timer's 300 ms interval. Example: five keys typed 100 ms apart give a single rebuild 300
        /// ms after the last key.
        /// </summary>
        private void IQuery_TextChanged(object sender, EventArgs e)
        {
            QueryTimer.Stop();
            QueryTimer.Start();
        }

        private void QueryTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each pause in typing triggers exactly one rebuild.
            QueryTimer.Stop();
            RebuildLicenses();
        }

        private void LicenseList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        /// <summary>
        /// A double-click runs the same handler as the edit button.
        /// </summary>
        private void LicenseList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            bEdit.PerformClick();
        }

        /// <summary>
        /// Options are requested from the license service by the first selected id; an empty reply
        /// shows an error and opens no dialog.
        /// </summary>
        private void BView_Click(object sender, EventArgs e)
        {
            try
            {
                Ini request = new Ini();
                request["sid"] = WebserviceRequest.SessionId;
                request["id"] = ((Ini)LicenseList.SelectedItems[0].Tag)["id"];
                string license_options = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "GetLicenseOptions", request);
                if (string.IsNullOrEmpty(license_options))
                {
                    System.Windows.Forms.MessageBox.Show("Der Server hat die Lizenz-Optionen nicht geliefert.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                using (var LOD = new PdfmailerLicenseOptionsDialog(license_options, false))
                {
                    LOD.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                MessageBox.Show(ex.Message, "Ausnahmefehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads one full record through the form service using the table design's "viewform". It
        /// is shared by edit and activation, and it reads tableDesign without checking it for null.
        /// </summary>
        internal static Ini LoadLicense(int id, Ini tableDesign)
        {
            Ini request = new Ini();
            request["sid"] = WebserviceRequest.SessionId;
            request["portal"] = "-1";
            request["form"] = tableDesign["viewform"];
            request["record"] = id.ToString();
            return WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadData", request);
        }


        /// <summary>
        /// The handler is registered before the first ReloadLicenses so the first batch of results
        /// is not missed.
        /// </summary>
        private void PdfmailerLicensing_LicenseList_Load(object sender, EventArgs e)
        {
            DataLoader.LoadedData += new LoadedData_Delegate((loader, records) =>
            {
                // Each load with a LastLoaded value overwrites the shared static TableDesign.
                if (DataLoader.LastLoaded != null) TableDesign = DataLoader.LastLoaded;
                // The list is updated through Invoke, which runs the update on the control's UI
                // thread.
                this.Invoke(new Action(() =>
                {
                    LicenseList.SuspendLayout();
                    LicenseList.BeginUpdate();
                    // Null records clear the list; non-null batches are appended without clearing,
                    // so paged results build up one batch at a time.
                    if (records == null) LicenseList.Items.Clear();
                    else
                    {
                        string SearchString = iQuery.Text.ToLower();
                        foreach (Ini I in records)
                        {
                            if (!string.IsNullOrEmpty(SearchString) && !I["id"].Contains(SearchString) && !I["email"].ToLower().Contains(SearchString) && !I["company"].ToLower().Contains(SearchString) && !I["options"].ToLower().Contains(SearchString)) continue;
                            AddLicenseRecord(I);
                        }
                    }
                    LicenseList.EndUpdate();
                    LicenseList.ResumeLayout(true);
                    SetButtons();
                    // If the last row is still visible after a batch and more records remain, the
                    // next page is requested on a background task after any running load finishes.
                    // This repeats until the view is filled or everything is loaded.
                    if (records != null && !DataLoader.FinishedLoading && LicenseList.IsLastItemVisible) Task.Run(() =>
                    {
                        DataLoader.LoadingTask?.Wait();
                        DataLoader.LoadMore();
                    });
                }));
            });
            ReloadLicenses();
        }

        /// <summary>
        /// Checks FinishedLoading and IsLastItemVisible before asking the loader for another page.
        /// </summary>
        private void LicenseList_Scroll(object sender, ScrollEventArgs e)
        {
            // load more records once the last item has become visible
            if (!DataLoader.FinishedLoading && LicenseList.IsLastItemVisible) DataLoader.LoadMore();
        }

        /// <summary>
        /// Resize can be raised while InitializeComponent runs in the constructor, before
        /// DataLoader is assigned, hence the null check. Enlarging the view can expose the last row
        /// and needs another page.
        /// </summary>
        private void LicenseList_Resize(object sender, EventArgs e)
        {
            if (DataLoader != null && !DataLoader.FinishedLoading && LicenseList.IsLastItemVisible) DataLoader.LoadMore();
        }

        /// <summary>
        /// The export comes from the license service as raw bytes and is written to the file the
        /// user picked. A null or empty reply shows a warning and writes nothing.
        /// </summary>
        private void BExport_Click(object sender, EventArgs e)
        {
            sfd.FileName = "pdfmailer.xlsx";
            if (sfd.ShowDialog() == DialogResult.Cancel) return;

            try
			{
				Ini request = new Ini();
                request["sid"] = WebserviceRequest.SessionId;
                byte[] data = WebserviceRequest.SendRequestBytes(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "ExportLicenses", request);
                if (data == null || data.Length < 1)
                {
                    MessageBox.Show("Der Server hat kein Ergebnis geliefert.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Each save failure offers retry or cancel, and the loop repeats until the write
                // succeeds or the user cancels; server errors are caught by the outer handler,
                // which shows the full exception text.
                while (true)
                {
                    try
                    {
                        File.WriteAllBytes(sfd.FileName, data);
						MessageBox.Show("Die Tabelle der bezahlten PDFMAILER Lizenzen wurde erfolgreich exportiert.", "Fertig", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (MessageBox.Show(ex.Message, "Fehler beim Speichern", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) break;
                    }
                }
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString(), "Ausnahmefehler",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
    }
}
