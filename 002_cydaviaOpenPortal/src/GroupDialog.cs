/*
 * Edits one group's name and its member users and groups through the "acl" web service. The
 * constructor loads the existing members into an ObjectStatePreviewList marked Original. The add
 * and delete buttons change entries through an ObjectStatePreviewListViewManager, which draws each
 * row through SetItem. Nothing reaches the service until Save: it creates or renames the group,
 * then sends each removal and then each addition, and the first failure shows a message and stops
 * with the dialog still open. Cancelled stays true unless every step succeeded, so callers read it
 * after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  public class GroupDialog : Form
  {
    private Label label1;
    private TextBox iName;
    private GroupBox gUserGroups;
    private ListViewExt UserGroupList;
    private ToolStrip Buttons;
    private ToolStripButton bAddUser;
    private ToolStripButton bAddGroup;
    private Button bSave;
    private Button bCancel;
    private ColumnHeader cName;
    private ImageList ListImages;
    private ToolStripButton bDelete;
    private System.ComponentModel.IContainer components = null;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripLabel toolStripLabel1;
    private ToolStripTextBox iFilter;
    /// <summary>
    /// Debounces the filter box: every keystroke restarts it, and the list is rebuilt only on its
    /// first tick, 250 ms after the last key.
    /// </summary>
    private Timer FilterTimer;
    private Label label2;
    private Label lIntName;

    /// <summary>
    /// Becomes false only at the end of a fully successful save; closing the dialog any other way
    /// leaves it true.
    /// </summary>
    public bool Cancelled { get; private set; }
    public Ini Group { get; private set; }
    /// <summary>
    /// Taken in the constructor before any edits; bSave compares the typed name with its name to
    /// decide whether a rename or a cache reset is needed.
    /// </summary>
    public Ini OriginalGroup { get; private set; }
    /// <summary>
    /// True while the group has no id on the server; bSave sets it to false once CreateGroup has
    /// succeeded.
    /// </summary>
    public bool NewGroup { get; private set; }
    public ObjectStatePreviewList Objects { get; private set; }
    private ObjectStatePreviewListViewManager ObjectManager { get; set; }

    public GroupDialog(Ini group = null)
    {
      this.Group = group ?? new Ini();
      // An empty id marks a group that doesn't exist on the server yet, so no members are loaded
      // and Save creates it.
      this.NewGroup = this.Group["id"] == "";
      this.Cancelled = true;
      this.OriginalGroup = new Ini(this.Group.AsDictionary);
      this.Objects = new ObjectStatePreviewList((Ini[]) null, "id", ObjectStatePreviewList.State.Original);
      // Entries are keyed by intId, which AddObject fills in, so that a user and a group with the
      // same numeric id stay apart.
      this.Objects.IdKey = "intId";
      this.InitializeComponent();
      // Runs after InitializeComponent, because the list's two groups must exist before they can
      // be made collapsible.
      this.UserGroupList.SetGroupCollapse();
      this.Objects.AddObject = new ObjectStatePreviewList.AddObjectDelegate(this.AddObject);
      this.ObjectManager = new ObjectStatePreviewListViewManager((ListView) this.UserGroupList, this.Objects, new ObjectStatePreviewListViewManager.SetItemDelegate(this.SetItem));
      if (!this.NewGroup)
      {
        this.iName.Text = this.Group["name"];
        this.lIntName.Text = this.Group["intname"];
        Ini iniData = new Ini();
        iniData["sid"] = WebserviceRequest.SessionId;
        iniData["gid"] = this.Group["id"];
        // Both requests send the same sid and gid. Each value in the reply is itself an Ini whose
        // id is looked up through CachedLists, and int.Parse throws if an id isn't numeric.
        Ini ini = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "GroupGroups", iniData);
        foreach (string key in ini.Keys)
          this.Objects.Add(CachedLists.GetGroup(int.Parse(new Ini(ini[key])["id"])), ObjectStatePreviewList.State.Original);
        Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "Users", iniData);
        foreach (string key in data.Keys)
          this.Objects.Add(CachedLists.GetUserById(int.Parse(new Ini(data[key])["id"])), ObjectStatePreviewList.State.Original);
      }
      // Draws the loaded members and sets the button states for the first time.
      this.RebuildUserGroupList();
    }

    /// <summary>
    /// Save needs a non-empty name and Delete needs a selected row; this runs whenever the name,
    /// the selection or the list changes.
    /// </summary>
    private void SetButtons()
    {
      this.bSave.Enabled = this.iName.Text != "";
      this.bDelete.Enabled = ((ListView) this.UserGroupList).SelectedItems.Count > 0;
    }

    /// <summary>
    /// Example: group 5 gets intId "-5" and user 5 gets "5-", so the two never collide under the
    /// intId key.
    /// </summary>
    private void AddObject(Ini obj, ObjectStatePreviewList list)
    {
      obj["intId"] = this.IsGroup(obj) ? "-" + obj["id"] : obj["id"] + "-";
    }

    /// <summary>
    /// The list manager calls this for each row. The image indexes follow the key order set on
    /// ListImages in InitializeComponent: 0 to 2 are a user that is plain, added or removed, and 3
    /// to 5 are the same for a group. Each row goes into the lGroups or the lUsers list group.
    /// </summary>
    private void SetItem(
      ListViewItem item,
      Ini obj,
      ObjectStatePreviewList.State state,
      ObjectStatePreviewListViewManager manager)
    {
      if (this.IsGroup(obj))
      {
        item.Text = obj["name"];
        // Example: id 7 with internal name "admins" gives "#7 (admins)", and without an internal
        // name just "#7".
        item.ToolTipText = "#" + obj["id"] + (obj["intname"] == "" ? "" : " (" + obj["intname"] + ")");
        switch (state)
        {
          case ObjectStatePreviewList.State.New:
            item.ImageIndex = 4;
            break;
          case ObjectStatePreviewList.State.ToDelete:
            item.ImageIndex = 5;
            break;
          default:
            item.ImageIndex = 3;
            break;
        }
        item.Group = ((ListView) this.UserGroupList).Groups["lGroups"];
      }
      else
      {
        item.Text = obj["email"];
        item.ToolTipText = "#" + obj["id"] + " (" + obj["number"] + ")";
        switch (state)
        {
          case ObjectStatePreviewList.State.New:
            item.ImageIndex = 1;
            break;
          case ObjectStatePreviewList.State.ToDelete:
            item.ImageIndex = 2;
            break;
          default:
            item.ImageIndex = 0;
            break;
        }
        item.Group = ((ListView) this.UserGroupList).Groups["lUsers"];
      }
    }

    /// <summary>
    /// User objects carry a number field and groups don't, so its absence marks a group.
    /// </summary>
    private bool IsGroup(Ini obj)
    {
      return !obj.ContainsKey("number");
    }

    private void RebuildUserGroupList()
    {
      // The filter is set before the rebuild, so the redrawn rows already match the filter text.
      this.ObjectManager.Filter = this.iFilter.Text;
      this.ObjectManager.RebuildList();
      this.SetButtons();
    }

    private void iName_TextChanged(object sender, EventArgs e)
    {
      this.SetButtons();
    }

    private void bAddUser_Click(object sender, EventArgs e)
    {
      using (SelectUserDialog selectUserDialog = new SelectUserDialog())
      {
        selectUserDialog.ShowDialog();
        if (selectUserDialog.Cancelled)
          return;
        // The chosen user is only marked New here; it is sent to the service when Save is clicked.
        this.ObjectManager.AddObject(selectUserDialog.SelectedUser, ObjectStatePreviewList.State.New);
      }
    }

    private void bAddGroup_Click(object sender, EventArgs e)
    {
      using (SelectGroupDialog selectGroupDialog = new SelectGroupDialog())
      {
        selectGroupDialog.ShowDialog();
        if (selectGroupDialog.Cancelled)
          return;
        this.ObjectManager.AddObject(selectGroupDialog.SelectedGroup, ObjectStatePreviewList.State.New);
      }
    }

    private void bDelete_Click(object sender, EventArgs e)
    {
      // The selected rows go to the manager for removal; the service isn't called until Save.
      this.ObjectManager.RemoveObjects(this.ObjectManager.GetSelected());
    }

    private void UserGroupList_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.SetButtons();
    }

    /// <summary>
    /// The order matters: the group must exist and have an id before members can be removed or
    /// added under that id. ini1 is reused for every request, so each branch nulls the key that the
    /// other branch sets.
    /// </summary>
    private void bSave_Click(object sender, EventArgs e)
    {
      Ini ini1 = new Ini();
      ini1["sid"] = WebserviceRequest.SessionId;
      if (this.NewGroup)
      {
        ini1["name"] = this.iName.Text;
        // CreateGroup's integer result is used as the new group's id; any value below 1 counts as
        // a failure.
        int nRecords = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("acl"), "CreateGroup", ini1);
        if (nRecords < 1)
        {
          MessageBox.Show("The group couldn't be created (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        // name is nulled before LoadGroup, which is looked up by gid. Its reply is written over
        // Group, so Group["id"] then holds the new id that the member requests below use.
        ini1["name"] = (string) null;
        ini1["gid"] = nRecords.ToString();
        this.Group.AsString = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "LoadGroup", ini1).AsString;
        // The group exists now: saving again after a failure below updates it.
        this.NewGroup = false;
      }
      else if (this.iName.Text != this.OriginalGroup["name"])
      {
        ini1["gid"] = this.Group["id"];
        ini1["name"] = this.iName.Text;
        // Runs only when the name differs from the original. name is nulled afterwards, before the
        // member requests that reuse ini1.
        int num = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"), "UpdateGroup", ini1) ? 1 : 0;
        ini1["name"] = (string) null;
        if (num == 0)
        {
          MessageBox.Show("The group couldn't be updated (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
      }
      // Removals are sent before additions. For a member group, the edited group goes in tid and
      // the member in gid; for a user, the edited group goes in gid and the user in uid.
      foreach (Ini removedObject in this.Objects.GetObjects(ObjectStatePreviewList.State.ToDelete))
      {
        if (this.IsGroup(removedObject))
        {
          ini1["uid"] = (string) null;
          ini1["tid"] = this.Group["id"];
          ini1["gid"] = removedObject["id"];
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"), "RemoveGroupFromGroup", ini1))
          {
            MessageBox.Show("The group \"" + removedObject["name"] + "\"" + (removedObject["intname"] == "" ? "" : " (" + removedObject["intname"] + ")") + " couldn't be removed (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }
        else
        {
          ini1["tid"] = (string) null;
          ini1["gid"] = this.Group["id"];
          ini1["uid"] = removedObject["id"];
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"), "RemoveUserFromGroup", ini1))
          {
            MessageBox.Show("The user \"" + removedObject["email"] + "\" couldn't be removed (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }
      }
      // Additions use the same key layout as the removals above.
      foreach (Ini newObject in this.Objects.GetObjects(ObjectStatePreviewList.State.New))
      {
        if (this.IsGroup(newObject))
        {
          ini1["uid"] = (string) null;
          ini1["tid"] = this.Group["id"];
          ini1["gid"] = newObject["id"];
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"), "AddGroupToGroup", ini1))
          {
            MessageBox.Show("The group \"" + newObject["name"] + "\"" + (newObject["intname"] == "" ? "" : " (" + newObject["intname"] + ")") + " couldn't be added (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }
        else
        {
          ini1["tid"] = (string) null;
          ini1["gid"] = this.Group["id"];
          ini1["uid"] = newObject["id"];
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"), "AddUserToGroup", ini1))
          {
            MessageBox.Show("The user \"" + newObject["email"] + "\" couldn't be added (unknown error).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }
      }
      // Resets the cached group list when a group was created or renamed, since its entries
      // changed.
      if (this.NewGroup || this.iName.Text != this.OriginalGroup["name"])
        CachedLists.Groups = null;
      this.Cancelled = false;
      this.Close();
    }

    private void bCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void iFilter_TextChanged(object sender, EventArgs e)
    {
      // Stop followed by Start restarts the interval, so typing "abc" quickly gives one rebuild
      // 250 ms after the c.
      this.FilterTimer.Stop();
      this.FilterTimer.Start();
    }

    private void FilterTimer_Tick(object sender, EventArgs e)
    {
      // The timer is stopped first, so each burst of typing rebuilds the list only once.
      this.FilterTimer.Stop();
      this.RebuildUserGroupList();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The list groups are named lGroups and lUsers for SetItem, and the key order
    /// of ListImages matches the image indexes SetItem uses. AcceptButton and CancelButton tie
    /// Enter to Save and Escape to Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      ListViewGroup listViewGroup1 = new ListViewGroup("Group members", HorizontalAlignment.Left);
      ListViewGroup listViewGroup2 = new ListViewGroup("User members", HorizontalAlignment.Left);
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (GroupDialog));
      this.label1 = new Label();
      this.iName = new TextBox();
      this.gUserGroups = new GroupBox();
      this.UserGroupList = new ListViewExt();
      this.cName = new ColumnHeader();
      this.ListImages = new ImageList(this.components);
      this.Buttons = new ToolStrip();
      this.bAddUser = new ToolStripButton();
      this.bAddGroup = new ToolStripButton();
      this.bDelete = new ToolStripButton();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.toolStripLabel1 = new ToolStripLabel();
      this.iFilter = new ToolStripTextBox();
      this.bSave = new Button();
      this.bCancel = new Button();
      this.FilterTimer = new Timer(this.components);
      this.label2 = new Label();
      this.lIntName = new Label();
      this.gUserGroups.SuspendLayout();
      this.Buttons.SuspendLayout();
      this.SuspendLayout();
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(38, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Name:";
      this.iName.Location = new System.Drawing.Point(120, 12);
      this.iName.Name = "iName";
      this.iName.Size = new System.Drawing.Size(252, 20);
      this.iName.TabIndex = 1;
      this.iName.TextChanged += new EventHandler(this.iName_TextChanged);
      this.gUserGroups.Controls.Add((Control) this.UserGroupList);
      this.gUserGroups.Controls.Add((Control) this.Buttons);
      this.gUserGroups.Location = new System.Drawing.Point(12, 51);
      this.gUserGroups.Name = "gUserGroups";
      this.gUserGroups.Size = new System.Drawing.Size(360, 405);
      this.gUserGroups.TabIndex = 2;
      this.gUserGroups.TabStop = false;
      this.gUserGroups.Text = "User && Groups";
      this.UserGroupList.Columns.AddRange(new ColumnHeader[1]
      {
        this.cName
      });
      this.UserGroupList.Dock = DockStyle.Fill;
      listViewGroup1.Header = "Group members";
      listViewGroup1.Name = "lGroups";
      listViewGroup2.Header = "User members";
      listViewGroup2.Name = "lUsers";
      this.UserGroupList.Groups.AddRange(new ListViewGroup[2]
      {
        listViewGroup1,
        listViewGroup2
      });
      this.UserGroupList.LargeImageList = this.ListImages;
      this.UserGroupList.Location = new System.Drawing.Point(3, 41);
      this.UserGroupList.Name = "UserGroupList";
      this.UserGroupList.ShowItemToolTips = true;
      this.UserGroupList.Size = new System.Drawing.Size(354, 361);
      this.UserGroupList.Sorting = SortOrder.Ascending;
      this.UserGroupList.TabIndex = 1;
      this.UserGroupList.UseCompatibleStateImageBehavior = false;
      this.UserGroupList.SelectedIndexChanged += new EventHandler(this.UserGroupList_SelectedIndexChanged);
      this.cName.Text = "Name";
      this.cName.Width = 120;
      this.ListImages.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("ListImages.ImageStream");
      this.ListImages.TransparentColor = System.Drawing.Color.Transparent;
      this.ListImages.Images.SetKeyName(0, "user1.png");
      this.ListImages.Images.SetKeyName(1, "user1_add.png");
      this.ListImages.Images.SetKeyName(2, "user1_delete.png");
      this.ListImages.Images.SetKeyName(3, "users1.png");
      this.ListImages.Images.SetKeyName(4, "add.png");
      this.ListImages.Images.SetKeyName(5, "delete.png");
      this.Buttons.Items.AddRange(new ToolStripItem[6]
      {
        (ToolStripItem) this.bAddUser,
        (ToolStripItem) this.bAddGroup,
        (ToolStripItem) this.bDelete,
        (ToolStripItem) this.toolStripSeparator1,
        (ToolStripItem) this.toolStripLabel1,
        (ToolStripItem) this.iFilter
      });
      this.Buttons.Location = new System.Drawing.Point(3, 16);
      this.Buttons.Name = "Buttons";
      this.Buttons.Size = new System.Drawing.Size(354, 25);
      this.Buttons.TabIndex = 0;
      this.bAddUser.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bAddUser.Image = (System.Drawing.Image) Properties.Resources.user1_add;
      this.bAddUser.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bAddUser.Name = "bAddUser";
      this.bAddUser.Size = new System.Drawing.Size(23, 22);
      this.bAddUser.Text = "Add user";
      this.bAddUser.Click += new EventHandler(this.bAddUser_Click);
      this.bAddGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bAddGroup.Image = (System.Drawing.Image) Properties.Resources.users_into;
      this.bAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bAddGroup.Name = "bAddGroup";
      this.bAddGroup.Size = new System.Drawing.Size(23, 22);
      this.bAddGroup.Text = "Add group";
      this.bAddGroup.Click += new EventHandler(this.bAddGroup_Click);
      this.bDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bDelete.Image = (System.Drawing.Image) Properties.Resources.delete;
      this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bDelete.Name = "bDelete";
      this.bDelete.Size = new System.Drawing.Size(23, 22);
      this.bDelete.Text = "Delete";
      this.bDelete.Click += new EventHandler(this.bDelete_Click);
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
      this.toolStripLabel1.Text = "Filter:";
      this.iFilter.Name = "iFilter";
      this.iFilter.Size = new System.Drawing.Size(100, 25);
      this.iFilter.TextChanged += new EventHandler(this.iFilter_TextChanged);
      this.bSave.Location = new System.Drawing.Point(216, 462);
      this.bSave.Name = "bSave";
      this.bSave.Size = new System.Drawing.Size(75, 23);
      this.bSave.TabIndex = 3;
      this.bSave.Text = "&Save";
      this.bSave.UseVisualStyleBackColor = true;
      this.bSave.Click += new EventHandler(this.bSave_Click);
      this.bCancel.DialogResult = DialogResult.Cancel;
      this.bCancel.Location = new System.Drawing.Point(297, 462);
      this.bCancel.Name = "bCancel";
      this.bCancel.Size = new System.Drawing.Size(75, 23);
      this.bCancel.TabIndex = 4;
      this.bCancel.Text = "&Cancel";
      this.bCancel.UseVisualStyleBackColor = true;
      this.bCancel.Click += new EventHandler(this.bCancel_Click);
      this.FilterTimer.Interval = 250;
      this.FilterTimer.Tick += new EventHandler(this.FilterTimer_Tick);
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 35);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(74, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Internal name:";
      this.lIntName.AutoSize = true;
      this.lIntName.Location = new System.Drawing.Point(117, 35);
      this.lIntName.Name = "lIntName";
      this.lIntName.Size = new System.Drawing.Size(0, 13);
      this.lIntName.TabIndex = 6;
      this.AcceptButton = (IButtonControl) this.bSave;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = (IButtonControl) this.bCancel;
      this.ClientSize = new System.Drawing.Size(384, 497);
      this.Controls.Add((Control) this.lIntName);
      this.Controls.Add((Control) this.label2);
      this.Controls.Add((Control) this.bCancel);
      this.Controls.Add((Control) this.bSave);
      this.Controls.Add((Control) this.gUserGroups);
      this.Controls.Add((Control) this.iName);
      this.Controls.Add((Control) this.label1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (GroupDialog);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Group";
      this.gUserGroups.ResumeLayout(false);
      this.gUserGroups.PerformLayout();
      this.Buttons.ResumeLayout(false);
      this.Buttons.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
