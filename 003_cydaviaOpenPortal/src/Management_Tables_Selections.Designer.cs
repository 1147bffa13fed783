namespace cydavia.OpenPortal
{
	partial class Management_Tables_Selections
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Buttons = new System.Windows.Forms.ToolStrip();
			this.bBack = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bPortal = new System.Windows.Forms.ToolStripDropDownButton();
			this.bGlobal = new System.Windows.Forms.ToolStripMenuItem();
			this.bSetPortal = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bAdd = new System.Windows.Forms.ToolStripButton();
			this.bEdit = new System.Windows.Forms.ToolStripButton();
			this.bDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.bView = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.bACL = new System.Windows.Forms.ToolStripButton();
			this.SelList = new System.Windows.Forms.ListView();
			this.cName = new System.Windows.Forms.ColumnHeader();
			this.cID = new System.Windows.Forms.ColumnHeader();
			this.cLimit = new System.Windows.Forms.ColumnHeader();
			this.cPages = new System.Windows.Forms.ColumnHeader();
			this.cTemp = new System.Windows.Forms.ColumnHeader();
			this.cQuery = new System.Windows.Forms.ColumnHeader();
			this.cQueryCol = new System.Windows.Forms.ColumnHeader();
			this.cQueryAlias = new System.Windows.Forms.ColumnHeader();
			this.cSort = new System.Windows.Forms.ColumnHeader();
			this.cSortDir = new System.Windows.Forms.ColumnHeader();
			this.cSortAlias = new System.Windows.Forms.ColumnHeader();
			this.Split = new System.Windows.Forms.SplitContainer();
			this.Buttons.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.Split ) ).BeginInit();
			this.Split.Panel1.SuspendLayout();
			this.Split.SuspendLayout();
			this.SuspendLayout();
			// 
			// Buttons
			// 
			this.Buttons.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.bBack,
            this.toolStripSeparator1,
            this.bRefresh,
            this.toolStripSeparator2,
            this.bPortal,
            this.toolStripSeparator3,
            this.bAdd,
            this.bEdit,
            this.bDelete,
            this.toolStripSeparator4,
            this.bView,
            this.toolStripSeparator5,
            this.bACL} );
			this.Buttons.Location = new System.Drawing.Point( 0, 0 );
			this.Buttons.Name = "Buttons";
			this.Buttons.Size = new System.Drawing.Size( 1229, 25 );
			this.Buttons.TabIndex = 0;
			// 
			// bBack
			// 
			this.bBack.Image = global::cydavia.OpenPortal.Properties.Resources.arrow_left_green;
			this.bBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size( 52, 22 );
			this.bBack.Text = "Back";
			this.bBack.Click += new System.EventHandler( this.bBack_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
			// 
			// bRefresh
			// 
			this.bRefresh.Image = global::cydavia.OpenPortal.Properties.Resources.refresh;
			this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bRefresh.Name = "bRefresh";
			this.bRefresh.Size = new System.Drawing.Size( 66, 22 );
			this.bRefresh.Text = "Refresh";
			this.bRefresh.Click += new System.EventHandler( this.bRefresh_Click );
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
			// 
			// bPortal
			// 
			this.bPortal.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.bGlobal,
            this.bSetPortal} );
			this.bPortal.Image = global::cydavia.OpenPortal.Properties.Resources.home;
			this.bPortal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bPortal.Name = "bPortal";
			this.bPortal.Size = new System.Drawing.Size( 70, 22 );
			this.bPortal.Text = "Global";
			// 
			// bGlobal
			// 
			this.bGlobal.Name = "bGlobal";
			this.bGlobal.Size = new System.Drawing.Size( 133, 22 );
			this.bGlobal.Text = "Global";
			this.bGlobal.Click += new System.EventHandler( this.bGlobal_Click );
			// 
			// bSetPortal
			// 
			this.bSetPortal.Name = "bSetPortal";
			this.bSetPortal.Size = new System.Drawing.Size( 133, 22 );
			this.bSetPortal.Text = "Set portal...";
			this.bSetPortal.Click += new System.EventHandler( this.bSetPortal_Click );
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
			// 
			// bAdd
			// 
			this.bAdd.Image = global::cydavia.OpenPortal.Properties.Resources.add;
			this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size( 49, 22 );
			this.bAdd.Text = "Add";
			this.bAdd.Click += new System.EventHandler( this.bAdd_Click );
			// 
			// bEdit
			// 
			this.bEdit.Image = global::cydavia.OpenPortal.Properties.Resources.edit;
			this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size( 47, 22 );
			this.bEdit.Text = "Edit";
			this.bEdit.Click += new System.EventHandler( this.bEdit_Click );
			// 
			// bDelete
			// 
			this.bDelete.Image = global::cydavia.OpenPortal.Properties.Resources.delete;
			this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size( 60, 22 );
			this.bDelete.Text = "Delete";
			this.bDelete.Click += new System.EventHandler( this.bDelete_Click );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
			// 
			// bView
			// 
			this.bView.Image = global::cydavia.OpenPortal.Properties.Resources.view;
			this.bView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bView.Name = "bView";
			this.bView.Size = new System.Drawing.Size( 52, 22 );
			this.bView.Text = "View";
			this.bView.Click += new System.EventHandler( this.bView_Click );
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
			// 
			// bACL
			// 
			this.bACL.Image = global::cydavia.OpenPortal.Properties.Resources.check;
			this.bACL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bACL.Name = "bACL";
			this.bACL.Size = new System.Drawing.Size( 90, 22 );
			this.bACL.Text = "Permissions";
			this.bACL.Click += new System.EventHandler( this.bACL_Click );
			// 
			// SelList
			// 
			this.SelList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.cName,
            this.cID,
            this.cLimit,
            this.cPages,
            this.cTemp,
            this.cQuery,
            this.cQueryCol,
            this.cQueryAlias,
            this.cSort,
            this.cSortDir,
            this.cSortAlias} );
			this.SelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SelList.FullRowSelect = true;
			this.SelList.GridLines = true;
			this.SelList.Location = new System.Drawing.Point( 0, 0 );
			this.SelList.Name = "SelList";
			this.SelList.ShowItemToolTips = true;
			this.SelList.Size = new System.Drawing.Size( 1229, 190 );
			this.SelList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.SelList.TabIndex = 1;
			this.SelList.UseCompatibleStateImageBehavior = false;
			this.SelList.View = System.Windows.Forms.View.Details;
			this.SelList.SelectedIndexChanged += new System.EventHandler( this.SelList_SelectedIndexChanged );
			this.SelList.DoubleClick += new System.EventHandler( this.SelList_DoubleClick );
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
			// cLimit
			// 
			this.cLimit.Text = "Limit";
			this.cLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cLimit.Width = 50;
			// 
			// cPages
			// 
			this.cPages.Text = "Pages";
			this.cPages.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cPages.Width = 50;
			// 
			// cTemp
			// 
			this.cTemp.Text = "Temporary";
			this.cTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.cTemp.Width = 80;
			// 
			// cQuery
			// 
			this.cQuery.Text = "Base query";
			this.cQuery.Width = 320;
			// 
			// cQueryCol
			// 
			this.cQueryCol.Text = "Query column";
			this.cQueryCol.Width = 120;
			// 
			// cQueryAlias
			// 
			this.cQueryAlias.Text = "Query table";
			this.cQueryAlias.Width = 80;
			// 
			// cSort
			// 
			this.cSort.Text = "Sort column";
			this.cSort.Width = 120;
			// 
			// cSortDir
			// 
			this.cSortDir.Text = "Direction";
			this.cSortDir.Width = 80;
			// 
			// cSortAlias
			// 
			this.cSortAlias.Text = "Sort table";
			this.cSortAlias.Width = 80;
			// 
			// Split
			// 
			this.Split.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Split.Location = new System.Drawing.Point( 0, 25 );
			this.Split.Name = "Split";
			this.Split.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// Split.Panel1
			// 
			this.Split.Panel1.Controls.Add( this.SelList );
			this.Split.Size = new System.Drawing.Size( 1229, 381 );
			this.Split.SplitterDistance = 190;
			this.Split.TabIndex = 2;
			// 
			// Management_Tables_Selections
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.Split );
			this.Controls.Add( this.Buttons );
			this.Name = "Management_Tables_Selections";
			this.Size = new System.Drawing.Size( 1229, 406 );
			this.Buttons.ResumeLayout( false );
			this.Buttons.PerformLayout();
			this.Split.Panel1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.Split ) ).EndInit();
			this.Split.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip Buttons;
		private System.Windows.Forms.ListView SelList;
		private System.Windows.Forms.ToolStripButton bBack;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripDropDownButton bPortal;
		private System.Windows.Forms.ToolStripMenuItem bGlobal;
		private System.Windows.Forms.ToolStripMenuItem bSetPortal;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton bAdd;
		private System.Windows.Forms.ToolStripButton bEdit;
		private System.Windows.Forms.ToolStripButton bDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton bView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton bACL;
		private System.Windows.Forms.ColumnHeader cName;
		private System.Windows.Forms.ColumnHeader cID;
		private System.Windows.Forms.ColumnHeader cLimit;
		private System.Windows.Forms.ColumnHeader cPages;
		private System.Windows.Forms.ColumnHeader cTemp;
		private System.Windows.Forms.ColumnHeader cQuery;
		private System.Windows.Forms.ColumnHeader cQueryCol;
		private System.Windows.Forms.ColumnHeader cQueryAlias;
		private System.Windows.Forms.ColumnHeader cSort;
		private System.Windows.Forms.ColumnHeader cSortDir;
		private System.Windows.Forms.ColumnHeader cSortAlias;
		private System.Windows.Forms.SplitContainer Split;
	}
}
