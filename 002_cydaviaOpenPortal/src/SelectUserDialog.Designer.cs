namespace cydavia.OpenPortal
{
  partial class SelectUserDialog
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Administrators", System.Windows.Forms.HorizontalAlignment.Left);
      System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
      System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Guest user", System.Windows.Forms.HorizontalAlignment.Left);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectUserDialog));
      this.Buttons = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.iFilter = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.bChoose = new System.Windows.Forms.ToolStripButton();
      this.bCreate = new System.Windows.Forms.ToolStripButton();
      this.UserList = new ListViewExt();
      this.cId = new System.Windows.Forms.ColumnHeader();
      this.cEmail = new System.Windows.Forms.ColumnHeader();
      this.cNumber = new System.Windows.Forms.ColumnHeader();
      this.UserImages = new System.Windows.Forms.ImageList(this.components);
      this.FilterTimer = new System.Windows.Forms.Timer(this.components);
      this.bCancel = new System.Windows.Forms.Button();
      this.Buttons.SuspendLayout();
      this.SuspendLayout();
      // 
      // Buttons
      // 
      this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.iFilter,
            this.toolStripSeparator1,
            this.bChoose,
            this.bCreate});
      this.Buttons.Location = new System.Drawing.Point(0, 0);
      this.Buttons.Name = "Buttons";
      this.Buttons.Size = new System.Drawing.Size(605, 25);
      this.Buttons.TabIndex = 0;
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
      this.toolStripLabel1.Text = "Filter:";
      // 
      // iFilter
      // 
      this.iFilter.Name = "iFilter";
      this.iFilter.Size = new System.Drawing.Size(100, 25);
      this.iFilter.TextChanged += new System.EventHandler(this.iFilter_TextChanged);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // bChoose
      // 
      this.bChoose.Image = global::cydavia.OpenPortal.Properties.Resources.add;
      this.bChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bChoose.Name = "bChoose";
      this.bChoose.Size = new System.Drawing.Size(67, 22);
      this.bChoose.Text = "Choose";
      this.bChoose.Click += new System.EventHandler(this.bChoose_Click);
      // 
      // bCreate
      // 
      this.bCreate.Image = global::cydavia.OpenPortal.Properties.Resources.user1_add;
      this.bCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bCreate.Name = "bCreate";
      this.bCreate.Size = new System.Drawing.Size(86, 22);
      this.bCreate.Text = "Create user";
      this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
      // 
      // UserList
      // 
      this.UserList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cId,
            this.cEmail,
            this.cNumber});
      this.UserList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.UserList.FullRowSelect = true;
      this.UserList.GridLines = true;
      listViewGroup1.Header = "Administrators";
      listViewGroup1.Name = "lAdmin";
      listViewGroup2.Header = "User";
      listViewGroup2.Name = "lUser";
      listViewGroup3.Header = "Guest user";
      listViewGroup3.Name = "lGuest";
      this.UserList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
      this.UserList.HideSelection = false;
      this.UserList.Location = new System.Drawing.Point(0, 25);
      this.UserList.MultiSelect = false;
      this.UserList.Name = "UserList";
      this.UserList.ShowItemToolTips = true;
      this.UserList.Size = new System.Drawing.Size(605, 368);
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
      // cNumber
      // 
      this.cNumber.Text = "Username";
      this.cNumber.Width = 240;
      // 
      // UserImages
      // 
      this.UserImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("UserImages.ImageStream")));
      this.UserImages.TransparentColor = System.Drawing.Color.Transparent;
      this.UserImages.Images.SetKeyName(0, "user1.png");
      this.UserImages.Images.SetKeyName(1, "user3.png");
      // 
      // FilterTimer
      // 
      this.FilterTimer.Interval = 250;
      this.FilterTimer.Tick += new System.EventHandler(this.FilterTimer_Tick);
      // 
      // bCancel
      // 
      this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bCancel.Location = new System.Drawing.Point(384, 117);
      this.bCancel.Name = "bCancel";
      this.bCancel.Size = new System.Drawing.Size(75, 23);
      this.bCancel.TabIndex = 2;
      this.bCancel.UseVisualStyleBackColor = true;
      this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
      // 
      // SelectUserDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bCancel;
      this.ClientSize = new System.Drawing.Size(605, 393);
      this.Controls.Add(this.UserList);
      this.Controls.Add(this.Buttons);
      this.Controls.Add(this.bCancel);
      this.MinimizeBox = false;
      this.Name = "SelectUserDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Choose user";
      this.Buttons.ResumeLayout(false);
      this.Buttons.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip Buttons;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private ListViewExt UserList;
    private System.Windows.Forms.ToolStripTextBox iFilter;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton bChoose;
    private System.Windows.Forms.ColumnHeader cId;
    private System.Windows.Forms.ColumnHeader cEmail;
    private System.Windows.Forms.ColumnHeader cNumber;
    private System.Windows.Forms.ImageList UserImages;
    private System.Windows.Forms.Timer FilterTimer;
    private System.Windows.Forms.ToolStripButton bCreate;
    private System.Windows.Forms.Button bCancel;
  }
}
