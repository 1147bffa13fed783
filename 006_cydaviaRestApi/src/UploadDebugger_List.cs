/*
 * Shows upload debug records in a list view with a search box and a details dialog. A data loader
 * fetches records sorted by id descending in portions. Its LoadedData event, hooked on Load,
 * filters each batch by the search text, appends rows on the UI thread and asks for more while the
 * last row is visible. Typing restarts a 300 ms timer whose tick filters again, or reloads if not
 * everything is loaded yet. Details fetches the full record from the form service using the table
 * design of the last load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;

namespace cydavia.RestApi
{
    public partial class UploadDebugger_List : UserControl
    {
        /// <summary>
        /// Static, so every instance shares it; it stays null until the first load event, and
        /// Details before then ends in the catch block's message box.
        /// </summary>
        private static Ini TableDesign = null;
        /// <summary>
        /// Record set and table design ids come from environment settings; the loader gets portal
        /// -1 and id-descending order.
        /// </summary>
        private readonly TableServiceDataLoader DataLoader = new TableServiceDataLoader(WebserviceRequest.Environment.AsInt("uploaddebuggerrsid_uploads"), WebserviceRequest.Environment.AsInt("uploaddebuggertdid_uploads"), null) { Portal = -1, SortColumn = "id", Sorting = SortOrder.Descending };
        public UploadDebugger_List(UploadDebugger plugin)
        {
            Plugin = plugin;
            InitializeComponent();
            // Starts sorted on column 1 (time) descending; the map gives each column's compare
            // type, and the runtime column at index 7 has no entry.
            DebugList.ListViewItemSorter = new ListViewSort(DebugList, 1, SortOrder.Descending, new Dictionary<int, ListViewSort.ColumnType>()
            {
                { 0, ListViewSort.ColumnType.Numeric },
                { 1, ListViewSort.ColumnType.Date },
                { 2, ListViewSort.ColumnType.Numeric },
                { 3, ListViewSort.ColumnType.Numeric },
                { 4, ListViewSort.ColumnType.String },
                { 5, ListViewSort.ColumnType.String },
                { 6, ListViewSort.ColumnType.String },
            }){ DataLoader = DataLoader };
            // Tags hold the record keys behind each column, the same keys AddDebugRecord reads;
            // cRuntime gets none.
            cID     .Tag = "id";
            cTime   .Tag = "eps";
            cPortal .Tag = "portal";
            cAccount.Tag = "account";
            cType   .Tag = "type";
            cTarget .Tag = "target";
            cError  .Tag = "error";
        }

        public UploadDebugger Plugin
        {
            get;
        }
        private void ReloadData()
        {
            // Stopping the timer keeps a pending search tick from rebuilding the list while the
            // reload runs.
            QueryTimer.Stop();
            DataLoader.Query = iQuery.Text;
            DataLoader.Reload();
        }
        private void RebuildList()
        {
            // With portions still unloaded, a local filter would only see part of the data, so the
            // query goes to the loader and rows return through LoadedData.
            if (!DataLoader.FinishedAllLoading)
            {
                ReloadData();
                return;
            }

            DebugList.SuspendLayout();
            DebugList.BeginUpdate();
            DebugList.Items.Clear();
            var query = iQuery.Text.ToLower();
            foreach (var rec in DataLoader.LoadedRecords)
            {
                // Id, portal and account must equal the lowered query exactly; type, target and
                // error match as lowered substrings. Query "12" shows id 12 but not id 123, yet
                // any error text containing "12".
                if (!string.IsNullOrEmpty(query) &&
                    rec["id"] != query &&
                    rec["portal"] != query &&
                    rec["account"] != query &&
                    !rec["type"].ToLower().Contains(query) &&
                    !rec["target"].ToLower().Contains(query) &&
                    !rec["error"].ToLower().Contains(query)) continue;

                AddDebugRecord(rec);
            }
            DebugList.EndUpdate();
            DebugList.ResumeLayout();

            SetButtons();
        }
        private void AddDebugRecord(Ini rec)
        {
            var li = new ListViewItem()
            {
                Tag = rec,
                Text = rec["id"],
            };
            li.SubItems.Add(TimeStamp.ToDateTime(rec["eps"]).ToString());
            li.SubItems.Add(rec["portal"]);
            li.SubItems.Add(rec["account"]);
            li.SubItems.Add(rec["type"]);
            li.SubItems.Add(rec["target"]);
            li.SubItems.Add(rec["error"]);
            // A record without runtime shows "?s"; a runtime of 4 shows "4s".
            li.SubItems.Add((rec.ContainsKey("runtime") ? rec["runtime"] : "?") + "s");
            DebugList.Items.Add(li);
        }

        private void SetButtons()
            => bDetails.Enabled = DebugList.SelectedItems.Count > 0;
        private void DebugList_SelectedIndexChanged(object sender, EventArgs e)
            => SetButtons();
        private void DebugList_MouseDoubleClick(object sender, MouseEventArgs e)
            => bDetails.PerformClick();
        private void bRefresh_Click(object sender, EventArgs e)
            => ReloadData();
        private void bDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedItems[0] throws and the catch block reports it.
                var rec = (Ini)DebugList.SelectedItems[0].Tag;
                using (var dlg = new UploadDebugDialog(LoadRecord(rec.AsInt("id"), TableDesign)))
                {
                    dlg.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.ToString());
                MessageBox.Show(exc.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void QueryTimer_Tick(object sender, EventArgs e)
        {
            QueryTimer.Stop();
            RebuildList();
        }
        private void iQuery_TextChanged(object sender, EventArgs e)
        {
            // Stop then Start restarts the interval, so the list is rebuilt only 300 ms after the
            // last keystroke.
            QueryTimer.Stop();
            QueryTimer.Start();
        }

		private void UploadDebugger_List_Load(object sender, EventArgs e)
		{
            DataLoader.LoadedData += (IDataLoader loader, List<Ini> records) =>
            {
                // LoadMore can run on a background task, so Invoke runs the update on the
                // control's thread and waits for it to finish.
                Invoke(new Action(() =>
                {
                    DebugList.SuspendLayout();
                    DebugList.BeginUpdate();
                    // A null batch clears the list; any other batch is appended to the rows
                    // already shown.
                    if (records == null)
					{
                        DebugList.Items.Clear();
                    }
					else
					{
                        var query = iQuery.Text.ToLower();
                        foreach (var rec in records)
                        {
                            if (!string.IsNullOrEmpty(query) &&
                                rec["id"] != query &&
                                rec["portal"] != query &&
                                rec["account"] != query &&
                                !rec["type"].ToLower().Contains(query) &&
                                !rec["target"].ToLower().Contains(query) &&
                                !rec["error"].ToLower().Contains(query)) continue;

                            AddDebugRecord(rec);
                        }
                    }
                    DebugList.EndUpdate();
                    DebugList.ResumeLayout();
                    SetButtons();

                    // While the last row is still visible, the next portion is requested on a
                    // background task, which first waits on any running load so that loads do not
                    // overlap.
                    if (records != null &&
                        !DataLoader.FinishedLoading &&
                        DebugList.IsLastItemVisible) System.Threading.Tasks.Task.Run(() =>
                    {
                        DataLoader.LoadingTask?.Wait();
                        DataLoader.LoadMore();
                    });
                }));
                // Set on the raising thread after the Invoke returns, so Details uses the design
                // of the latest load.
                TableDesign = DataLoader.LastLoaded;
            };
            ReloadData();
        }

		private void DebugList_Scroll(object sender, ScrollEventArgs e)
		{
            // Scrolling the last row into view loads the next portion.
            if (!DataLoader.FinishedLoading && DebugList.IsLastItemVisible) DataLoader.LoadMore();
        }

        private void DebugList_Resize(object sender, EventArgs e)
        {
            if (DataLoader != null && !DataLoader.FinishedLoading && DebugList.IsLastItemVisible) DataLoader.LoadMore();
        }

        /// <summary>
        /// Sends a LoadData request to the form service with the session id, portal -1, the
        /// design's viewform and the record id, and returns the reply for the dialog.
        /// </summary>
        private static Ini LoadRecord(int id, Ini tableDesign)
        {
            var args = new Ini();
            args["sid"] = WebserviceRequest.SessionId;
            args["portal"] = "-1";
            args["form"] = tableDesign["viewform"];
            args["record"] = id.ToString();
            return WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadData", args);
        }
    }
}
