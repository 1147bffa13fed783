namespace cydavia.OpenPortal
{
  partial class Management_Tables_Designs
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
      this.Buttons = new System.Windows.Forms.ToolStrip();
      this.bBack = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.bRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.bPortal = new System.Windows.Forms.ToolStripDropDownButton();
      this.bGlobal = new System.Windows.Forms.ToolStripMenuItem();
      this.bSetPortal = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.bAdd = new System.Windows.Forms.ToolStripButton();
      this.bEdit = new System.Windows.Forms.ToolStripButton();
      this.bDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.bView = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.bACL = new System.Windows.Forms.ToolStripButton();
      this.DesignList = new System.Windows.Forms.ListView();
      this.cName = new System.Windows.Forms.ColumnHeader();
      this.cID = new System.Windows.Forms.ColumnHeader();
      this.cAdd = new System.Windows.Forms.ColumnHeader();
      this.cEdit = new System.Windows.Forms.ColumnHeader();
      this.cView = new System.Windows.Forms.ColumnHeader();
      this.cDelete = new System.Windows.Forms.ColumnHeader();
      this.cSelect = new System.Windows.Forms.ColumnHeader();
      this.cSearch = new System.Windows.Forms.ColumnHeader();
      this.cSort = new System.Windows.Forms.ColumnHeader();
      this.cPages = new System.Windows.Forms.ColumnHeader();
      this.cCols = new System.Windows.Forms.ColumnHeader();
      this.Split = new System.Windows.Forms.SplitContainer();
      this.Tabs = new System.Windows.Forms.TabControl();
      this.tSelections = new System.Windows.Forms.TabPage();
      this.tCols = new System.Windows.Forms.TabPage();
      this.ColList = new cydavia.OpenPortal.Management_Tables_Designs_Columns();
      this.Buttons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Split)).BeginInit();
      this.Split.Panel1.SuspendLayout();
      this.Split.Panel2.SuspendLayout();
      this.Split.SuspendLayout();
      this.Tabs.SuspendLayout();
      this.tCols.SuspendLayout();
      this.SuspendLayout();
      // 
      // Buttons
      // 
      this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bBack,
            this.toolStripSeparator1,
            this.bRefresh,
            this.toolStripSeparator4,
            this.bPortal,
            this.toolStripSeparator5,
            this.bAdd,
            this.bEdit,
            this.bDelete,
            this.toolStripSeparator2,
            this.bView,
            this.toolStripSeparator3,
            this.bACL});
      this.Buttons.Location = new System.Drawing.Point(0, 0);
      this.Buttons.Name = "Buttons";
      this.Buttons.Size = new System.Drawing.Size(946, 25);
      this.Buttons.TabIndex = 0;
      this.Buttons.Text = "toolStrip1";
      // 
      // bBack
      // 
      this.bBack.Image = global::cydavia.OpenPortal.Properties.Resources.arrow_left_green;
      this.bBack.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bBack.Name = "bBack";
      this.bBack.Size = new System.Drawing.Size(52, 22);
      this.bBack.Text = "Back";
      this.bBack.Click += new System.EventHandler(this.bBack_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // bRefresh
      // 
      this.bRefresh.Image = global::cydavia.OpenPortal.Properties.Resources.refresh;
      this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bRefresh.Name = "bRefresh";
      this.bRefresh.Size = new System.Drawing.Size(66, 22);
      this.bRefresh.Text = "Refresh";
      this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // bPortal
      // 
      this.bPortal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bGlobal,
            this.bSetPortal});
      this.bPortal.Image = global::cydavia.OpenPortal.Properties.Resources.home;
      this.bPortal.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bPortal.Name = "bPortal";
      this.bPortal.Size = new System.Drawing.Size(70, 22);
      this.bPortal.Text = "Global";
      // 
      // bGlobal
      // 
      this.bGlobal.Name = "bGlobal";
      this.bGlobal.Size = new System.Drawing.Size(133, 22);
      this.bGlobal.Text = "Global";
      this.bGlobal.Click += new System.EventHandler(this.bGlobal_Click);
      // 
      // bSetPortal
      // 
      this.bSetPortal.Name = "bSetPortal";
      this.bSetPortal.Size = new System.Drawing.Size(133, 22);
      this.bSetPortal.Text = "Set portal...";
      this.bSetPortal.Click += new System.EventHandler(this.bSelectPortal_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // bAdd
      // 
      this.bAdd.Image = global::cydavia.OpenPortal.Properties.Resources.@add;
      this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bAdd.Name = "bAdd";
      this.bAdd.Size = new System.Drawing.Size(49, 22);
      this.bAdd.Text = "Add";
      this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
      // 
      // bEdit
      // 
      this.bEdit.Image = global::cydavia.OpenPortal.Properties.Resources.edit;
      this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bEdit.Name = "bEdit";
      this.bEdit.Size = new System.Drawing.Size(47, 22);
      this.bEdit.Text = "Edit";
      this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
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
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // bView
      // 
      this.bView.Image = global::cydavia.OpenPortal.Properties.Resources.view;
      this.bView.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bView.Name = "bView";
      this.bView.Size = new System.Drawing.Size(52, 22);
      this.bView.Text = "View";
      this.bView.Click += new System.EventHandler(this.bView_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // bACL
      // 
      this.bACL.Image = global::cydavia.OpenPortal.Properties.Resources.check;
      this.bACL.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bACL.Name = "bACL";
      this.bACL.Size = new System.Drawing.Size(90, 22);
      this.bACL.Text = "Permissions";
      this.bACL.Click += new System.EventHandler(this.bACL_Click);
      // 
      // DesignList
      // 
      this.DesignList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName,
            this.cID,
            this.cAdd,
            this.cEdit,
            this.cView,
            this.cDelete,
            this.cSelect,
            this.cSearch,
            this.cSort,
            this.cPages,
            this.cCols});
      this.DesignList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DesignList.FullRowSelect = true;
      this.DesignList.GridLines = true;
      this.DesignList.HideSelection = false;
      this.DesignList.Location = new System.Drawing.Point(0, 0);
      this.DesignList.Name = "DesignList";
      this.DesignList.ShowItemToolTips = true;
      this.DesignList.Size = new System.Drawing.Size(946, 197);
      this.DesignList.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.DesignList.TabIndex = 1;
      this.DesignList.UseCompatibleStateImageBehavior = false;
      this.DesignList.View = System.Windows.Forms.View.Details;
      this.DesignList.SelectedIndexChanged += new System.EventHandler(this.DesignList_SelectedIndexChanged);
      this.DesignList.DoubleClick += new System.EventHandler(this.DesignList_DoubleClick);
      // 
      // cName
      // 
      this.cName.Text = "Name";
      this.cName.Width = 180;
      // 
      // cID
      // 
      this.cID.Text = "ID";
      this.cID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.cID.Width = 30;
      // 
      // cAdd
      // 
      this.cAdd.Text = "Can add";
      this.cAdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cEdit
      // 
      this.cEdit.Text = "Can edit";
      this.cEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cView
      // 
      this.cView.Text = "Can view";
      this.cView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cDelete
      // 
      this.cDelete.Text = "Delete";
      this.cDelete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cSelect
      // 
      this.cSelect.Text = "Select";
      this.cSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cSearch
      // 
      this.cSearch.Text = "Search";
      this.cSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cSort
      // 
      this.cSort.Text = "Sort";
      this.cSort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cPages
      // 
      this.cPages.Text = "Pages";
      this.cPages.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // cCols
      // 
      this.cCols.Text = "Columns";
      this.cCols.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Split
      // 
      this.Split.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Split.Location = new System.Drawing.Point(0, 25);
      this.Split.Name = "Split";
      this.Split.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // Split.Panel1
      // 
      this.Split.Panel1.Controls.Add(this.DesignList);
      // 
      // Split.Panel2
      // 
      this.Split.Panel2.Controls.Add(this.Tabs);
      this.Split.Size = new System.Drawing.Size(946, 394);
      this.Split.SplitterDistance = 197;
      this.Split.TabIndex = 2;
      // 
      // Tabs
      // 
      this.Tabs.Controls.Add(this.tSelections);
      this.Tabs.Controls.Add(this.tCols);
      this.Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Tabs.Location = new System.Drawing.Point(0, 0);
      this.Tabs.Name = "Tabs";
      this.Tabs.SelectedIndex = 0;
      this.Tabs.Size = new System.Drawing.Size(946, 193);
      this.Tabs.TabIndex = 0;
      // 
      // tSelections
      // 
      this.tSelections.Location = new System.Drawing.Point(4, 22);
      this.tSelections.Name = "tSelections";
      this.tSelections.Padding = new System.Windows.Forms.Padding(3);
      this.tSelections.Size = new System.Drawing.Size(938, 167);
      this.tSelections.TabIndex = 0;
      this.tSelections.Text = "Selections";
      this.tSelections.UseVisualStyleBackColor = true;
      // 
      // tCols
      // 
      this.tCols.Controls.Add(this.ColList);
      this.tCols.Location = new System.Drawing.Point(4, 22);
      this.tCols.Name = "tCols";
      this.tCols.Size = new System.Drawing.Size(938, 167);
      this.tCols.TabIndex = 1;
      this.tCols.Text = "Columns";
      this.tCols.UseVisualStyleBackColor = true;
      // 
      // ColList
      // 
      this.ColList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ColList.Location = new System.Drawing.Point(0, 0);
      this.ColList.Name = "ColList";
      this.ColList.Size = new System.Drawing.Size(938, 167);
      this.ColList.TabIndex = 0;
      // 
      // Management_Tables_Designs
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.Split);
      this.Controls.Add(this.Buttons);
      this.Name = "Management_Tables_Designs";
      this.Size = new System.Drawing.Size(946, 419);
      this.Buttons.ResumeLayout(false);
      this.Buttons.PerformLayout();
      this.Split.Panel1.ResumeLayout(false);
      this.Split.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Split)).EndInit();
      this.Split.ResumeLayout(false);
      this.Tabs.ResumeLayout(false);
      this.tCols.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip Buttons;
    private System.Windows.Forms.ToolStripButton bBack;
    private System.Windows.Forms.ListView DesignList;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton bAdd;
    private System.Windows.Forms.ToolStripButton bEdit;
    private System.Windows.Forms.ToolStripButton bDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton bACL;
    private System.Windows.Forms.ColumnHeader cName;
    private System.Windows.Forms.ColumnHeader cAdd;
    private System.Windows.Forms.ColumnHeader cEdit;
    private System.Windows.Forms.ColumnHeader cView;
    private System.Windows.Forms.ColumnHeader cDelete;
    private System.Windows.Forms.ColumnHeader cSelect;
    private System.Windows.Forms.ColumnHeader cSearch;
    private System.Windows.Forms.ColumnHeader cSort;
    private System.Windows.Forms.ColumnHeader cPages;
    private System.Windows.Forms.ColumnHeader cCols;
    private System.Windows.Forms.ToolStripButton bRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripDropDownButton bPortal;
    private System.Windows.Forms.ToolStripMenuItem bGlobal;
    private System.Windows.Forms.ToolStripMenuItem bSetPortal;
    private System.Windows.Forms.ColumnHeader cID;
    private System.Windows.Forms.ToolStripButton bView;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.SplitContainer Split;
    private System.Windows.Forms.TabControl Tabs;
    private System.Windows.Forms.TabPage tSelections;
    private System.Windows.Forms.TabPage tCols;
    private Management_Tables_Designs_Columns ColList;
  }
}
