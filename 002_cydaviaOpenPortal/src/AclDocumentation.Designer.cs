namespace cydavia.OpenPortal
  {
  partial class AclDocumentation
    {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
      {
      if (disposing && (this.components != null))
        {
        this.components.Dispose();
        }
      base.Dispose(disposing);
      }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      this.HTML = new System.Windows.Forms.WebBrowser();
      this.iDocs = new System.Windows.Forms.ComboBox();
      this.bClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // HTML
      // 
      this.HTML.AllowWebBrowserDrop = false;
      this.HTML.Dock = System.Windows.Forms.DockStyle.Fill;
      this.HTML.IsWebBrowserContextMenuEnabled = false;
      this.HTML.Location = new System.Drawing.Point(0, 21);
      this.HTML.MinimumSize = new System.Drawing.Size(20, 20);
      this.HTML.Name = "HTML";
      this.HTML.ScriptErrorsSuppressed = true;
      this.HTML.Size = new System.Drawing.Size(494, 366);
      this.HTML.TabIndex = 0;
      this.HTML.WebBrowserShortcutsEnabled = false;
      // 
      // iDocs
      // 
      this.iDocs.Dock = System.Windows.Forms.DockStyle.Top;
      this.iDocs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.iDocs.FormattingEnabled = true;
      this.iDocs.Location = new System.Drawing.Point(0, 0);
      this.iDocs.Name = "iDocs";
      this.iDocs.Size = new System.Drawing.Size(494, 21);
      this.iDocs.Sorted = true;
      this.iDocs.TabIndex = 1;
      this.iDocs.SelectedIndexChanged += new System.EventHandler(this.iDocs_SelectedIndexChanged);
      // 
      // bClose
      // 
      this.bClose.Location = new System.Drawing.Point(318, 75);
      this.bClose.Name = "bClose";
      this.bClose.Size = new System.Drawing.Size(75, 23);
      this.bClose.TabIndex = 2;
      this.bClose.UseVisualStyleBackColor = true;
      this.bClose.Click += new System.EventHandler(this.bClose_Click);
      // 
      // AclDocumentation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bClose;
      this.ClientSize = new System.Drawing.Size(494, 387);
      this.Controls.Add(this.HTML);
      this.Controls.Add(this.iDocs);
      this.Controls.Add(this.bClose);
      this.Name = "AclDocumentation";
      this.ShowIcon = false;
      this.Text = "ACL documentation";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AclDocumentation_FormClosed);
      this.ResumeLayout(false);

      }

    #endregion

    private System.Windows.Forms.WebBrowser HTML;
    private System.Windows.Forms.ComboBox iDocs;
    private System.Windows.Forms.Button bClose;
    }
  }
