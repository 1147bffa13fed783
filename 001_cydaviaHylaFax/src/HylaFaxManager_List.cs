/*
 * Lists the jobs on the configured HylaFAX server in a filterable table and lets the user open or
 * delete them. ReloadJobs fetches every job into the Jobs cache and then calls RebuildJobs, which
 * filters the cache by the search text and fills the table. Typing rebuilds from the cache only
 * after a 300 ms pause, while a 10 s timer reloads from the server unless a row is selected. Each
 * row keeps its job Ini in Tag, which open, delete and SelectedIds read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.HylaFax
{
    public partial class HylaFaxManager_List : UserControl
    {
        public HylaFaxManager_List(HylaFaxManager dialog)
        {
            Dialog = dialog;
            // Created before ReloadJobs, which clears and refills it.
            Jobs = new List<Ini>();
            InitializeComponent();
            ReloadJobs();
            // Started only after the first load has run.
            RefreshTimer.Start();
        }

        public HylaFaxManager Dialog { get; private set; }
        public List<Ini> Jobs { get; private set; }

        /// <summary>
        /// Ids of the selected rows, read from the "id" entry of each row's Tag Ini; empty when
        /// nothing is selected.
        /// </summary>
        private string[] SelectedIds
        {
            get
            {
                List<string> gIds = new List<string>();
                foreach (ListViewItem gItem in JobList.SelectedItems)
                    gIds.Add(((Ini)gItem.Tag)["id"]);
                return gIds.ToArray();
            }
        }

        private void SetButtons()
        {
            bDelete.Enabled =
            bEdit.Enabled = (JobList.SelectedItems.Count > 0);
        }

        private void ReloadJobs()
        {

            try
            {

                // Cleared first, so a null reply or an exception below leaves an empty cache and
                // an empty table.
                Jobs.Clear();

                // request data
                Ini gData = new Ini();
                gData["token"] = WebserviceCaller.WebserviceRequest.Environment["hylatoken"];
                // Posts action JobList with the token to the server address followed by
                // "service/hylafax.php", with no separator added; each value of the reply is one
                // job serialized as Ini text.
                Ini gResponse = WebserviceCaller.WebserviceRequest.SendRequestIni(
                    WebserviceCaller.WebserviceRequest.Environment["hylaserver"] + "service/hylafax.php",
                    "JobList", gData
                );

                if (gResponse != null)
                {
                    foreach (string gVal in gResponse.Values)
                        Jobs.Add(new Ini(gVal));
                }
                else
                {
                    MessageBox.Show(
                        "Beim Laden der Daten vom Server ist ein Fehler aufgetreten.",
                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                }

            }
            catch (Exception gEx)
            {
                MessageBox.Show(gEx.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after success, null reply and exception alike, so the table always matches the
            // cache.
            RebuildJobs();

        }


        private void RebuildJobs()
        {

            JobList.SuspendLayout();
            JobList.BeginUpdate();

            JobList.Items.Clear();

            // Case-insensitive match against the raw config and meta text; an empty filter shows
            // every job. Example: "Müller" becomes "müller" and matches a config containing
            // "MÜLLER".
            string gSearch = iQuery.Text.ToLower();
            foreach (Ini Job in Jobs)
            {
                if (
                    gSearch != "" &&
                    !Job["config"].ToLower().Contains(gSearch) &&
                    !Job["meta"].ToLower().Contains(gSearch)
                ) continue;

                // Sub-items are added in the designer's column order: reference, company, sender,
                // recipient, color, created (from eps), updated, status. Changing either order
                // misaligns the columns.
                WindowsIni gConf = new WindowsIni(Job["config"]);

                ListViewItem gItem = new ListViewItem() { Tag = Job, Text = Job["id"] };
                gItem.SubItems.Add(Job["reference"]);
                gItem.SubItems.Add(gConf["company"]);
                gItem.SubItems.Add(gConf["sender"]);
                gItem.SubItems.Add(gConf["faxrecipient"]);
                gItem.SubItems.Add(gConf.AsBool("coloroption") ? "X" : "-");
                gItem.SubItems.Add(TimeStamp.ToDateTime(Job["eps"]).ToString());
                gItem.SubItems.Add(TimeStamp.ToDateTime(Job["updated"]).ToString());

                Ini gMeta = Job.AsIni("meta");
                // Status "2" is refined by the meta state. States 7 and 8, like status "4", show
                // Ok when the meta status is empty and show its text as an error otherwise.
                // Unknown codes show their number; status "2" with state "9" gives "Senden #9".
                switch (Job["status"])
                {
                    case "0": gItem.SubItems.Add("Neuer Upload"); break;
                    case "1": gItem.SubItems.Add("Warten auf Senden"); break;
                    case "2":
                        switch (gMeta["state"])
                        {
                            case "1": gItem.SubItems.Add("Pausiert"); break;
                            case "2": gItem.SubItems.Add("Wartend"); break;
                            case "3": gItem.SubItems.Add("Geplant"); break;
                            case "4": gItem.SubItems.Add("Blockiert"); break;
                            case "5": gItem.SubItems.Add("Fertig zum Versand"); break;
                            case "6": gItem.SubItems.Add("Aktiv"); break;
                            case "7":
                            case "8":
                                if (gMeta["status"] == "")
                                {
                                    gItem.SubItems.Add("Ok");
                                }
                                else
                                {
                                    gItem.SubItems.Add("Fehler: " + gMeta["status"]);
                                }
                                break;
                            default: gItem.SubItems.Add("Senden #" + gMeta["state"]); break;
                        }
                        break;
                    case "3": gItem.SubItems.Add("Löschen"); break;
                    case "4":
                        if (gMeta["status"] == "")
                        {
                            gItem.SubItems.Add("Ok");
                        }
                        else
                        {
                            gItem.SubItems.Add("Fehler: " + gMeta["status"]);
                        }
                        break;
                    case "5": gItem.SubItems.Add("Fallback sendet"); break;
                    case "6":
                        if (!string.IsNullOrEmpty(Job["fallbackerror"]))
                        {
                            gItem.SubItems.Add("Fallback Fehler: " + Job["fallbackerror"]);
                        }
                        else
                        {
                            gItem.SubItems.Add("Fallback ok");
                        }
                        break;
                    default: gItem.SubItems.Add("#" + Job["status"]); break;
                }

                JobList.Items.Add(gItem);
            }

            JobList.EndUpdate();
            JobList.ResumeLayout(true);

            // Clearing Items drops the selection, so the buttons are reset to match.
            SetButtons();
        }

        private void BUpdate_Click(object sender, EventArgs e)
        {
            ReloadJobs();
        }

        private void BEdit_Click(object sender, EventArgs e)
        {
            // Opens the first selected row only; SetButtons enables this button only while a row
            // is selected.
            using (var job = new HylaFaxDialog((Ini)JobList.SelectedItems[0].Tag))
                job.ShowDialog();
        }

        private void BDelete_Click(object sender, EventArgs e)
        {

            string[] gIds = SelectedIds;
            // ask if sure
            if (MessageBox.Show(
                "Möchten Sie wirklich " + gIds.Length + " Job(s) löschen?",
                "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question
            ) == DialogResult.No) return;

            // create request data
            Ini gData = new Ini();
            gData["token"] = WebserviceCaller.WebserviceRequest.Environment["hylatoken"];
            // Ids go as one comma-joined string, e.g. 12 and 15 become "12,15".
            gData["ids"] = string.Join(",", gIds);

            try
            {
                // send request
                int gCount = WebserviceCaller.WebserviceRequest.SendRequestInt(
                    WebserviceCaller.WebserviceRequest.Environment["hylaserver"] + "service/hylafax.php",
                    "DeleteJobs", gData
                );
                // process result
                if (gCount != gIds.Length)
                    MessageBox.Show("Es wurden lediglich " + gCount + " Job(s) gelöscht.", "Nicht alle gelöscht", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The server returns the number deleted; fewer than requested, e.g. 1 of 2,
                // triggers a warning first. The table is reloaded only if something was deleted.
                if (gCount > 0) ReloadJobs();
            }
            catch (Exception gEx)
            {
                Debug.WriteLine(gEx.ToString());
                MessageBox.Show(gEx.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reloads after a failure as well, so the table shows the server's current list.
                ReloadJobs();
            }

        }

        private void IQuery_TextChanged(object sender, EventArgs e)
        {
            // Restarting on each keystroke debounces the filter: RebuildJobs runs only once typing
            // pauses for the 300 ms interval.
            QueryTimer.Stop();
            QueryTimer.Start();
        }

        private void QueryTimer_Tick(object sender, EventArgs e)
        {
            // Stopped so the rebuild runs once per pause; it uses the cached jobs and makes no
            // server call.
            QueryTimer.Stop();
            RebuildJobs();
        }

        private void JobList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        private void JobList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Routes a double-click through the open button's handler.
            bEdit.PerformClick();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopped during the reload so ticks cannot pile up behind the blocking request or its
            // message boxes. The reload is skipped while rows are selected, because rebuilding
            // would clear the selection.
            RefreshTimer.Stop();
            if (JobList.SelectedItems.Count < 1) ReloadJobs();
            RefreshTimer.Start();
        }
    }
}
