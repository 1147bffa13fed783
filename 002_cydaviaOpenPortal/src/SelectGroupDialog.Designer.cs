namespace cydavia.OpenPortal
{
  partial class SelectGroupDialog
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
      System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Internal", System.Windows.Forms.HorizontalAlignment.Left);
      System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Individual", System.Windows.Forms.HorizontalAlignment.Left);
      System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Portal", System.Windows.Forms.HorizontalAlignment.Left);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectGroupDialog));
      this.Buttons = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.iFilter = new System.Windows.Forms.ToolStripTextBox();
      this.bChoose = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.bCreate = new System.Windows.Forms.ToolStripButton();
      this.GroupList = new ListViewExt();
      this.cName = new System.Windows.Forms.ColumnHeader();
      this.GroupImages = new System.Windows.Forms.ImageList(this.components);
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
            this.bChoose,
            this.toolStripSeparator1,
            this.bCreate});
      this.Buttons.Location = new System.Drawing.Point(0, 0);
      this.Buttons.Name = "Buttons";
      this.Buttons.Size = new System.Drawing.Size(690, 25);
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
      // bChoose
      // 
      this.bChoose.Image = global::cydavia.OpenPortal.Properties.Resources.add;
      this.bChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bChoose.Name = "bChoose";
      this.bChoose.Size = new System.Drawing.Size(67, 22);
      this.bChoose.Text = "Choose";
      this.bChoose.Click += new System.EventHandler(this.bChoose_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // bCreate
      // 
      this.bCreate.Image = global::cydavia.OpenPortal.Properties.Resources.users_into;
      this.bCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bCreate.Name = "bCreate";
      this.bCreate.Size = new System.Drawing.Size(96, 22);
      this.bCreate.Text = "Create group";
      this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
      // 
      // GroupList
      // 
      this.GroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName});
      this.GroupList.Dock = System.Windows.Forms.DockStyle.Fill;
      listViewGroup1.Header = "Internal";
      listViewGroup1.Name = "lIntern";
      listViewGroup2.Header = "Individual";
      listViewGroup2.Name = "lInd";
      listViewGroup3.Header = "Portal";
      listViewGroup3.Name = "lPortal";
      this.GroupList.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
      this.GroupList.HideSelection = false;
      this.GroupList.LargeImageList = this.GroupImages;
      this.GroupList.Location = new System.Drawing.Point(0, 25);
      this.GroupList.MultiSelect = false;
      this.GroupList.Name = "GroupList";
      this.GroupList.ShowItemToolTips = true;
      this.GroupList.Size = new System.Drawing.Size(690, 397);
      this.GroupList.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.GroupList.TabIndex = 1;
      this.GroupList.UseCompatibleStateImageBehavior = false;
      this.GroupList.SelectedIndexChanged += new System.EventHandler(this.GroupList_SelectedIndexChanged);
      this.GroupList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GroupList_MouseDoubleClick);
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
      // 
      // FilterTimer
      // 
      this.FilterTimer.Interval = 250;
      this.FilterTimer.Tick += new System.EventHandler(this.FilterTimer_Tick);
      // 
      // bCancel
      // 
      this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bCancel.Location = new System.Drawing.Point(510, 71);
      this.bCancel.Name = "bCancel";
      this.bCancel.Size = new System.Drawing.Size(75, 23);
      this.bCancel.TabIndex = 2;
      this.bCancel.UseVisualStyleBackColor = true;
      this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
      // 
      // SelectGroupDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bCancel;
      this.ClientSize = new System.Drawing.Size(690, 422);
      this.Controls.Add(this.GroupList);
      this.Controls.Add(this.Buttons);
      this.Controls.Add(this.bCancel);
      this.MinimizeBox = false;
      this.Name = "SelectGroupDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Choose group";
      this.Buttons.ResumeLayout(false);
      this.Buttons.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip Buttons;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripTextBox iFilter;
    private System.Windows.Forms.ToolStripButton bChoose;
    private ListViewExt GroupList;
    private System.Windows.Forms.ColumnHeader cName;
    private System.Windows.Forms.ImageList GroupImages;
    private System.Windows.Forms.Timer FilterTimer;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton bCreate;
    private System.Windows.Forms.Button bCancel;
  }
}
