/*
 * A Windows Forms dialog that creates a customer with an account, or edits an existing one,
 * through web service calls. It covers the number, email, locale, layout, password and group
 * memberships. The constructor fills the locale and layout combos from the shared environment and
 * picks defaults or the user's stored values. For an existing user it loads the current groups
 * into a state-tracking list, which a list-view manager draws through SetItem. Every edit or
 * selection change goes through SetButtons, which decides when Save is enabled. Save runs its
 * service calls in a fixed order, and callers read Cancelled after the dialog closes to learn
 * whether all of them succeeded.
 */
using System.Collections.Generic;
using cydavia.OpenPortal;

namespace cydavia.OpenPortal
{
    public class UserDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Pulls the trailing id out of combo text shaped "Label (id)". Replace with "$1" turns
        /// "Name (x1)" into "x1". Because .+ is greedy, "A (b) (c)" yields "c". Text that does not
        /// match comes back unchanged.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex RX_ITEMID = new System.Text.RegularExpressions.Regex(@"^.+\s\(([^\)]+)\)$", System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// A null argument becomes an empty Ini. An Ini whose "id" equals "" is handled as a new
        /// user in every later branch.
        /// </summary>
        public UserDialog(WebserviceCaller.Ini user = null)
        {
            if (user == null) user = new WebserviceCaller.Ini();

            User = user;
            NewUser = User["id"] == "";
            // Starts as true, so closing the dialog any way other than a fully successful save
            // reports a cancel.
            Cancelled = true;

            // Must run before anything below touches GroupList, iLang, iLayout or the text boxes.
            InitializeComponent();

            // Memberships are tracked per group, keyed by "id", each with a state. The manager
            // mirrors that list into GroupList and calls SetItem to draw each row.
            Objects = new WebserviceCaller.ObjectStatePreviewList(null, "id", WebserviceCaller.ObjectStatePreviewList.State.Original);
            ObjectManager = new WebserviceCaller.ObjectStatePreviewListViewManager(GroupList, Objects, this.SetItem, null, false);
            // Built from User's entries as they were when the dialog opened. bSave_Click compares
            // the email against it to decide whether the duplicate check is needed.
            OriginalUser = new WebserviceCaller.Ini(User.AsDictionary);

            // Falls back to index 0 unless a key equals the environment's defaultlocale. Items
            // read "Name (key)" so RX_ITEMID can recover the key on save.
            int locale = 0;
            WebserviceCaller.Ini locales = WebserviceCaller.WebserviceRequest.Environment.AsIni("locales");
            foreach (string keyLocale in locales.Keys)
            {
                iLang.Items.Add(locales[keyLocale] + " (" + keyLocale + ")");
                if (WebserviceCaller.WebserviceRequest.Environment["defaultlocale"] == keyLocale) locale = iLang.Items.Count - 1;
            }

            int layout = 0;
            // Each layout is a nested section with "name" and "id". The default is matched on "id"
            // the same way the locale is.
            WebserviceCaller.Ini layouts = WebserviceCaller.WebserviceRequest.Environment.AsIni("layouts");
            foreach (string keyLayout in layouts.Keys)
            {
                WebserviceCaller.Ini _layout = layouts.AsIni(keyLayout);
                iLayout.Items.Add(_layout["name"] + " (" + _layout["id"] + ")");
                if (_layout["id"] == WebserviceCaller.WebserviceRequest.Environment["defaultlayout"]) layout = iLayout.Items.Count - 1;
            }

            if (!NewUser)
            {
                iNumber.Text = User["number"];
                iEmail.Text = User["email"];

                // Asks the acl service for this user's groups using the session id. Each returned
                // value is itself a serialized Ini holding a group id.
                WebserviceCaller.Ini request = new WebserviceCaller.Ini();
                request["sid"] = WebserviceCaller.WebserviceRequest.SessionId;
                request["uid"] = User["id"];
                WebserviceCaller.Ini entries = WebserviceCaller.WebserviceRequest.SendRequestIni(WebserviceCaller.WebserviceRequest.GetServiceUri("acl"), "UserGroups", request);

                // Memberships already on the server start as Original, so save sends only the changes
                // the user makes afterwards. A non-numeric id makes int.Parse throw.
                foreach (string value in entries.Values) Objects.Add(CachedLists.GetGroup(int.Parse(new WebserviceCaller.Ini(value)["id"])), WebserviceCaller.ObjectStatePreviewList.State.Original);

                // For an existing user the password is optional, and an empty field keeps the
                // current one (see SetButtons and bSave_Click).
                lPwd.Text = "New Password:";
                
                // The stored locale replaces the default only when an item's extracted id matches
                // it exactly. With no match, the default from above stays selected.
                foreach (object o in iLang.Items)
                {
                    if (RX_ITEMID.Replace(o as string, "$1") == user["locale"])
                    {
                        locale = iLang.Items.IndexOf(o);
                        break;
                    }
                }

                foreach (object o in iLayout.Items)
                {
                    if (RX_ITEMID.Replace(o as string, "$1") == user["layout"])
                    {
                        layout = iLayout.Items.IndexOf(o);
                        break;
                    }
                }
            }

            // Assigning index 0 throws ArgumentOutOfRangeException if the combo has no items, so
            // the environment must list at least one locale and one layout.
            iLang.SelectedIndex = locale;
            iLayout.SelectedIndex = layout;

            // Draws the initial group list and sets the starting button states.
            RebuildGroupsList();
        }

        public bool Cancelled { get; private set; }
        public WebserviceCaller.Ini User { get; private set; }
        public WebserviceCaller.Ini OriginalUser { get; private set; }
        public bool NewUser { get; private set; }
        public WebserviceCaller.ObjectStatePreviewList Objects { get; private set; }
        private WebserviceCaller.ObjectStatePreviewListViewManager ObjectManager { get; set; }

        /// <summary>
        /// Save needs a number and an email, plus either an existing user with a blank password or
        /// a non-empty password that equals the repeat. For example, existing user with password ""
        /// → enabled; new user with "a"/"a" → enabled; "a"/"" → disabled.
        /// </summary>
        private void SetButtons()
        {
            bSave.Enabled = (iNumber.Text != "") && (iEmail.Text != "") && ((!NewUser && (iPwd.Text == "")) || ((iPwd.Text != "") && (iPwd.Text == iPwdB.Text)));

            bDelete.Enabled = GroupList.SelectedItems.Count > 0;

            // The repeat box is editable only while a password is required or being typed. It
            // turns red while the two entries differ.
            iPwdB.Enabled = NewUser || (iPwd.Text != "");
            iPwdB.BackColor = ((iPwd.Text != "") && (iPwdB.Text != iPwd.Text)) ? System.Drawing.Color.Red : System.Drawing.Color.Empty;
        }

        /// <summary>
        /// Rendering callback for the manager. The image indices follow GroupImages: 1 (add) for
        /// New, 2 (delete) for ToDelete, and 0 for every other state. The tooltip shows "intname",
        /// or "name" when "intname" is empty.
        /// </summary>
        private void SetItem(System.Windows.Forms.ListViewItem item, WebserviceCaller.Ini obj, WebserviceCaller.ObjectStatePreviewList.State state, WebserviceCaller.ObjectStatePreviewListViewManager manager)
        {
            switch (state)
            {
                case WebserviceCaller.ObjectStatePreviewList.State.New: item.ImageIndex = 1; break;
                case WebserviceCaller.ObjectStatePreviewList.State.ToDelete: item.ImageIndex = 2; break;
                default: item.ImageIndex = 0; break;
            }
            item.Text = obj["name"];
            item.ToolTipText = (obj["intname"] == "") ? obj["name"] : obj["intname"];
        }

        private void RebuildGroupsList()
        {
            ObjectManager.RebuildList();
            SetButtons();
        }

        /// <summary>
        /// Each of the four text boxes re-evaluates the button states on every keystroke.
        /// </summary>
        private void iNumber_TextChanged(object sender, System.EventArgs e)
        {
            SetButtons();
        }

        private void iEmail_TextChanged(object sender, System.EventArgs e)
        {
            SetButtons();
        }

        private void iPwd_TextChanged(object sender, System.EventArgs e)
        {
            SetButtons();
        }

        private void iPwdB_TextChanged(object sender, System.EventArgs e)
        {
            SetButtons();
        }

        private void bAdd_Click(object sender, System.EventArgs e)
        {
            // A cancelled picker leaves the list untouched. A picked group is marked New, so Save
            // will send AddUserToGroup for it.
            using (SelectGroupDialog form = new SelectGroupDialog())
            {
                form.ShowDialog();
                if (form.Cancelled) return;

                ObjectManager.AddObject(form.SelectedGroup, WebserviceCaller.ObjectStatePreviewList.State.New);
            }
        }

        private void bDelete_Click(object sender, System.EventArgs e)
        {
            List<WebserviceCaller.Ini> objs = new List<WebserviceCaller.Ini>();
            // Reads the group Ini from each selected item's Tag and hands all of them to the
            // manager at once.
            foreach (System.Windows.Forms.ListViewItem i in GroupList.SelectedItems) objs.Add(i.Tag as WebserviceCaller.Ini);
            ObjectManager.RemoveObjects(objs.ToArray());
        }

        /// <summary>
        /// Runs in order: uniqueness checks, create or update, optional password, then group
        /// removals and additions. One request Ini is reused for every call, so each step sets its
        /// keys to null before the next call goes out. The first failure shows a message and
        /// returns, leaving the dialog open with Cancelled still true. Calls that already succeeded
        /// stay in effect.
        /// </summary>
        private void bSave_Click(object sender, System.EventArgs e)
        {
            WebserviceCaller.Ini request = new WebserviceCaller.Ini();
            request["sid"] = WebserviceCaller.WebserviceRequest.SessionId;

            // The number is checked only for new users, since the update branch never sends a
            // number.
            if (NewUser)
            {
                request["number"] = iNumber.Text;
                if (WebserviceCaller.WebserviceRequest.SendRequestBool(WebserviceCaller.WebserviceRequest.GetServiceUri("customer"), "CustomerNumberExists", request))
                {
                    System.Windows.Forms.MessageBox.Show("An user with the given customer number exists already.", "User exists", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                request["number"] = null;
            }

            // An existing user who keeps their own email skips this check, which would otherwise
            // match themselves.
            if (NewUser || (iEmail.Text != OriginalUser["email"]))
            {
                request["email"] = iEmail.Text;
                if (WebserviceCaller.WebserviceRequest.SendRequestBool(WebserviceCaller.WebserviceRequest.GetServiceUri("customer"), "EmailExists", request))
                {
                    System.Windows.Forms.MessageBox.Show("An user with the given email address exists already.", "User exists", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                request["email"] = null;
            }

            if (NewUser)
            {
                WebserviceCaller.Ini data = new WebserviceCaller.Ini();
                data["email"] = iEmail.Text;
                data["number"] = iNumber.Text;
                data["language"] = RX_ITEMID.Replace(iLang.SelectedItem as string, "$1");
                data["layout"] = RX_ITEMID.Replace(iLayout.SelectedItem as string, "$1");
                request["data"] = data.AsString;
                request["createAccount"] = "1";
                request["pwd"] = iPwd.Text;

                // An id below 1 counts as failure. Nothing later in this method runs in that case.
                int id = WebserviceCaller.WebserviceRequest.SendRequestInt(WebserviceCaller.WebserviceRequest.GetServiceUri("customer"), "Create", request);
                if (id < 1)
                {
                    System.Windows.Forms.MessageBox.Show("The user couldn't be created (unknown error).", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                request["data"] = null;
                request["createAccount"] = null;
                request["pwd"] = null;

                // Load account id
                request.SetInt("id", id);
                // The created customer record supplies the "account" id. LoadUser, called with
                // that aid and an empty uid, then returns the new ACL user.
                WebserviceCaller.Ini client = WebserviceCaller.WebserviceRequest.SendRequestIni(WebserviceCaller.WebserviceRequest.GetServiceUri("customer"), "Load", request);

                request["id"] = null;
                request["uid"] = "";
                request["aid"] = client["account"];
                User.AsString = WebserviceCaller.WebserviceRequest.SendRequestIni(WebserviceCaller.WebserviceRequest.GetServiceUri("acl"), "LoadUser", request).AsString;

                // Both User and OriginalUser end up holding the server's user. Its "id" becomes
                // the uid for the group calls below.
                OriginalUser.AsString = User.AsString;
                foreach (string key in OriginalUser.Keys) User[key] = OriginalUser[key];
                request["aid"] = null;
                request["uid"] = OriginalUser["id"];
            }
            else
            {
                // The customer record is found through User["customer"], while the password goes
                // to the account service under User["aid"].
                request["id"] = User["customer"];

                WebserviceCaller.Ini data = new WebserviceCaller.Ini();
                data["email"] = iEmail.Text;
                data["language"] = RX_ITEMID.Replace(iLang.SelectedItem as string, "$1");
                data["layout"] = RX_ITEMID.Replace(iLayout.SelectedItem as string, "$1");
                request["data"] = data.AsString;
                if (!WebserviceCaller.WebserviceRequest.SendRequestBool(WebserviceCaller.WebserviceRequest.GetServiceUri("customer"), "Update", request))
                {
                    System.Windows.Forms.MessageBox.Show("The user couldn't be updated (unknown error).", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                request["data"] = null;

                // An empty password means keep the current one, which is why no SetPwd call is
                // made.
                if (iPwd.Text != "")
                {
                    request["id"] = User["aid"];
                    request["pwd"] = iPwd.Text;
                    if (!WebserviceCaller.WebserviceRequest.SendRequestBool(WebserviceCaller.WebserviceRequest.GetServiceUri("account"), "SetPwd", request))
                    {
                        System.Windows.Forms.MessageBox.Show("The password couldn't be changed (unknown error).", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }

                    request["id"] = null;
                    request["pwd"] = null;
                }

                request["uid"] = User["id"];
            }

            // Set to null once the customer record is saved, so this happens even if a group call
            // below fails.
            CachedLists.User = null;

            // Removals run before additions. Every call sends the same sid and uid, with only
            // "gid" changing per group.
            foreach (WebserviceCaller.Ini group in Objects.GetObjects(WebserviceCaller.ObjectStatePreviewList.State.ToDelete))
            {
                request["gid"] = group["id"];
                if (!WebserviceCaller.WebserviceRequest.SendRequestBool(WebserviceCaller.WebserviceRequest.GetServiceUri("acl"), "RemoveUserFromGroup", request))
                {
                    System.Windows.Forms.MessageBox.Show("The user couldn't be removed from the group \"" + group["name"] + "\" " + (group["intname"] == "" ? "" : "(" + group["intname"] + ")") + " (unknown error).", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }

            foreach (WebserviceCaller.Ini group in Objects.GetObjects(WebserviceCaller.ObjectStatePreviewList.State.New))
            {
                request["gid"] = group["id"];
                if (!WebserviceCaller.WebserviceRequest.SendRequestBool(WebserviceCaller.WebserviceRequest.GetServiceUri("acl"), "AddUserToGroup", request))
                {
                    System.Windows.Forms.MessageBox.Show("The user couldn't be added to the group \"" + group["name"] + "\" " + (group["intname"] == "" ? "" : "(" + group["intname"] + ")") + " (unknown error).", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Reached only when every service call above returned success.
            Cancelled = false;
            this.Close();
        }

        /// <summary>
        /// Cancelled keeps its initial true value.
        /// </summary>
        private void bCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Delete is enabled only while at least one group is selected.
        /// </summary>
        private void GroupList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetButtons();
        }

        #region Designer Code
        /// <summary>
        /// Disposes the designer container, which owns GroupImages.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox iNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox iEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox iLang;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox iLayout;
        private System.Windows.Forms.Label lPwd;
        private System.Windows.Forms.TextBox iPwd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox iPwdB;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.GroupBox gGroups;
        private System.Windows.Forms.ListView GroupList;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ToolStrip GroupButtons;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bDelete;
        #endregion

        /// <summary>
        /// Its image order (users, add, delete) must match the indices 0, 1 and 2 used in SetItem.
        /// </summary>
        private System.Windows.Forms.ImageList GroupImages;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.iNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.iEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.iLang = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.iLayout = new System.Windows.Forms.ComboBox();
            this.lPwd = new System.Windows.Forms.Label();
            this.iPwd = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.iPwdB = new System.Windows.Forms.TextBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.gGroups = new System.Windows.Forms.GroupBox();
            this.GroupList = new System.Windows.Forms.ListView();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.GroupImages = new System.Windows.Forms.ImageList(this.components);
            this.GroupButtons = new System.Windows.Forms.ToolStrip();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.gGroups.SuspendLayout();
            this.GroupButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer number:";
            // 
            // iNumber
            // 
            this.iNumber.Location = new System.Drawing.Point(120, 12);
            this.iNumber.Name = "iNumber";
            this.iNumber.Size = new System.Drawing.Size(252, 20);
            this.iNumber.TabIndex = 1;
            this.iNumber.TextChanged += new System.EventHandler(this.iNumber_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Email address:";
            // 
            // iEmail
            // 
            this.iEmail.Location = new System.Drawing.Point(120, 38);
            this.iEmail.Name = "iEmail";
            this.iEmail.Size = new System.Drawing.Size(252, 20);
            this.iEmail.TabIndex = 3;
            this.iEmail.TextChanged += new System.EventHandler(this.iEmail_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Locale:";
            // 
            // iLang
            // 
            this.iLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iLang.FormattingEnabled = true;
            this.iLang.Location = new System.Drawing.Point(120, 64);
            this.iLang.Name = "iLang";
            this.iLang.Size = new System.Drawing.Size(252, 21);
            this.iLang.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Layout:";
            // 
            // iLayout
            // 
            this.iLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iLayout.FormattingEnabled = true;
            this.iLayout.Location = new System.Drawing.Point(120, 91);
            this.iLayout.Name = "iLayout";
            this.iLayout.Size = new System.Drawing.Size(252, 21);
            this.iLayout.TabIndex = 7;
            // 
            // lPwd
            // 
            this.lPwd.AutoSize = true;
            this.lPwd.Location = new System.Drawing.Point(12, 121);
            this.lPwd.Name = "lPwd";
            this.lPwd.Size = new System.Drawing.Size(56, 13);
            this.lPwd.TabIndex = 8;
            this.lPwd.Text = "Password:";
            // 
            // iPwd
            // 
            this.iPwd.Location = new System.Drawing.Point(120, 118);
            this.iPwd.Name = "iPwd";
            this.iPwd.Size = new System.Drawing.Size(100, 20);
            this.iPwd.TabIndex = 9;
            this.iPwd.UseSystemPasswordChar = true;
            this.iPwd.TextChanged += new System.EventHandler(this.iPwd_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Repeat password:";
            // 
            // iPwdB
            // 
            this.iPwdB.Location = new System.Drawing.Point(120, 144);
            this.iPwdB.Name = "iPwdB";
            this.iPwdB.Size = new System.Drawing.Size(100, 20);
            this.iPwdB.TabIndex = 11;
            this.iPwdB.UseSystemPasswordChar = true;
            this.iPwdB.TextChanged += new System.EventHandler(this.iPwdB_TextChanged);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(216, 392);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 13;
            this.bSave.Text = "&Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(297, 392);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 14;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // gGroups
            // 
            this.gGroups.Controls.Add(this.GroupList);
            this.gGroups.Controls.Add(this.GroupButtons);
            this.gGroups.Location = new System.Drawing.Point(12, 170);
            this.gGroups.Name = "gGroups";
            this.gGroups.Size = new System.Drawing.Size(360, 216);
            this.gGroups.TabIndex = 15;
            this.gGroups.TabStop = false;
            this.gGroups.Text = "Groups";
            // 
            // GroupList
            // 
            this.GroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName});
            this.GroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupList.HideSelection = false;
            this.GroupList.LargeImageList = this.GroupImages;
            this.GroupList.Location = new System.Drawing.Point(3, 41);
            this.GroupList.Name = "GroupList";
            this.GroupList.ShowItemToolTips = true;
            this.GroupList.Size = new System.Drawing.Size(354, 172);
            this.GroupList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.GroupList.TabIndex = 1;
            this.GroupList.UseCompatibleStateImageBehavior = false;
            this.GroupList.SelectedIndexChanged += new System.EventHandler(this.GroupList_SelectedIndexChanged);
            // 
            // cName
            // 
            this.cName.Text = "Name";
            this.cName.Width = 120;
            // 
            // GroupImages
            // 
            this.GroupImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GroupImages.ImageStream")));
            this.GroupImages.TransparentColor = System.Drawing.Color.Transparent;
            this.GroupImages.Images.SetKeyName(0, "users1.png");
            this.GroupImages.Images.SetKeyName(1, "add.png");
            this.GroupImages.Images.SetKeyName(2, "delete.png");
            // 
            // GroupButtons
            // 
            this.GroupButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bDelete});
            this.GroupButtons.Location = new System.Drawing.Point(3, 16);
            this.GroupButtons.Name = "GroupButtons";
            this.GroupButtons.Size = new System.Drawing.Size(354, 25);
            this.GroupButtons.TabIndex = 0;
            // 
            // bAdd
            // 
            this.bAdd.Image = global::cydavia.OpenPortal.Properties.Resources.add;
            this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(49, 22);
            this.bAdd.Text = "Add";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.Image = global::cydavia.OpenPortal.Properties.Resources.delete;
            this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(60, 22);
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // UserDialog
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(384, 424);
            this.Controls.Add(this.gGroups);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.iPwdB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.iPwd);
            this.Controls.Add(this.lPwd);
            this.Controls.Add(this.iLayout);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.iLang);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.iEmail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.iNumber);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User";
            this.gGroups.ResumeLayout(false);
            this.gGroups.PerformLayout();
            this.GroupButtons.ResumeLayout(false);
            this.GroupButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
