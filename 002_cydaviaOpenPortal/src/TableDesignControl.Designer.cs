using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.OpenPortal {
    partial class TableDesignControl {
        IContainer components = null;

        public ToolStrip Pagination;
        System.Windows.Forms.ListView ListView;
        public ToolStrip Options;
        public ToolStripButton bFirst;
        public ToolStripButton bPrev;
        public ToolStripButton bNext;
        public ToolStripButton bLast;
        public ToolStripLabel lPager;
        public ToolStripSeparator toolStripSeparator1;
        public ToolStripLabel lSelection;
        public ToolStripButton bRefresh;
        public ToolStripSeparator toolStripSeparator2;
        public ToolStripButton bAdd;
        public ToolStripButton bEdit;
        public ToolStripButton bDelete;
        public ToolStripSeparator toolStripSeparator3;
        public ToolStripLabel lQuery;
        public ToolStripTextBox iQuery;
        public ToolStripButton bQuery;
        public ToolStripSeparator toolStripSeparator4;
        public ToolStripButton bEmpty;
        ToolStripSeparator toolStripSeparator5;
        public ToolStripButton bACL;
        public Timer QueryTimer;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableDesignControl));
            this.ListView = new System.Windows.Forms.ListView();
            this.Pagination = new ToolStrip();
            this.bFirst = new ToolStripButton();
            this.bPrev = new ToolStripButton();
            this.lPager = new ToolStripLabel();
            this.bNext = new ToolStripButton();
            this.bLast = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.lSelection = new ToolStripLabel();
            this.Options = new ToolStrip();
            this.bRefresh = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.bAdd = new ToolStripButton();
            this.bEdit = new ToolStripButton();
            this.bDelete = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.lQuery = new ToolStripLabel();
            this.iQuery = new ToolStripTextBox();
            this.bQuery = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.bEmpty = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.bACL = new ToolStripButton();
            this.QueryTimer = new Timer(this.components);
            this.Pagination.SuspendLayout();
            this.Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListView
            // 
            this.ListView.Dock = DockStyle.Fill;
            this.ListView.FullRowSelect = true;
            this.ListView.GridLines = true;
            this.ListView.HideSelection = false;
            this.ListView.Location = new Point(0, 25);
            this.ListView.Name = "ListView";
            this.ListView.ShowItemToolTips = true;
            this.ListView.Size = new Size(772, 424);
            this.ListView.TabIndex = 0;
            this.ListView.UseCompatibleStateImageBehavior = false;
            this.ListView.View = View.Details;
            this.ListView.ColumnClick += new ColumnClickEventHandler(this.ListView_ColumnClick);
            this.ListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            this.ListView.MouseDoubleClick += new MouseEventHandler(this.ListView_MouseDoubleClick);
            // 
            // Pagination
            // 
            this.Pagination.Dock = DockStyle.Bottom;
            this.Pagination.Items.AddRange(new ToolStripItem[] {
                this.bFirst,
                this.bPrev,
                this.lPager,
                this.bNext,
                this.bLast,
                this.toolStripSeparator1,
                this.lSelection});
            this.Pagination.Location = new Point(0, 449);
            this.Pagination.Name = "Pagination";
            this.Pagination.Size = new Size(772, 25);
            this.Pagination.TabIndex = 1;
            // 
            // bFirst
            // 
            this.bFirst.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bFirst.Image = (Image)resources.GetObject("bFirst.Image");
            this.bFirst.ImageTransparentColor = Color.Magenta;
            this.bFirst.Name = "bFirst";
            this.bFirst.Size = new Size(23, 22);
            this.bFirst.Text = "|<";
            this.bFirst.ToolTipText = "First page";
            this.bFirst.Click += new System.EventHandler(this.BFirst_Click);
            // 
            // bPrev
            // 
            this.bPrev.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bPrev.Image = (Image)resources.GetObject("bPrev.Image");
            this.bPrev.ImageTransparentColor = Color.Magenta;
            this.bPrev.Name = "bPrev";
            this.bPrev.Size = new Size(23, 22);
            this.bPrev.Text = "<";
            this.bPrev.ToolTipText = "Previous page";
            this.bPrev.Click += new System.EventHandler(this.BPrev_Click);
            // 
            // lPager
            // 
            this.lPager.Name = "lPager";
            this.lPager.Size = new Size(0, 22);
            this.lPager.ToolTipText = "Records in view / total (page / pages)";
            // 
            // bNext
            // 
            this.bNext.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bNext.Image = (Image)resources.GetObject("bNext.Image");
            this.bNext.ImageTransparentColor = Color.Magenta;
            this.bNext.Name = "bNext";
            this.bNext.Size = new Size(23, 22);
            this.bNext.Text = ">";
            this.bNext.ToolTipText = "Next page";
            this.bNext.Click += new System.EventHandler(this.BNext_Click);
            // 
            // bLast
            // 
            this.bLast.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bLast.Image = (Image)resources.GetObject("bLast.Image");
            this.bLast.ImageTransparentColor = Color.Magenta;
            this.bLast.Name = "bLast";
            this.bLast.Size = new Size(23, 22);
            this.bLast.Text = ">|";
            this.bLast.ToolTipText = "Last page";
            this.bLast.Click += new System.EventHandler(this.BLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // lSelection
            // 
            this.lSelection.Name = "lSelection";
            this.lSelection.Size = new Size(0, 22);
            this.lSelection.ToolTipText = "Number of selected records";
            // 
            // Options
            // 
            this.Options.Items.AddRange(new ToolStripItem[] {
                this.bRefresh,
                this.toolStripSeparator2,
                this.bAdd,
                this.bEdit,
                this.bDelete,
                this.toolStripSeparator3,
                this.lQuery,
                this.iQuery,
                this.bQuery,
                this.toolStripSeparator4,
                this.bEmpty,
                this.toolStripSeparator5,
                this.bACL});
            this.Options.Location = new Point(0, 0);
            this.Options.Name = "Options";
            this.Options.Size = new Size(772, 25);
            this.Options.TabIndex = 2;
            // 
            // bRefresh
            // 
            this.bRefresh.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bRefresh.Image = (Image)resources.GetObject("bRefresh.Image");
            this.bRefresh.ImageTransparentColor = Color.Magenta;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new Size(50, 22);
            this.bRefresh.Text = "Refresh";
            this.bRefresh.Click += new System.EventHandler(this.BRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // bAdd
            // 
            this.bAdd.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bAdd.Image = (Image)resources.GetObject("bAdd.Image");
            this.bAdd.ImageTransparentColor = Color.Magenta;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new Size(33, 22);
            this.bAdd.Text = "Add";
            this.bAdd.Click += new System.EventHandler(this.BAdd_Click);
            // 
            // bEdit
            // 
            this.bEdit.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bEdit.Image = (Image)resources.GetObject("bEdit.Image");
            this.bEdit.ImageTransparentColor = Color.Magenta;
            this.bEdit.Name = "bEdit";
            this.bEdit.Size = new Size(31, 22);
            this.bEdit.Text = "Edit";
            this.bEdit.Click += new System.EventHandler(this.BEdit_Click);
            // 
            // bDelete
            // 
            this.bDelete.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bDelete.Image = (Image)resources.GetObject("bDelete.Image");
            this.bDelete.ImageTransparentColor = Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new Size(44, 22);
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.BDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // lQuery
            // 
            this.lQuery.Name = "lQuery";
            this.lQuery.Size = new Size(42, 22);
            this.lQuery.Text = "Query:";
            // 
            // iQuery
            // 
            this.iQuery.Name = "iQuery";
            this.iQuery.Size = new Size(100, 25);
            this.iQuery.ToolTipText = "Query string";
            this.iQuery.TextChanged += new System.EventHandler(this.IQuery_TextChanged);
            // 
            // bQuery
            // 
            this.bQuery.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bQuery.Image = (Image)resources.GetObject("bQuery.Image");
            this.bQuery.ImageTransparentColor = Color.Magenta;
            this.bQuery.Name = "bQuery";
            this.bQuery.Size = new Size(23, 22);
            this.bQuery.Text = ">";
            this.bQuery.ToolTipText = "Send query";
            this.bQuery.Visible = false;
            this.bQuery.Click += new System.EventHandler(this.BRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // bEmpty
            // 
            this.bEmpty.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bEmpty.Image = (Image)resources.GetObject("bEmpty.Image");
            this.bEmpty.ImageTransparentColor = Color.Magenta;
            this.bEmpty.Name = "bEmpty";
            this.bEmpty.Size = new Size(74, 22);
            this.bEmpty.Text = "Empty table";
            this.bEmpty.Click += new System.EventHandler(this.BEmpty_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            // 
            // bACL
            // 
            this.bACL.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.bACL.ImageTransparentColor = Color.Magenta;
            this.bACL.Name = "bACL";
            this.bACL.Size = new Size(74, 22);
            this.bACL.Text = "Permissions";
            this.bACL.Click += new System.EventHandler(this.BACL_Click);
            // 
            // QueryTimer
            // 
            this.QueryTimer.Interval = 300;
            this.QueryTimer.Tick += new System.EventHandler(this.QueryTimer_Tick);
            // 
            // TableDesignControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ListView);
            this.Controls.Add(this.Options);
            this.Controls.Add(this.Pagination);
            this.Name = "TableDesignControl";
            this.Size = new Size(772, 474);
            this.Pagination.ResumeLayout(false);
            this.Pagination.PerformLayout();
            this.Options.ResumeLayout(false);
            this.Options.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
