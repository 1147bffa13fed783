/*
 * Loads a paged, searchable, sortable table of records from a web service and shows it in a list
 * view with paging and edit toolbars. ReloadData sends the public settings (portal, table design,
 * record selection, query, order, page) to service/table.php and stores the Ini response in
 * CurrentData, from which every derived property (page counts, flags, form ids, columns, rows) is
 * read on demand. After each load it optionally rebuilds the view through DisplayData, then
 * updates the toolbar through SetButtons and raises DataReceived. Toolbar and list handlers only
 * change Page, Order or Query and reload, or go through service/form.php dialogs for adding and
 * editing records. Typing in the query box restarts a 300 ms timer whose tick clicks Refresh.
 */
using cydavia.WebserviceCaller;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace cydavia.OpenPortal {
    public partial class TableDesignControl : UserControl {
        #region Fields
        /// <summary>
        /// Sets defaults of ten rows per page starting on page 0, ascending order and automatic
        /// display, then builds the designer controls.
        /// </summary>
        public TableDesignControl() {
            AutoDisplay = true;
            Portal = 0;
            OrderDirection = OrderDirections.Ascending;
            Page = 0;
            PageLimit = 10;
            InitializeComponent();
            // This must follow InitializeComponent, because the ListView field that
            // TableDesignListView returns is only created there. ListSorting reads this sorter
            // back with "as", so it yields null if another comparer type is installed later.
            TableDesignListView.ListViewItemSorter = new ListViewSort(TableDesignListView, 0, SortOrder.Ascending);
        }
        /// <summary>
        /// When false, ReloadData only stores the response and updates the buttons, and the caller
        /// must call DisplayData itself.
        /// </summary>
        public bool AutoDisplay { get; set; }

        public ListView TableDesignListView => ListView;
        public ListViewSort ListSorting => TableDesignListView.ListViewItemSorter as ListViewSort;

        /// <summary>
        /// Set in every catch block and never cleared by a later successful call, so it can hold an
        /// old error.
        /// </summary>
        public Exception LastError { get; set; }
        /// <summary>
        /// Sent as "tsid" to LoadData, as "id" to LoadDesign and as "tdid" to the delete calls.
        /// </summary>
        public int TableDesign { get; set; }
        public int RecordSelection { get; set; }
        public int Portal { get; set; }
        public string SessionId { get; set; }
        public string URI { get; set; }
        public string Query { get; set; }
        /// <summary>
        /// Zero-based page that is requested next; CurrentPage is the page the server reported in
        /// its last response.
        /// </summary>
        public int Page { get; set; }
        /// <summary>
        /// Last server response, or null when the request failed or returned no keys. Every
        /// property below returns 0, null or false while it is null or lacks the key it reads.
        /// </summary>
        public Ini CurrentData { get; set; }
        public int PageLimit { get; set; }
        public string QueryColumn { get; set; }
        public string Order { get; set; }
        public OrderDirections OrderDirection { get; set; }

        public int CurrentPage => CurrentData != null && CurrentData.ContainsKey("page") ? CurrentData.AsInt("page") : 0;
        public int TotalPages => CurrentData != null && CurrentData.ContainsKey("totalpages") ? CurrentData.AsInt("totalpages") : 0;
        public int TotalHits => CurrentData != null && CurrentData.ContainsKey("hits") ? CurrentData.AsInt("hits") : 0;
        /// <summary>
        /// Zero-based index of the first row on the requested page, e.g. Page 2 with PageLimit 10
        /// gives 20.
        /// </summary>
        public int FirstHit => Page * PageLimit;
        /// <summary>
        /// Zero-based index of the last row on the requested page, clamped to the last record. E.g.
        /// Page 2, PageLimit 10, TotalHits 25: 2*10+10-1 = 29, clamped to 24. With no hits it
        /// returns 0.
        /// </summary>
        public int LastHit {
            get {
                if (TotalHits < 1)
                    return 0;
                int ret = Page * PageLimit + PageLimit - 1;
                if (ret >= TotalHits)
                    ret = TotalHits - 1;
                return ret;
            }
        }
        /// <summary>
        /// Builds a new list on each access, one nested Ini per key of the "rows" section in key
        /// order; null when the response has no rows.
        /// </summary>
        public List<Ini> Hits {
            get {
                if (CurrentData == null || !CurrentData.ContainsKey("rows"))
                    return null;
                List<Ini> ret = new List<Ini>();
                Ini rows = CurrentData.AsIni("rows");
                foreach (string key in rows.Keys)
                    ret.Add(rows.AsIni(key));
                return ret;
            }
        }
        /// <summary>
        /// Name of the field whose value identifies a record; SelectedIndexValues and the edit
        /// handler read it from the row data.
        /// </summary>
        public string Index => CurrentData != null && CurrentData.ContainsKey("index") ? CurrentData["index"] : null;
        /// <summary>
        /// Each flag is true only when its value is exactly "1".
        /// </summary>
        public bool DeleteAble => CurrentData != null && CurrentData.ContainsKey("deleteable") ? CurrentData["deleteable"] == "1" : false;
        public bool MultiSelectAble => CurrentData != null && CurrentData.ContainsKey("multiselect") ? CurrentData["multiselect"] == "1" : false;
        public bool SearchAble => CurrentData != null && CurrentData.ContainsKey("searchable") ? CurrentData["searchable"] == "1" : false;
        public bool SortAble => CurrentData != null && CurrentData.ContainsKey("sortable") ? CurrentData["sortable"] == "1" : false;
        public bool Paginator => CurrentData != null && CurrentData.ContainsKey("pagination") ? CurrentData["pagination"] == "1" : false;
        public string TableName => CurrentData != null && CurrentData.ContainsKey("table") ? CurrentData["table"] : null;
        public string TableDesignName => CurrentData != null && CurrentData.ContainsKey("name") ? CurrentData["name"] : null;
        public int AddForm => CurrentData != null && CurrentData.ContainsKey("addform") ? CurrentData.AsInt("addform") : 0;
        public int EditForm => CurrentData != null && CurrentData.ContainsKey("editform") ? CurrentData.AsInt("editform") : 0;
        public int ViewForm => CurrentData != null && CurrentData.ContainsKey("viewform") ? CurrentData.AsInt("viewform") : 0;
        /// <summary>
        /// The settings are kept as a string and parsed into a new Ini on every access, so changing
        /// the returned object does not change CurrentData.
        /// </summary>
        public Ini TableDesignSettings => CurrentData != null && CurrentData.ContainsKey("settings") ? new Ini(CurrentData["settings"]) : null;
        /// <summary>
        /// Each value in the "columns" section is itself a serialized Ini for one column; this code
        /// reads its caption, align, field and intable keys.
        /// </summary>
        public List<Ini> TableDesignColumns {
            get {
                Ini settings = TableDesignSettings;
                if (settings == null || !settings.ContainsKey("columns"))
                    return null;
                List<Ini> ret = new List<Ini>();
                foreach (string val in settings.AsIni("columns").Values)
                    ret.Add(new Ini(val));
                return ret;
            }
        }
        /// <summary>
        /// Returns null when the response names no index field, otherwise one index value per
        /// selected item, taken from the row Ini in its Tag; the list is empty when nothing is
        /// selected.
        /// </summary>
        public List<string> SelectedIndexValues {
            get {
                string index = Index;
                if (string.IsNullOrEmpty(index))
                    return null;
                List<string> ret = new List<string>();
                foreach (ListViewItem itm in TableDesignListView.SelectedItems) {
                    Ini data = itm.Tag as Ini;
                    ret.Add(data[index]);
                }
                return ret;
            }
        }

        public enum ColumnContentAligns {
            Left,
            Right,
            Center,
            Top,
            Bottom,
            Middle
        }

        /// <summary>
        /// Sent to the server as its integer value: Ascending 0, Descending 1.
        /// </summary>
        public enum OrderDirections {
            Ascending,
            Descending
        }
        #endregion Fields
        #region Methods
        #region Events
        public delegate void TableDesignListEventDelegate(TableDesignControl sender);

        /// <summary>
        /// Raised at the end of ReloadData and PreLoad even after a failure, so handlers should
        /// check CurrentData or LastError.
        /// </summary>
        public event TableDesignListEventDelegate DataReceived;
        void OnDataReceived() {
            DataReceived?.Invoke(this);
        }

        /// <summary>
        /// Raised from the catch blocks; in ReloadData and PreLoad it fires before DataReceived.
        /// </summary>
        public event TableDesignListEventDelegate Error;
        void OnError() {
            Error?.Invoke(this);
        }
        #endregion Events
        /// <summary>
        /// Uses the page the server reported if present, else the requested Page. First and
        /// previous need page &gt; 0, next and last need page &lt; TotalPages - 1, so with
        /// TotalPages 0 both pairs are disabled.
        /// </summary>
        public void SetButtons() {
            ListView.MultiSelect = MultiSelectAble;
            int page = CurrentData != null && CurrentData.ContainsKey("page") ? CurrentData.AsInt("page") : Page;
            bFirst.Enabled = bPrev.Enabled = page > 0;
            bNext.Enabled = bLast.Enabled = page < (TotalPages - 1);
            lPager.Text = "";
            if (ListView.Items.Count > 0) {
                // E.g. Page 1, PageLimit 10, TotalHits 25, TotalPages 3 shows "11 - 20 / 25 (2 /
                // 3)". The record range comes from the requested Page, the page number from the
                // server's page.
                lPager.Text = (FirstHit + 1).ToString() + " - " + (LastHit + 1).ToString() + " / " + TotalHits.ToString() + " (" + (page + 1).ToString() + " / " + TotalPages.ToString() + ")";
                lPager.Visible = true;
            } else
                lPager.Visible = false;
            bool selected = ListView.SelectedItems.Count > 0;
            lSelection.Text = selected ? "[" + ListView.SelectedItems.Count.ToString() + "]" : "";
            bEdit.Enabled = selected && EditForm > 0;
            bDelete.Enabled = selected && DeleteAble;
            lQuery.Enabled = iQuery.Enabled = bQuery.Enabled = SearchAble;
            bEmpty.Enabled = DeleteAble;
            // The && chain reads SelectedItems[0] only when something is selected; the row must
            // carry _recordacl "1" and an _aclid key.
            bACL.Enabled = selected && ((Ini)ListView.SelectedItems[0].Tag)["_recordacl"] == "1" && ((Ini)ListView.SelectedItems[0].Tag).ContainsKey("_aclid");
            bAdd.Enabled = AddForm > 0;
        }
        /// <summary>
        /// Null strings are sent as empty values. On an exception CurrentData is cleared and Error
        /// is raised, but display, buttons and DataReceived still run, so the view is emptied
        /// instead of keeping old rows.
        /// </summary>
        public void ReloadData() {
            try {
                Ini data = new Ini();
                data["sid"] = GetSessionId();
                data["portal"] = Portal.ToString();
                data["tsid"] = TableDesign.ToString();
                data["rsid"] = RecordSelection.ToString();
                data["query"] = string.IsNullOrEmpty(Query) ? "" : Query;
                data["queryColumn"] = string.IsNullOrEmpty(QueryColumn) ? "" : QueryColumn;
                data["order"] = string.IsNullOrEmpty(Order) ? "" : Order;
                data["orderDirection"] = ((int)OrderDirection).ToString();
                data["page"] = Page.ToString();
                data["pageLimit"] = PageLimit.ToString();
                data["pageCount"] = "-1";
                Ini ret = WebserviceRequest.SendRequestIni(GetURI() + "service/table.php", "LoadData", data);
                CurrentData = ret.Keys.Length < 1 ? null : ret;
            } catch (Exception ex) {
                LastError = ex;
                CurrentData = null;
                Debug.WriteLine(ex.ToString());
                OnError();
            }
            if (AutoDisplay)
                DisplayData();
            SetButtons();
            OnDataReceived();
        }
        /// <summary>
        /// Loads only the table design (LoadDesign) and stores it in CurrentData, so flags, form
        /// ids and columns are known before the first data load. QueryColumn becomes the
        /// comma-joined fields of the columns marked intable, e.g. "name,email". CurrentData is
        /// assigned before parsing, so it keeps the response even if parsing throws. It neither
        /// displays data nor updates buttons.
        /// </summary>
        public void PreLoad() {
            try {
                Ini data = new Ini();
                data["sid"] = GetSessionId();
                data["portal"] = Portal.ToString();
                data["id"] = TableDesign.ToString();
                Ini ret = WebserviceRequest.SendRequestIni(GetURI() + "service/table.php", "LoadDesign", data);
                CurrentData = ret.Keys.Length < 1 ? null : ret;
                Ini settings = ret.AsIni("settings");
                List<string> fields = new List<string>();
                foreach (string val in settings.AsIni("columns").Values) {
                    Ini column = new Ini(val);
                    if (column["intable"] == "1")
                        fields.Add(column["field"]);
                }
                QueryColumn = string.Join(",", fields.ToArray());
            } catch (Exception ex) {
                LastError = ex;
                Debug.WriteLine(ex.ToString());
                OnError();
            }
            OnDataReceived();
        }
        /// <summary>
        /// Clears all rows on every call but adds column headers only while the list view has none,
        /// so headers from the first design stay until Columns is cleared. Each header's Tag holds
        /// its column Ini, and cells are filled in header order.
        /// </summary>
        public void DisplayData() {
            // Layout and drawing stay suspended until EndUpdate and ResumeLayout at the end, so
            // the list is not redrawn for every added row.
            TableDesignListView.SuspendLayout();
            TableDesignListView.BeginUpdate();
            TableDesignListView.Items.Clear();
            if (CurrentData != null) {
                List<Ini> cols = TableDesignColumns;
                if (cols != null) {
                    if (TableDesignListView.Columns.Count < 1) {
                        foreach (Ini col in cols) {
                            ColumnHeader itm = new ColumnHeader();
                            itm.Tag = col;
                            itm.Text = col["caption"];
                            // "right" or "1" aligns right, "center" or "2" centers, and any other
                            // value, including a missing one, aligns left.
                            switch (col["align"]) {
                                case "right":
                                case "1":
                                    itm.TextAlign = HorizontalAlignment.Right;
                                    break;
                                case "center":
                                case "2":
                                    itm.TextAlign = HorizontalAlignment.Center;
                                    break;
                                default:
                                    itm.TextAlign = HorizontalAlignment.Left;
                                    break;
                            }
                            TableDesignListView.Columns.Add(itm);
                        }
                    }
                    // Hits re-parses the rows on each access, so this loop works on a second,
                    // separate list.
                    if (Hits != null) {
                        foreach (Ini hit in Hits) {
                            ListViewItem itm = new ListViewItem();
                            itm.Tag = hit;
                            bool first = true;
                            foreach (ColumnHeader col in TableDesignListView.Columns) {
                                Ini column = col.Tag as Ini;
                                // The first header's field goes into the item text; every later
                                // header adds a subitem, so the cells line up with the headers.
                                if (first) {
                                    itm.Text = hit[column["field"]];
                                    first = false;
                                } else {
                                    itm.SubItems.Add(hit[column["field"]]);
                                }
                            }
                            TableDesignListView.Items.Add(itm);
                        }
                    }
                    // Columns fit their content when the total hit count is above zero, otherwise
                    // only the header text.
                    int hits = TotalHits;
                    foreach (ColumnHeader col in TableDesignListView.Columns)
                        col.AutoResize(hits > 0 ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
            TableDesignListView.EndUpdate();
            TableDesignListView.ResumeLayout(true);
        }
        public void GoToFirstPage() {
            Page = 0;
            ReloadData();
        }
        /// <summary>
        /// Needs CurrentData to know TotalPages; with TotalPages 0 it requests page 0.
        /// </summary>
        public void GoToLastPage() {
            if (CurrentData == null)
                return;
            Page = TotalPages > 0 ? TotalPages - 1 : 0;
            ReloadData();
        }
        /// <summary>
        /// Steps from the server's page and clamps to the last page, e.g. TotalPages 3 on page 2: 3
        /// is clamped back to 2.
        /// </summary>
        public void GoToNextPage() {
            if (CurrentData == null)
                return;
            int page = CurrentData.ContainsKey("page") ? CurrentData.AsInt("page") : Page;
            page++;
            if (page >= TotalPages) page = TotalPages - 1;
            Page = page;
            ReloadData();
        }
        /// <summary>
        /// Steps from the server's page and never goes below page 0.
        /// </summary>
        public void GoToPrevPage() {
            if (CurrentData == null)
                return;
            int page = CurrentData.ContainsKey("page") ? CurrentData.AsInt("page") : Page;
            page--;
            if (page < 0) page = 0;
            Page = page;
            ReloadData();
        }
        /// <summary>
        /// An empty SessionId or URI on this control falls back to the shared values of
        /// WebserviceRequest.
        /// </summary>
        public string GetSessionId() => string.IsNullOrEmpty(SessionId) ? WebserviceRequest.SessionId : SessionId;
        public string GetURI() => string.IsNullOrEmpty(URI) ? WebserviceRequest.BaseURI : URI;

        #region C.Stuff
        void BFirst_Click(object sender, EventArgs e) => GoToFirstPage();
        void BPrev_Click(object sender, EventArgs e) => GoToPrevPage();
        void BNext_Click(object sender, EventArgs e) => GoToNextPage();
        void BLast_Click(object sender, EventArgs e) => GoToLastPage();
        void ListView_SelectedIndexChanged(object sender, EventArgs e) => SetButtons();
        /// <summary>
        /// Also wired to the hidden query button; copies the query box into Query and reloads
        /// without resetting Page.
        /// </summary>
        void BRefresh_Click(object sender, EventArgs e) {
            Query = iQuery.Text;
            ReloadData();
        }
        /// <summary>
        /// Loads the add form and requires an "id" and type "Add". The dialog starts with an empty
        /// Ini, and the same request Ini is reused for AddData with "id" swapped for "form" and
        /// "data". A negative result counts as refusal; only a successful add reloads the list.
        /// </summary>
        void BAdd_Click(object sender, EventArgs e) {
            try {
                Ini data = new Ini();
                data["sid"] = GetSessionId();
                data["portal"] = Portal.ToString();
                data["id"] = AddForm.ToString();
                Ini form = WebserviceRequest.SendRequestIni(GetURI() + "service/form.php", "LoadForm", data);
                if (form == null || !form.ContainsKey("id")) {
                    MessageBox.Show("The server didn't deliver the add form information.", "Loading form failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                } else if (form["type"] != "Add") {
                    MessageBox.Show("The add form isn't a form designed for adding records.", "Wrong form", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (FormDesignDialog dia = new FormDesignDialog(form, new Ini())) {
                    dia.ShowDialog();
                    if (dia.Cancelled)
                        return;
                    data.Remove("id");
                    data["form"] = form["id"];
                    data["data"] = dia.Data.AsString;
                    int ret = WebserviceRequest.SendRequestInt(GetURI() + "service/form.php", "AddData", data);
                    if (ret < 0) {
                        MessageBox.Show("The server refused to add the record.", "Adding failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                ReloadData();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LastError = ex;
                Debug.WriteLine(ex.ToString());
                OnError();
            }
        }
        /// <summary>
        /// Loads the edit form and requires type "Edit", then loads the first selected record by
        /// its index field value. The request Ini is reused for UpdateData, so "form" and "record"
        /// travel with the new "data". Cancelling or any refusal returns without reloading.
        /// </summary>
        void BEdit_Click(object sender, EventArgs e) {
            try {
                Ini data = new Ini();
                data["sid"] = GetSessionId();
                data["portal"] = Portal.ToString();
                data["id"] = EditForm.ToString();
                Ini form = WebserviceRequest.SendRequestIni(GetURI() + "service/form.php", "LoadForm", data);
                if (form == null || !form.ContainsKey("id")) {
                    MessageBox.Show("The server didn't deliver the edit form information.", "Loading form failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                } else if (form["type"] != "Edit") {
                    MessageBox.Show("The edit form isn't a form designed for editing records.", "Wrong form", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Ini row = TableDesignListView.SelectedItems[0].Tag as Ini;
                data.Remove("id");
                data["form"] = EditForm.ToString();
                data["record"] = row[CurrentData["index"]];
                Ini values = WebserviceRequest.SendRequestIni(GetURI() + "service/form.php", "LoadData", data);
                if (values == null || values.Count < 1) {
                    MessageBox.Show("The server didn't deliver the edit form information.", "Loading form failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (FormDesignDialog dia = new FormDesignDialog(form, values)) {
                    dia.ShowDialog();
                    if (dia.Cancelled)
                        return;
                    data["data"] = dia.Data.AsString;
                    if (!WebserviceRequest.SendRequestBool(GetURI() + "service/form.php", "UpdateData", data)) {
                        MessageBox.Show("The server refused to update the record.", "Saving failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                ReloadData();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LastError = ex;
                Debug.WriteLine(ex.ToString());
                OnError();
            }
        }
        /// <summary>
        /// Sends the selected index values joined by commas, e.g. "4,7,9", and warns when the
        /// server's returned count differs from the number sent. Afterwards it always resets to
        /// page 0 and reloads, even after an exception.
        /// </summary>
        void BDelete_Click(object sender, EventArgs e) {
            List<string> vals = SelectedIndexValues;
            if (vals == null || vals.Count < 1) {
                MessageBox.Show("Failed to collect record index values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("Do you really want to delete " + ListView.SelectedItems.Count.ToString() + " record(s)?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try {
                Ini data = new Ini();
                data["sid"] = GetSessionId();
                data["portal"] = Portal.ToString();
                data["tdid"] = TableDesign.ToString();
                data["rsid"] = RecordSelection.ToString();
                data["ids"] = string.Join(",", vals.ToArray());
                int ret = WebserviceRequest.SendRequestInt(GetURI() + "service/table.php", "DeleteData", data);
                if (ret != vals.Count)
                    MessageBox.Show("Only " + ret.ToString() + " records were deleted.", "Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LastError = ex;
                Debug.WriteLine(ex.ToString());
                OnError();
            }
            Page = 0;
            ReloadData();
        }
        /// <summary>
        /// Asks for confirmation, calls DeleteAllData and reports the count the server returns;
        /// like delete, it always resets to page 0 and reloads.
        /// </summary>
        void BEmpty_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Do you really want to delete ALL records of the table in the database?", "Empty table?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try {
                Ini data = new Ini();
                data["sid"] = GetSessionId();
                data["portal"] = Portal.ToString();
                data["tdid"] = TableDesign.ToString();
                data["rsid"] = RecordSelection.ToString();
                int ret = WebserviceRequest.SendRequestInt(GetURI() + "service/table.php", "DeleteAllData", data);
                MessageBox.Show(ret.ToString() + " records were deleted.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LastError = ex;
                Debug.WriteLine(ex.ToString());
                OnError();
            }
            Page = 0;
            ReloadData();
        }
        /// <summary>
        /// Loads the ACL object named by the first selected row's _aclid; an empty response aborts.
        /// The dialog gets the parsed "id" of that object and the row's _acltype.
        /// </summary>
        void BACL_Click(object sender, EventArgs e) {
            Ini data = ListView.SelectedItems[0].Tag as Ini;
            Ini d2 = new Ini();
            d2["sid"] = GetSessionId();
            d2["oid"] = data["_aclid"];
            Ini ret = WebserviceRequest.SendRequestIni(GetURI() + "service/acl.php", "LoadObject", d2);
            if (ret.Count < 1) {
                MessageBox.Show("Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (PermissionDialog dia = new PermissionDialog(int.Parse(ret["id"]), data["_acltype"]))
                dia.ShowDialog();
        }
        /// <summary>
        /// Sorting is done by the server through Order and only for sortable designs and columns
        /// marked intable. Clicking a new field starts ascending and clicking the same field
        /// toggles, e.g. "name" twice gives ascending then descending. Page resets to 0 because the
        /// row order changes.
        /// </summary>
        void ListView_ColumnClick(object sender, ColumnClickEventArgs e) {
            if (!SortAble) return;
            Ini col = ListView.Columns[e.Column].Tag as Ini;
            if (col["intable"] != "1") return;
            if (col["field"] != Order) {
                OrderDirection = OrderDirections.Ascending;
            } else {
                OrderDirection = OrderDirection == OrderDirections.Ascending ? OrderDirections.Descending : OrderDirections.Ascending;
            }
            Order = col["field"];
            Page = 0;
            ReloadData();
        }
        /// <summary>
        /// Double-clicking a selected row goes through the edit button's click.
        /// </summary>
        void ListView_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (ListView.SelectedItems.Count < 1)
                return;
            bEdit.PerformClick();
        }
        /// <summary>
        /// The timer is stopped first so that one pause in typing causes only one refresh.
        /// </summary>
        void QueryTimer_Tick(object sender, EventArgs e) {
            QueryTimer.Stop();
            bRefresh.PerformClick();
        }
        /// <summary>
        /// Each text change restarts the 300 ms countdown, so the refresh runs only once typing
        /// pauses for that long.
        /// </summary>
        void IQuery_TextChanged(object sender, EventArgs e) {
            if (QueryTimer == null) return;
            QueryTimer.Stop();
            QueryTimer.Start();
        }
        #endregion C.Stuff
        #endregion Methods
    }
}
