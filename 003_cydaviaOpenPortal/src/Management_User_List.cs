/*
 * Shows the portal's user accounts in a grouped, filterable list view and sends account changes to
 * the "account" web service. Data flows from CachedLists.User through ReloadUserData into the User
 * map, and RebuildUserList turns that map into list items whose Tag holds each user's Ini record,
 * which every action handler reads back from the selection. Delete, lock, unlock and status
 * changes each build an Ini request carrying the session id and call
 * WebserviceRequest.SendRequestBool. After a success they clear CachedLists.User, then reload and
 * rebuild the list. A filter box feeds a timer, so typing causes one rebuild after a pause.
 */
namespace cydavia.OpenPortal
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using cydavia.WebserviceCaller;
    using cydavia.OpenPortal.Properties;

    /// <summary>
    /// The User map is the only source RebuildUserList draws from, so a change to it shows only
    /// after RebuildUserList runs; each handler below reloads and rebuilds in that order.
    /// </summary>
    public class Management_User_List : UserControl
    {
        public Management_User_List(Management_User dialog)
        {
            Dialog = dialog;
            // Both maps start empty so the properties are non-null before ReloadData replaces
            // them.
            User = new Dictionary<string, Ini>();
            Groups = new Dictionary<string, Ini>();

            InitializeComponent();
            UserList.SetGroupCollapse();
            // Sorts on column 1 ascending by default. Column 0 is registered with the Numeric column
            // type.
            UserList.ListViewItemSorter = new ListViewSort(this.UserList, 1, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>() { { 0, ListViewSort.ColumnType.Numeric } });
            // Runs after the sorter is installed, so the first fill is already sorted.
            ReloadData();
        }

        /// <summary>
        /// The dialog containing this control.
        /// </summary>
        public Management_User Dialog { get; private set; }

        /// <summary>
        /// The known user by their id.
        /// </summary>
        public Dictionary<string, Ini> User { get; set; }

        /// <summary>
        /// The known user groups.
        /// </summary>
        public Dictionary<string, Ini> Groups { get; set; }

        /**********************************************************
         * 
         * Form events
         * 
         **********************************************************/

        private void SetButtons()
        {
            // Edit, delete, lock and status need at least one selected row, while Add and Refresh
            // stay enabled. Items.Clear drops the selection, so RebuildUserList calls this at its
            // end to disable them again.
            bDeleteUser.Enabled = bEditUser.Enabled = bAdmin.Enabled = bLock.Enabled = UserList.SelectedItems.Count > 0;
        }

        private void FilterUserTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick one-shot: the list is rebuilt once per pause in
            // typing, not every 300 ms.
            FilterUserTimer.Stop();
            RebuildUserList();
        }

        /// <summary>
        /// Rebuild the user list content.
        /// </summary>
        public void RebuildUserList()
        {
            // Keeps the control from repainting for each added item until EndUpdate and
            // ResumeLayout below.
            UserList.SuspendLayout();
            UserList.BeginUpdate();
            UserList.Items.Clear();

            // Lower-casing both the filter and the fields gives a case-insensitive substring
            // match; an empty filter keeps every user.
            var filter = iUserFilter.Text.ToLower();

            foreach (var item in this.User.Keys)
            {
                // A user is hidden only when the filter is found in none of id, aid, email and
                // number. Example: filter "ann" keeps a user whose email contains "Ann" even if
                // the other three fields don't.
                if (filter != "" && !User[item]["id"].ToLower().Contains(filter) && !User[item]["aid"].ToLower().Contains(filter) && !User[item]["email"].ToLower().Contains(filter) && !User[item]["number"].ToLower().Contains(filter))
                    continue;
                var task = new ListViewItem();
                // Image 0 marks admins and image 1 everyone else, matching the order in
                // UserImages.
                task.ImageIndex = User[item]["admin"] == "1" ? 0 : 1;
                // The Ini record is kept in Tag so the handlers can read id, aid, locked, admin
                // and guest from the selected rows without a lookup.
                task.Tag = User[item];
                // Column order is aid, email, number; column 0 is the one the sorter compares
                // numerically.
                task.Text = User[item]["aid"];
                task.SubItems.Add(User[item]["email"]);
                task.SubItems.Add(User[item]["number"]);
                // Group precedence is locked, then admin, then guest, then user: a locked admin
                // lands in Locked but still gets the admin image. The string keys must match the
                // group Name values set in InitializeComponent.
                if (User[item]["locked"] == "1")
                {
                    task.Group = UserList.Groups["lLocked"];
                }
                else if (User[item]["admin"] == "1")
                {
                    task.Group = UserList.Groups["lAdmin"];
                }
                else if (User[item]["guest"] == "1")
                {
                    task.Group = UserList.Groups["lGuest"];
                }
                else
                {
                    task.Group = UserList.Groups["lUser"];
                }

                UserList.Items.Add(task);
            }

            UserList.EndUpdate();
            UserList.ResumeLayout(true);

            SetButtons();
        }

        /// <summary>
        /// Each keystroke restarts the 300 ms timer. Example: typing "abc" with 100 ms between keys
        /// triggers one rebuild 300 ms after the "c".
        /// </summary>
        private void iUserFilter_TextChanged(object sender, EventArgs e)
        {
            FilterUserTimer.Stop();
            FilterUserTimer.Start();
        }

        /// <summary>
        /// Called from the constructor and Refresh; Groups is reloaded here, but not when a single
        /// action reloads users.
        /// </summary>
        private void ReloadData()
        {
            User = ReloadUserData();
            Groups = Management_Groups_List.ReloadGroupData();
            RebuildUserList();
        }

        private void UserList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        private void bAddUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing null opens the dialog for a new user. The list is reloaded afterwards
                // whether the dialog was saved, cancelled or threw.
                using (var dialog = new UserDialog(null))
                    dialog.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The dialog's save clears the cached list, so the reload shows what it stored.
            User = ReloadUserData();
            RebuildUserList();
        }

        private void bEditUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row is edited when several are selected. The button is
                // disabled without a selection, so index 0 exists.
                using (var dialog = new UserDialog(UserList.SelectedItems[0].Tag as Ini))
                    dialog.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            User = ReloadUserData();
            RebuildUserList();
        }

        private void bDeleteUser_Click(object sender, EventArgs e)
        {
            // The count is the whole selection and all of it is deleted, unlike the lock and
            // status actions, which skip rows already in the target state.
            if (MessageBox.Show("Do you really want " + UserList.SelectedItems.Count + " user to be deleted?", "Delete user?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            List<string> numbers = new List<string>();
            foreach (ListViewItem item in UserList.SelectedItems)
            {
                Ini ini = item.Tag as Ini;
                // Rows are identified by their aid value here, whereas the lock and status
                // requests send id.
                numbers.Add(ini["aid"]);
            }

            try
            {
                var request = new Ini();
                request["sid"] = WebserviceRequest.SessionId;
                // All users go in one request: aids 12 and 15 become "12,15", and a single bool
                // answers for the whole batch.
                request["ids"] = string.Join(",", numbers.ToArray());
                var response = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("account"), "Delete", request);
                // Only on success is the cache cleared and the list rebuilt; a rejection or an
                // exception leaves the list as it was.
                if (response)
                {
                    CachedLists.User = null;
                    User = ReloadUserData();
                    RebuildUserList();
                }
                else
                    MessageBox.Show("The server rejected the requesr.", "Delete user failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bApplyLock_Click(object sender, EventArgs e)
        {
            // Collect users
            var users = new List<Ini>();
            foreach (ListViewItem item in UserList.SelectedItems)
            {
                Ini ini = item.Tag as Ini;
                // Already locked users are skipped, so the confirmation count and the requests
                // cover only users that would change. Example: five selected, two locked, so three
                // requests.
                if (ini["locked"] == "1")
                    continue;
                users.Add(ini);
            }

            if (users.Count < 1)
            {
                MessageBox.Show("All selected user are locked already.", "Locking not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Do you really want " + users.Count + " user to be locked?", "Lock user login?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Apply edit
            int ok = 0, fail = 0;
            // One request per user. A false reply counts as a failure and the loop goes on. An
            // exception counts one failure, is shown and stops the loop, so later users are
            // neither sent nor counted. Example: three users and the second throws gives ok 1,
            // fail 1, and the third is never sent.
            foreach (Ini user in users)
            {
                try
                {
                    // Update the user
                    var request = new Ini();
                    request["sid"] = WebserviceRequest.SessionId;
                    request["id"] = user["id"];
                    var response = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("account"), "Lock", request);
                    if (response)
                    {
                        ok++;
                    }
                    else
                        fail++;
                }
                catch (Exception err)
                {
                    fail++;
                    MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }

            // At least one counter is non-zero here, because the loop always handles its first
            // user, so the message is never empty.
            List<string> msg = new List<string>();
            if (ok > 0)
                msg.Add(ok + " user were locked.");
            if (fail > 0)
                msg.Add("When locking " + fail + " user an error occours.");

            MessageBox.Show(string.Join("\n\n", msg.ToArray()), "User were locked", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Rebuild the user list
            if (ok > 0)
                CachedLists.User = null;
            // The cache is cleared only if something changed. The reload and rebuild run in every
            // case, which also resets the button states through SetButtons.
            User = ReloadUserData();
            RebuildUserList();
        }

        private void bApplyUnlock_Click(object sender, EventArgs e)
        {
            // Collect users
            var users = new List<Ini>();
            foreach (ListViewItem item in UserList.SelectedItems)
            {
                Ini ini = item.Tag as Ini;
                // The mirror of locking: only users that are currently locked are kept.
                if (ini["locked"] != "1")
                    continue;
                users.Add(ini);
            }

            if (users.Count < 1)
            {
                MessageBox.Show("All selected user are unlocked already.", "Unlock not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Do you really want " + users.Count + " user to be unlocked?", "Unlock user login?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Apply edit
            int ok = 0, fail = 0;
            foreach (Ini user in users)
            {
                try
                {
                    // Update the user
                    var request = new Ini();
                    request["sid"] = WebserviceRequest.SessionId;
                    request["id"] = user["id"];
                    // Same loop as locking, with the "UnLock" operation and the same
                    // stop-on-exception rule.
                    var response = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("account"), "UnLock", request);
                    if (response)
                    {
                        ok++;
                    }
                    else
                        fail++;
                }
                catch (Exception err)
                {
                    fail++;
                    MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }

            List<string> msg = new List<string>();
            if (ok > 0)
                msg.Add(ok + " user were unlocked.");
            if (fail > 0)
                msg.Add("When unlocking " + fail + " user an error occours.");

            MessageBox.Show(string.Join("\n\n", msg.ToArray()), "User were unlocked", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Rebuild the user list
            if (ok > 0)
                CachedLists.User = null;
            User = ReloadUserData();
            RebuildUserList();
        }

        private void bApplyAdmin_Click(object sender, EventArgs e)
        {
            // Collect users
            var users = new List<Ini>();
            foreach (ListViewItem item in UserList.SelectedItems)
            {
                Ini ini = item.Tag as Ini;
                // Users who are already admins, and the guest user, are skipped; guest status
                // cannot be changed from here, which the empty-selection message points out.
                if (ini["admin"] == "1" || ini["guest"] == "1")
                    continue;
                users.Add(ini);
            }

            if (users.Count < 1)
            {
                MessageBox.Show("All selected user are administrators already.\n\nHint: You can't change the user state of the guest user!", "Change user status not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Do you really want " + users.Count + " user to be administrator(s)?", "Add administrator(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Apply edit
            int ok = 0, fail = 0;
            foreach (Ini user in users)
            {
                try
                {
                    // Update the user
                    var request = new Ini();
                    request["sid"] = WebserviceRequest.SessionId;
                    request["id"] = user["id"];
                    var response = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("account"), "AddAdministrator", request);
                    if (response)
                    {
                        ok++;
                    }
                    else
                        fail++;
                }
                catch (Exception err)
                {
                    fail++;
                    MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }

            List<string> msg = new List<string>();
            if (ok > 0)
                msg.Add(ok + " user is/are administrator now.");
            if (fail > 0)
                msg.Add("When changing the status of " + fail + " user an error occours.");

            MessageBox.Show(string.Join("\n\n", msg.ToArray()), "User were changed", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Rebuild the user list
            if (ok > 0)
                CachedLists.User = null;
            User = ReloadUserData();
            RebuildUserList();
        }

        private void bApplyUser_Click(object sender, EventArgs e)
        {
            // Collect users
            var users = new List<Ini>();
            foreach (ListViewItem item in UserList.SelectedItems)
            {
                Ini ini = item.Tag as Ini;
                // Keeps only admins who are not the guest user. Example: selecting an admin, a
                // normal user and the guest sends one request.
                if (ini["admin"] != "1" || ini["guest"] == "1")
                    continue;
                users.Add(ini);
            }

            if (users.Count < 1)
            {
                MessageBox.Show("All selected user are normal user already.", "Change user status is not possible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Do you really want " + users.Count + " user to be normal user?", "Remove administrator status?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Apply edit
            int ok = 0, fail = 0;
            foreach (Ini user in users)
            {
                try
                {
                    // Update the user
                    var request = new Ini();
                    request["sid"] = WebserviceRequest.SessionId;
                    request["id"] = user["id"];
                    var response = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("account"), "RemoveAdministrator", request);
                    if (response)
                    {
                        ok++;
                    }
                    else
                        fail++;
                }
                catch (Exception err)
                {
                    fail++;
                    MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }

            List<string> msg = new List<string>();
            if (ok > 0)
                msg.Add(ok + " user became normal user.");
            if (fail > 0)
                msg.Add("When changing the status of " + fail + " user an error occours.");

            MessageBox.Show(string.Join("\n\n", msg.ToArray()), "User were changed", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Rebuild the user list
            if (ok > 0)
                CachedLists.User = null;
            User = ReloadUserData();
            RebuildUserList();
        }

        private void UserList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the edit handler; the count check keeps SelectedItems[0] in
            // bEditUser_Click valid.
            if (UserList.SelectedItems.Count > 0)
                bEditUser.PerformClick();
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            // Unlike the constructor's load, Refresh clears CachedLists.User before reading it,
            // the same step each successful action takes.
            CachedLists.User = null;
            ReloadData();
        }

        /// <summary>
        /// Helper to reload the user data from web service.
        /// </summary>
        public static Dictionary<string, Ini> ReloadUserData()
        {
            try
            {
                var u = new Dictionary<string, Ini>();
                // Entries are keyed by "number"; if two share a number, the later one replaces the
                // earlier. Any exception while reading CachedLists.User or building the map is
                // shown and yields an empty map.
                foreach (var item in CachedLists.User)
                    u[item["number"]] = item;
                return u;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // An empty list, so that the list can be shown until the next reload.
            return new Dictionary<string, Ini>();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer and image list created in InitializeComponent, so
            // disposing it releases them along with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Administrators", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Locked", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Guest user", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Management_User_List));
            this.UserList = new ListViewExt();
            this.cId = new System.Windows.Forms.ColumnHeader();
            this.cEmail = new System.Windows.Forms.ColumnHeader();
            this.cUser = new System.Windows.Forms.ColumnHeader();
            this.UserImages = new System.Windows.Forms.ImageList(this.components);
            this.UserTools = new System.Windows.Forms.ToolStrip();
            this.bRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bAddUser = new System.Windows.Forms.ToolStripButton();
            this.bEditUser = new System.Windows.Forms.ToolStripButton();
            this.bDeleteUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.iUserFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bLock = new System.Windows.Forms.ToolStripDropDownButton();
            this.bApplyLock = new System.Windows.Forms.ToolStripMenuItem();
            this.bApplyUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.bAdmin = new System.Windows.Forms.ToolStripDropDownButton();
            this.bApplyAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.bApplyUser = new System.Windows.Forms.ToolStripMenuItem();
            this.FilterUserTimer = new System.Windows.Forms.Timer(this.components);
            this.UserTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserList
            // 
            this.UserList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cId,
            this.cEmail,
            this.cUser});
            this.UserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserList.FullRowSelect = true;
            this.UserList.GridLines = true;
            listViewGroup1.Header = "Administrators";
            listViewGroup1.Name = "lAdmin";
            listViewGroup2.Header = "User";
            listViewGroup2.Name = "lUser";
            listViewGroup3.Header = "Locked";
            listViewGroup3.Name = "lLocked";
            listViewGroup4.Header = "Guest user";
            listViewGroup4.Name = "lGuest";
            this.UserList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4});
            this.UserList.HideSelection = false;
            this.UserList.Location = new System.Drawing.Point(0, 25);
            this.UserList.Name = "UserList";
            this.UserList.ShowItemToolTips = true;
            this.UserList.Size = new System.Drawing.Size(832, 455);
            this.UserList.SmallImageList = this.UserImages;
            this.UserList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.UserList.TabIndex = 1;
            this.UserList.UseCompatibleStateImageBehavior = false;
            this.UserList.View = System.Windows.Forms.View.Details;
            this.UserList.SelectedIndexChanged += new System.EventHandler(this.UserList_SelectedIndexChanged);
            this.UserList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UserList_MouseDoubleClick);
            // 
            // cId
            // 
            this.cId.Text = "ID";
            // 
            // cEmail
            // 
            this.cEmail.Text = "Email address";
            this.cEmail.Width = 240;
            // 
            // cUser
            // 
            this.cUser.Text = "Username";
            this.cUser.Width = 240;
            // 
            // UserImages
            // 
            this.UserImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("UserImages.ImageStream")));
            this.UserImages.TransparentColor = System.Drawing.Color.Transparent;
            this.UserImages.Images.SetKeyName(0, "user1.png");
            this.UserImages.Images.SetKeyName(1, "user3.png");
            // 
            // UserTools
            // 
            this.UserTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefresh,
            this.toolStripSeparator2,
            this.bAddUser,
            this.bEditUser,
            this.bDeleteUser,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.iUserFilter,
            this.toolStripSeparator3,
            this.bLock,
            this.bAdmin});
            this.UserTools.Location = new System.Drawing.Point(0, 0);
            this.UserTools.Name = "UserTools";
            this.UserTools.Size = new System.Drawing.Size(832, 25);
            this.UserTools.TabIndex = 0;
            // 
            // bRefresh
            // 
            this.bRefresh.Image = global::cydavia.OpenPortal.Properties.Resources.refresh;
            this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(66, 22);
            this.bRefresh.Text = "Refresh";
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bAddUser
            // 
            this.bAddUser.Image = global::cydavia.OpenPortal.Properties.Resources.add;
            this.bAddUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAddUser.Name = "bAddUser";
            this.bAddUser.Size = new System.Drawing.Size(49, 22);
            this.bAddUser.Text = "Add";
            this.bAddUser.Click += new System.EventHandler(this.bAddUser_Click);
            // 
            // bEditUser
            // 
            this.bEditUser.Image = global::cydavia.OpenPortal.Properties.Resources.edit;
            this.bEditUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bEditUser.Name = "bEditUser";
            this.bEditUser.Size = new System.Drawing.Size(47, 22);
            this.bEditUser.Text = "Edit";
            this.bEditUser.Click += new System.EventHandler(this.bEditUser_Click);
            // 
            // bDeleteUser
            // 
            this.bDeleteUser.Image = global::cydavia.OpenPortal.Properties.Resources.delete;
            this.bDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDeleteUser.Name = "bDeleteUser";
            this.bDeleteUser.Size = new System.Drawing.Size(60, 22);
            this.bDeleteUser.Text = "Delete";
            this.bDeleteUser.Click += new System.EventHandler(this.bDeleteUser_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel1.Text = "Filter:";
            // 
            // iUserFilter
            // 
            this.iUserFilter.Name = "iUserFilter";
            this.iUserFilter.Size = new System.Drawing.Size(100, 25);
            this.iUserFilter.TextChanged += new System.EventHandler(this.iUserFilter_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bLock
            // 
            this.bLock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bApplyLock,
            this.bApplyUnlock});
            this.bLock.Image = global::cydavia.OpenPortal.Properties.Resources._lock;
            this.bLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bLock.Name = "bLock";
            this.bLock.Size = new System.Drawing.Size(91, 22);
            this.bLock.Text = "Lock login";
            // 
            // bApplyLock
            // 
            this.bApplyLock.Name = "bApplyLock";
            this.bApplyLock.Size = new System.Drawing.Size(152, 22);
            this.bApplyLock.Text = "Lock";
            this.bApplyLock.ToolTipText = "Benutzerlogin sperren";
            this.bApplyLock.Click += new System.EventHandler(this.bApplyLock_Click);
            // 
            // bApplyUnlock
            // 
            this.bApplyUnlock.Name = "bApplyUnlock";
            this.bApplyUnlock.Size = new System.Drawing.Size(152, 22);
            this.bApplyUnlock.Text = "Unlock";
            this.bApplyUnlock.ToolTipText = "Benutzersperre aufheben";
            this.bApplyUnlock.Click += new System.EventHandler(this.bApplyUnlock_Click);
            // 
            // bAdmin
            // 
            this.bAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bApplyAdmin,
            this.bApplyUser});
            this.bAdmin.Image = global::cydavia.OpenPortal.Properties.Resources.user1;
            this.bAdmin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAdmin.Name = "bAdmin";
            this.bAdmin.Size = new System.Drawing.Size(68, 22);
            this.bAdmin.Text = "Status";
            // 
            // bApplyAdmin
            // 
            this.bApplyAdmin.Name = "bApplyAdmin";
            this.bApplyAdmin.Size = new System.Drawing.Size(152, 22);
            this.bApplyAdmin.Text = "Administrator";
            this.bApplyAdmin.ToolTipText = "Als Administrator";
            this.bApplyAdmin.Click += new System.EventHandler(this.bApplyAdmin_Click);
            // 
            // bApplyUser
            // 
            this.bApplyUser.Name = "bApplyUser";
            this.bApplyUser.Size = new System.Drawing.Size(152, 22);
            this.bApplyUser.Text = "User";
            this.bApplyUser.ToolTipText = "Als Benutzer";
            this.bApplyUser.Click += new System.EventHandler(this.bApplyUser_Click);
            // 
            // FilterUserTimer
            // 
            this.FilterUserTimer.Interval = 300;
            this.FilterUserTimer.Tick += new System.EventHandler(this.FilterUserTimer_Tick);
            // 
            // Management_User_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UserList);
            this.Controls.Add(this.UserTools);
            this.Name = "Management_User_List";
            this.Size = new System.Drawing.Size(832, 480);
            this.UserTools.ResumeLayout(false);
            this.UserTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// RebuildUserList looks up the group Names lAdmin, lUser, lLocked and lGuest that
        /// InitializeComponent assigns; renaming one there means that lookup no longer finds its
        /// group.
        /// </summary>
        private ListViewExt UserList;
        private ToolStrip UserTools;
        private ColumnHeader cEmail;
        private ToolStripButton bAddUser;
        private ToolStripButton bEditUser;
        private ToolStripButton bDeleteUser;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox iUserFilter;
        /// <summary>
        /// Interval of 300 ms. Only iUserFilter_TextChanged starts and restarts it, and its own
        /// tick stops it.
        /// </summary>
        private Timer FilterUserTimer;
        /// <summary>
        /// Image order matters: index 0 is shown for admins and index 1 for all other users.
        /// </summary>
        private ImageList UserImages;
        private ColumnHeader cId;
        private ColumnHeader cUser;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton bLock;
        private ToolStripMenuItem bApplyLock;
        private ToolStripMenuItem bApplyUnlock;
        private ToolStripDropDownButton bAdmin;
        private ToolStripMenuItem bApplyAdmin;
        private ToolStripMenuItem bApplyUser;
        /// <summary>
        /// Owns the timer and image list so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripButton bRefresh;
        private ToolStripSeparator toolStripSeparator2;
    }
}
