namespace cydavia.OpenPortal
{
    partial class PermissionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components=new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1=new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2=new System.Windows.Forms.ListViewGroup("Groups", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(PermissionDialog));
            System.Windows.Forms.ListViewGroup listViewGroup3=new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4=new System.Windows.Forms.ListViewGroup("Groups", System.Windows.Forms.HorizontalAlignment.Left);
            this.label1=new System.Windows.Forms.Label();
            this.lName=new System.Windows.Forms.Label();
            this.bSave=new System.Windows.Forms.Button();
            this.bClose=new System.Windows.Forms.Button();
            this.Buttons=new System.Windows.Forms.ToolStrip();
            this.bAddUser=new System.Windows.Forms.ToolStripButton();
            this.bAddGroup=new System.Windows.Forms.ToolStripButton();
            this.bDelete=new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1=new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1=new System.Windows.Forms.ToolStripLabel();
            this.iFilter=new System.Windows.Forms.ToolStripTextBox();
            this.Split=new System.Windows.Forms.SplitContainer();
            this.UserGroupsList=new cydavia.OpenPortal.ListViewExt();
            this.cName=new System.Windows.Forms.ColumnHeader();
            this.ListImages=new System.Windows.Forms.ImageList(this.components);
            this.PermissionList=new System.Windows.Forms.CheckedListBox();
            this.tabControl1=new System.Windows.Forms.TabControl();
            this.tUserGroups=new System.Windows.Forms.TabPage();
            this.tPermissions=new System.Windows.Forms.TabPage();
            this.PermSplit=new System.Windows.Forms.SplitContainer();
            this.PermList=new System.Windows.Forms.ListBox();
            this.PermUserGroupsList=new cydavia.OpenPortal.ListViewExt();
            this.cPermName=new System.Windows.Forms.ColumnHeader();
            this.PermButtons=new System.Windows.Forms.ToolStrip();
            this.bAddPermUser=new System.Windows.Forms.ToolStripButton();
            this.bAddPermGroup=new System.Windows.Forms.ToolStripButton();
            this.bPermDelete=new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2=new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2=new System.Windows.Forms.ToolStripLabel();
            this.iPermFilter=new System.Windows.Forms.ToolStripTextBox();
            this.UserGroupFilterTimer=new System.Windows.Forms.Timer(this.components);
            this.timer2=new System.Windows.Forms.Timer(this.components);
            this.PermissionFilterTimer=new System.Windows.Forms.Timer(this.components);
            this.label2=new System.Windows.Forms.Label();
            this.iAccess=new System.Windows.Forms.TextBox();
            this.bDocs=new System.Windows.Forms.LinkLabel();
            this.Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Split)).BeginInit();
            this.Split.Panel1.SuspendLayout();
            this.Split.Panel2.SuspendLayout();
            this.Split.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tUserGroups.SuspendLayout();
            this.tPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PermSplit)).BeginInit();
            this.PermSplit.Panel1.SuspendLayout();
            this.PermSplit.Panel2.SuspendLayout();
            this.PermSplit.SuspendLayout();
            this.PermButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize=true;
            this.label1.Location=new System.Drawing.Point(12, 9);
            this.label1.Name="label1";
            this.label1.Size=new System.Drawing.Size(38, 13);
            this.label1.TabIndex=0;
            this.label1.Text="Name:";
            // 
            // lName
            // 
            this.lName.AutoSize=true;
            this.lName.Font=new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lName.Location=new System.Drawing.Point(56, 9);
            this.lName.Name="lName";
            this.lName.Size=new System.Drawing.Size(0, 13);
            this.lName.TabIndex=1;
            this.lName.DoubleClick+=new System.EventHandler(this.lName_DoubleClick);
            // 
            // bSave
            // 
            this.bSave.Location=new System.Drawing.Point(616, 407);
            this.bSave.Name="bSave";
            this.bSave.Size=new System.Drawing.Size(75, 23);
            this.bSave.TabIndex=3;
            this.bSave.Text="&Save";
            this.bSave.UseVisualStyleBackColor=true;
            this.bSave.Click+=new System.EventHandler(this.bSave_Click);
            // 
            // bClose
            // 
            this.bClose.DialogResult=System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location=new System.Drawing.Point(697, 407);
            this.bClose.Name="bClose";
            this.bClose.Size=new System.Drawing.Size(75, 23);
            this.bClose.TabIndex=4;
            this.bClose.Text="&Close";
            this.bClose.UseVisualStyleBackColor=true;
            this.bClose.Click+=new System.EventHandler(this.bCancel_Click);
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddUser,
            this.bAddGroup,
            this.bDelete,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.iFilter});
            this.Buttons.Location=new System.Drawing.Point(3, 3);
            this.Buttons.Name="Buttons";
            this.Buttons.Size=new System.Drawing.Size(746, 25);
            this.Buttons.TabIndex=0;
            // 
            // bAddUser
            // 
            this.bAddUser.Image=global::cydavia.OpenPortal.Properties.Resources.user1_add;
            this.bAddUser.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.bAddUser.Name="bAddUser";
            this.bAddUser.Size=new System.Drawing.Size(74, 22);
            this.bAddUser.Text="Add user";
            this.bAddUser.Click+=new System.EventHandler(this.bAddUser_Click);
            // 
            // bAddGroup
            // 
            this.bAddGroup.Image=global::cydavia.OpenPortal.Properties.Resources.users_into;
            this.bAddGroup.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.bAddGroup.Name="bAddGroup";
            this.bAddGroup.Size=new System.Drawing.Size(84, 22);
            this.bAddGroup.Text="Add group";
            this.bAddGroup.Click+=new System.EventHandler(this.bAddGroup_Click);
            // 
            // bDelete
            // 
            this.bDelete.Image=global::cydavia.OpenPortal.Properties.Resources.delete;
            this.bDelete.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.bDelete.Name="bDelete";
            this.bDelete.Size=new System.Drawing.Size(60, 22);
            this.bDelete.Text="Delete";
            this.bDelete.Click+=new System.EventHandler(this.bDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name="toolStripSeparator1";
            this.toolStripSeparator1.Size=new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name="toolStripLabel1";
            this.toolStripLabel1.Size=new System.Drawing.Size(36, 22);
            this.toolStripLabel1.Text="Filter:";
            // 
            // iFilter
            // 
            this.iFilter.Name="iFilter";
            this.iFilter.Size=new System.Drawing.Size(100, 25);
            this.iFilter.TextChanged+=new System.EventHandler(this.iFilter_TextChanged);
            // 
            // Split
            // 
            this.Split.Dock=System.Windows.Forms.DockStyle.Fill;
            this.Split.Location=new System.Drawing.Point(3, 28);
            this.Split.Name="Split";
            // 
            // Split.Panel1
            // 
            this.Split.Panel1.Controls.Add(this.UserGroupsList);
            // 
            // Split.Panel2
            // 
            this.Split.Panel2.Controls.Add(this.PermissionList);
            this.Split.Size=new System.Drawing.Size(746, 293);
            this.Split.SplitterDistance=471;
            this.Split.TabIndex=1;
            // 
            // UserGroupsList
            // 
            this.UserGroupsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName});
            this.UserGroupsList.Dock=System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header="User";
            listViewGroup1.Name="gUser";
            listViewGroup2.Header="Groups";
            listViewGroup2.Name="gGroups";
            this.UserGroupsList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.UserGroupsList.HideSelection=false;
            this.UserGroupsList.LargeImageList=this.ListImages;
            this.UserGroupsList.Location=new System.Drawing.Point(0, 0);
            this.UserGroupsList.MultiSelect=false;
            this.UserGroupsList.Name="UserGroupsList";
            this.UserGroupsList.ShowItemToolTips=true;
            this.UserGroupsList.Size=new System.Drawing.Size(471, 293);
            this.UserGroupsList.Sorting=System.Windows.Forms.SortOrder.Ascending;
            this.UserGroupsList.TabIndex=0;
            this.UserGroupsList.UseCompatibleStateImageBehavior=false;
            this.UserGroupsList.SelectedIndexChanged+=new System.EventHandler(this.UserGroupList_SelectedIndexChanged);
            this.UserGroupsList.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.UserGroupsList_KeyDown);
            // 
            // cName
            // 
            this.cName.Text="Name";
            // 
            // ListImages
            // 
            this.ListImages.ImageStream=((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListImages.ImageStream")));
            this.ListImages.TransparentColor=System.Drawing.Color.Transparent;
            this.ListImages.Images.SetKeyName(0, "user1.png");
            this.ListImages.Images.SetKeyName(1, "users1.png");
            // 
            // PermissionList
            // 
            this.PermissionList.CheckOnClick=true;
            this.PermissionList.Dock=System.Windows.Forms.DockStyle.Fill;
            this.PermissionList.FormattingEnabled=true;
            this.PermissionList.Location=new System.Drawing.Point(0, 0);
            this.PermissionList.Name="PermissionList";
            this.PermissionList.Size=new System.Drawing.Size(271, 293);
            this.PermissionList.Sorted=true;
            this.PermissionList.TabIndex=0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tUserGroups);
            this.tabControl1.Controls.Add(this.tPermissions);
            this.tabControl1.Location=new System.Drawing.Point(12, 51);
            this.tabControl1.Name="tabControl1";
            this.tabControl1.SelectedIndex=0;
            this.tabControl1.Size=new System.Drawing.Size(760, 350);
            this.tabControl1.TabIndex=5;
            // 
            // tUserGroups
            // 
            this.tUserGroups.Controls.Add(this.Split);
            this.tUserGroups.Controls.Add(this.Buttons);
            this.tUserGroups.Location=new System.Drawing.Point(4, 22);
            this.tUserGroups.Name="tUserGroups";
            this.tUserGroups.Padding=new System.Windows.Forms.Padding(3);
            this.tUserGroups.Size=new System.Drawing.Size(752, 324);
            this.tUserGroups.TabIndex=0;
            this.tUserGroups.Text="User & Groups";
            this.tUserGroups.UseVisualStyleBackColor=true;
            // 
            // tPermissions
            // 
            this.tPermissions.Controls.Add(this.PermSplit);
            this.tPermissions.Controls.Add(this.PermButtons);
            this.tPermissions.Location=new System.Drawing.Point(4, 22);
            this.tPermissions.Name="tPermissions";
            this.tPermissions.Padding=new System.Windows.Forms.Padding(3);
            this.tPermissions.Size=new System.Drawing.Size(752, 324);
            this.tPermissions.TabIndex=1;
            this.tPermissions.Text="Permissions";
            this.tPermissions.UseVisualStyleBackColor=true;
            // 
            // PermSplit
            // 
            this.PermSplit.Dock=System.Windows.Forms.DockStyle.Fill;
            this.PermSplit.Location=new System.Drawing.Point(3, 28);
            this.PermSplit.Name="PermSplit";
            // 
            // PermSplit.Panel1
            // 
            this.PermSplit.Panel1.Controls.Add(this.PermList);
            // 
            // PermSplit.Panel2
            // 
            this.PermSplit.Panel2.Controls.Add(this.PermUserGroupsList);
            this.PermSplit.Size=new System.Drawing.Size(746, 293);
            this.PermSplit.SplitterDistance=247;
            this.PermSplit.TabIndex=1;
            // 
            // PermList
            // 
            this.PermList.Dock=System.Windows.Forms.DockStyle.Fill;
            this.PermList.FormattingEnabled=true;
            this.PermList.Location=new System.Drawing.Point(0, 0);
            this.PermList.Name="PermList";
            this.PermList.Size=new System.Drawing.Size(247, 293);
            this.PermList.Sorted=true;
            this.PermList.TabIndex=0;
            this.PermList.SelectedIndexChanged+=new System.EventHandler(this.PermList_SelectedIndexChanged);
            // 
            // PermUserGroupsList
            // 
            this.PermUserGroupsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cPermName});
            this.PermUserGroupsList.Dock=System.Windows.Forms.DockStyle.Fill;
            listViewGroup3.Header="User";
            listViewGroup3.Name="gPermUser";
            listViewGroup4.Header="Groups";
            listViewGroup4.Name="gPermGroups";
            this.PermUserGroupsList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup3,
            listViewGroup4});
            this.PermUserGroupsList.HideSelection=false;
            this.PermUserGroupsList.LargeImageList=this.ListImages;
            this.PermUserGroupsList.Location=new System.Drawing.Point(0, 0);
            this.PermUserGroupsList.Name="PermUserGroupsList";
            this.PermUserGroupsList.ShowItemToolTips=true;
            this.PermUserGroupsList.Size=new System.Drawing.Size(495, 293);
            this.PermUserGroupsList.Sorting=System.Windows.Forms.SortOrder.Ascending;
            this.PermUserGroupsList.TabIndex=0;
            this.PermUserGroupsList.UseCompatibleStateImageBehavior=false;
            this.PermUserGroupsList.SelectedIndexChanged+=new System.EventHandler(this.PermUserGroupsList_SelectedIndexChanged);
            this.PermUserGroupsList.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.PermUserGroupsList_KeyDown);
            // 
            // cPermName
            // 
            this.cPermName.Text="Name";
            // 
            // PermButtons
            // 
            this.PermButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAddPermUser,
            this.bAddPermGroup,
            this.bPermDelete,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.iPermFilter});
            this.PermButtons.Location=new System.Drawing.Point(3, 3);
            this.PermButtons.Name="PermButtons";
            this.PermButtons.Size=new System.Drawing.Size(746, 25);
            this.PermButtons.TabIndex=0;
            // 
            // bAddPermUser
            // 
            this.bAddPermUser.Image=global::cydavia.OpenPortal.Properties.Resources.user1_add;
            this.bAddPermUser.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.bAddPermUser.Name="bAddPermUser";
            this.bAddPermUser.Size=new System.Drawing.Size(74, 22);
            this.bAddPermUser.Text="Add user";
            this.bAddPermUser.Click+=new System.EventHandler(this.bAddPermUser_Click);
            // 
            // bAddPermGroup
            // 
            this.bAddPermGroup.Image=global::cydavia.OpenPortal.Properties.Resources.users_into;
            this.bAddPermGroup.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.bAddPermGroup.Name="bAddPermGroup";
            this.bAddPermGroup.Size=new System.Drawing.Size(84, 22);
            this.bAddPermGroup.Text="Add group";
            this.bAddPermGroup.Click+=new System.EventHandler(this.bAddPermGroup_Click);
            // 
            // bPermDelete
            // 
            this.bPermDelete.Image=global::cydavia.OpenPortal.Properties.Resources.delete;
            this.bPermDelete.ImageTransparentColor=System.Drawing.Color.Magenta;
            this.bPermDelete.Name="bPermDelete";
            this.bPermDelete.Size=new System.Drawing.Size(60, 22);
            this.bPermDelete.Text="Delete";
            this.bPermDelete.Click+=new System.EventHandler(this.bPermDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name="toolStripSeparator2";
            this.toolStripSeparator2.Size=new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name="toolStripLabel2";
            this.toolStripLabel2.Size=new System.Drawing.Size(36, 22);
            this.toolStripLabel2.Text="Filter:";
            // 
            // iPermFilter
            // 
            this.iPermFilter.Name="iPermFilter";
            this.iPermFilter.Size=new System.Drawing.Size(100, 25);
            this.iPermFilter.TextChanged+=new System.EventHandler(this.iPermFilter_TextChanged);
            // 
            // UserGroupFilterTimer
            // 
            this.UserGroupFilterTimer.Interval=300;
            this.UserGroupFilterTimer.Tick+=new System.EventHandler(this.UserGroupFilterTimer_Tick);
            // 
            // PermissionFilterTimer
            // 
            this.PermissionFilterTimer.Interval=300;
            this.PermissionFilterTimer.Tick+=new System.EventHandler(this.PermissionFilterTimer_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize=true;
            this.label2.Location=new System.Drawing.Point(12, 28);
            this.label2.Name="label2";
            this.label2.Size=new System.Drawing.Size(45, 13);
            this.label2.TabIndex=6;
            this.label2.Text="Access:";
            // 
            // iAccess
            // 
            this.iAccess.Font=new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iAccess.Location=new System.Drawing.Point(59, 25);
            this.iAccess.Name="iAccess";
            this.iAccess.Size=new System.Drawing.Size(706, 22);
            this.iAccess.TabIndex=7;
            // 
            // bDocs
            // 
            this.bDocs.AutoSize=true;
            this.bDocs.Location=new System.Drawing.Point(12, 412);
            this.bDocs.Name="bDocs";
            this.bDocs.Size=new System.Drawing.Size(159, 13);
            this.bDocs.TabIndex=8;
            this.bDocs.TabStop=true;
            this.bDocs.Text="Show permission documentation";
            this.bDocs.LinkClicked+=new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bDocs_LinkClicked);
            // 
            // PermissionDialog
            // 
            this.AcceptButton=this.bSave;
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton=this.bClose;
            this.ClientSize=new System.Drawing.Size(784, 442);
            this.Controls.Add(this.bDocs);
            this.Controls.Add(this.iAccess);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name="PermissionDialog";
            this.ShowIcon=false;
            this.ShowInTaskbar=false;
            this.Text="Object permissions";
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.Split.Panel1.ResumeLayout(false);
            this.Split.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Split)).EndInit();
            this.Split.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tUserGroups.ResumeLayout(false);
            this.tUserGroups.PerformLayout();
            this.tPermissions.ResumeLayout(false);
            this.tPermissions.PerformLayout();
            this.PermSplit.Panel1.ResumeLayout(false);
            this.PermSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PermSplit)).EndInit();
            this.PermSplit.ResumeLayout(false);
            this.PermButtons.ResumeLayout(false);
            this.PermButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.SplitContainer Split;
        private System.Windows.Forms.ToolStrip Buttons;
        private System.Windows.Forms.ToolStripButton bAddUser;
        private System.Windows.Forms.ToolStripButton bAddGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox iFilter;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tUserGroups;
        private System.Windows.Forms.TabPage tPermissions;
        private System.Windows.Forms.SplitContainer PermSplit;
        private System.Windows.Forms.ListBox PermList;
        private ListViewExt PermUserGroupsList;
        private System.Windows.Forms.ColumnHeader cPermName;
        private System.Windows.Forms.ToolStrip PermButtons;
        private System.Windows.Forms.ToolStripButton bAddPermUser;
        private System.Windows.Forms.ToolStripButton bAddPermGroup;
        private System.Windows.Forms.ToolStripButton bPermDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox iPermFilter;
        private System.Windows.Forms.Timer UserGroupFilterTimer;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer PermissionFilterTimer;
        private ListViewExt UserGroupsList;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.CheckedListBox PermissionList;
        private System.Windows.Forms.ImageList ListImages;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox iAccess;
        private System.Windows.Forms.LinkLabel bDocs;
    }
}
