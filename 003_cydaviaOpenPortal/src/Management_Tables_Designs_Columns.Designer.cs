namespace cydavia.OpenPortal
{
  partial class Management_Tables_Designs_Columns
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
      this.ColList = new System.Windows.Forms.ListView();
      this.cField = new System.Windows.Forms.ColumnHeader();
      this.cCaption = new System.Windows.Forms.ColumnHeader();
      this.cAlign = new System.Windows.Forms.ColumnHeader();
      this.cType = new System.Windows.Forms.ColumnHeader();
      this.cTable = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // ColList
      // 
      this.ColList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cField,
            this.cCaption,
            this.cAlign,
            this.cType,
            this.cTable});
      this.ColList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ColList.FullRowSelect = true;
      this.ColList.GridLines = true;
      this.ColList.HideSelection = false;
      this.ColList.Location = new System.Drawing.Point(0, 0);
      this.ColList.MultiSelect = false;
      this.ColList.Name = "ColList";
      this.ColList.ShowItemToolTips = true;
      this.ColList.Size = new System.Drawing.Size(679, 366);
      this.ColList.TabIndex = 0;
      this.ColList.UseCompatibleStateImageBehavior = false;
      this.ColList.View = System.Windows.Forms.View.Details;
      // 
      // cField
      // 
      this.cField.Text = "Field";
      this.cField.Width = 120;
      // 
      // cCaption
      // 
      this.cCaption.Text = "Caption";
      this.cCaption.Width = 120;
      // 
      // cAlign
      // 
      this.cAlign.Text = "Align";
      // 
      // cType
      // 
      this.cType.Text = "Type";
      this.cType.Width = 120;
      // 
      // cTable
      // 
      this.cTable.Text = "In table";
      this.cTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // Management_Tables_Designs_Columns
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ColList);
      this.Name = "Management_Tables_Designs_Columns";
      this.Size = new System.Drawing.Size(679, 366);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.ListView ColList;
    private System.Windows.Forms.ColumnHeader cField;
    private System.Windows.Forms.ColumnHeader cCaption;
    private System.Windows.Forms.ColumnHeader cAlign;
    private System.Windows.Forms.ColumnHeader cType;
    private System.Windows.Forms.ColumnHeader cTable;
  }
}
