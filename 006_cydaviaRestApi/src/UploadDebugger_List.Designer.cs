namespace cydavia.RestApi
{
    partial class UploadDebugger_List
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
            this.Buttons = new System.Windows.Forms.ToolStrip();
            this.bRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.iQuery = new System.Windows.Forms.ToolStripTextBox();
            this.DebugList = new cydavia.WebserviceCaller.ScrollingListView();
            this.cID = new System.Windows.Forms.ColumnHeader();
            this.cTime = new System.Windows.Forms.ColumnHeader();
            this.cPortal = new System.Windows.Forms.ColumnHeader();
            this.cAccount = new System.Windows.Forms.ColumnHeader();
            this.cType = new System.Windows.Forms.ColumnHeader();
            this.cTarget = new System.Windows.Forms.ColumnHeader();
            this.cError = new System.Windows.Forms.ColumnHeader();
            this.QueryTimer = new System.Windows.Forms.Timer(this.components);
            this.cRuntime = new System.Windows.Forms.ColumnHeader();
            this.Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // Buttons
            // 
            this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bRefresh,
            this.toolStripSeparator1,
            this.bDetails,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.iQuery});
            this.Buttons.Location = new System.Drawing.Point(0, 0);
            this.Buttons.Name = "Buttons";
            this.Buttons.Size = new System.Drawing.Size(945, 25);
            this.Buttons.TabIndex = 0;
            this.Buttons.Text = "toolStrip1";
            // 
            // bRefresh
            // 
            this.bRefresh.Image = global::cydavia.RestApi.Properties.Resources.refresh;
            this.bRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(95, 22);
            this.bRefresh.Text = "Aktualisieren";
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bDetails
            // 
            this.bDetails.Image = global::cydavia.RestApi.Properties.Resources.edit;
            this.bDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDetails.Name = "bDetails";
            this.bDetails.Size = new System.Drawing.Size(62, 22);
            this.bDetails.Text = "Details";
            this.bDetails.Click += new System.EventHandler(this.bDetails_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel1.Text = "Suche";
            // 
            // iQuery
            // 
            this.iQuery.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.iQuery.Name = "iQuery";
            this.iQuery.Size = new System.Drawing.Size(100, 25);
            this.iQuery.TextChanged += new System.EventHandler(this.iQuery_TextChanged);
            // 
            // DebugList
            // 
            this.DebugList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cID,
            this.cTime,
            this.cPortal,
            this.cAccount,
            this.cType,
            this.cTarget,
            this.cError,
            this.cRuntime});
            this.DebugList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DebugList.FullRowSelect = true;
            this.DebugList.GridLines = true;
            this.DebugList.HideSelection = false;
            this.DebugList.Location = new System.Drawing.Point(0, 25);
            this.DebugList.MultiSelect = false;
            this.DebugList.Name = "DebugList";
            this.DebugList.ShowGroups = false;
            this.DebugList.ShowItemToolTips = true;
            this.DebugList.Size = new System.Drawing.Size(945, 516);
            this.DebugList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.DebugList.TabIndex = 1;
            this.DebugList.UseCompatibleStateImageBehavior = false;
            this.DebugList.View = System.Windows.Forms.View.Details;
            this.DebugList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DebugList_Scroll);
            this.DebugList.SelectedIndexChanged += new System.EventHandler(this.DebugList_SelectedIndexChanged);
            this.DebugList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DebugList_MouseDoubleClick);
            this.DebugList.Resize += new System.EventHandler(this.DebugList_Resize);
            // 
            // cID
            // 
            this.cID.Text = "ID";
            // 
            // cTime
            // 
            this.cTime.Text = "Zeit";
            this.cTime.Width = 120;
            // 
            // cPortal
            // 
            this.cPortal.Text = "Portal";
            this.cPortal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cAccount
            // 
            this.cAccount.Text = "Account";
            this.cAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cType
            // 
            this.cType.Text = "Typ";
            this.cType.Width = 120;
            // 
            // cTarget
            // 
            this.cTarget.Text = "Zielformat";
            this.cTarget.Width = 120;
            // 
            // cError
            // 
            this.cError.Text = "Fehler";
            this.cError.Width = 240;
            // 
            // QueryTimer
            // 
            this.QueryTimer.Interval = 300;
            this.QueryTimer.Tick += new System.EventHandler(this.QueryTimer_Tick);
            // 
            // cRuntime
            // 
            this.cRuntime.Text = "Laufzeit";
            this.cRuntime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UploadDebugger_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DebugList);
            this.Controls.Add(this.Buttons);
            this.Name = "UploadDebugger_List";
            this.Size = new System.Drawing.Size(945, 541);
            this.Load += new System.EventHandler(this.UploadDebugger_List_Load);
            this.Buttons.ResumeLayout(false);
            this.Buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip Buttons;
        private cydavia.WebserviceCaller.ScrollingListView DebugList;
        private System.Windows.Forms.ColumnHeader cID;
        private System.Windows.Forms.ColumnHeader cTime;
        private System.Windows.Forms.ColumnHeader cPortal;
        private System.Windows.Forms.ColumnHeader cAccount;
        private System.Windows.Forms.ColumnHeader cType;
        private System.Windows.Forms.ColumnHeader cTarget;
        private System.Windows.Forms.ColumnHeader cError;
        private System.Windows.Forms.ToolStripButton bRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox iQuery;
        private System.Windows.Forms.Timer QueryTimer;
        private System.Windows.Forms.ColumnHeader cRuntime;
    }
}
