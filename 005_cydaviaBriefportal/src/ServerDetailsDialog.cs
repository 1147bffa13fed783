/*
 * Collects a server ID, an IPv4 address and a root password typed twice, and writes them into the
 * Ini passed to the constructor. Non-empty values already stored under "server" and "ip" are shown
 * and locked, so only the missing ones are typed. Each text change re-runs SetButtons, and the OK
 * handler validates before storing anything. Cancelled stays true unless that handler reaches its
 * end, so callers must check it after ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using S = System.Net.Sockets;

using cydavia.WebserviceCaller;

namespace cydavia.Briefportal
{
	public class ServerDetailsDialog : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox iIp;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox iPwd;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox iPwdB;
		private System.Windows.Forms.Button bOk;
		private System.Windows.Forms.Button bCancel;
		private System.ComponentModel.IContainer components = null;
		
		public ServerDetailsDialog(Ini config)
		{
      Config = config;
      // Stays true for Cancel, the Escape key (bCancel is the CancelButton) or the close box; only
      // BOk_Click clears it.
      Cancelled = true;
      
      InitializeComponent();

      iId.Text = config["server"];
      // A prefilled value is locked; an empty one stays editable.
      if (iId.Text!="") iId.Enabled = false;
      
      iIp.Text = config["ip"];
      if (iIp.Text!="") iIp.Enabled = false;
            
      // Called explicitly because assigning an empty text to an already empty box raises no
      // TextChanged, so OK would otherwise keep its designer state.
      SetButtons();
    }
    
    public bool Cancelled {get;private set;}
    public Ini Config {get;private set;}
    
    private void SetButtons()
    {
      // OK needs all four fields filled and both passwords equal: "abc"/"abc" enables it,
      // "abc"/"abd" keeps it disabled. Format checks wait for the click.
      bOk.Enabled = iId.Text!="" && iIp.Text!="" &&
                    iPwd.Text!="" && iPwd.Text==iPwdB.Text;
    }
    
    private void IId_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }
    
    private void IIp_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }
    
    private void IPwd_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void IPwdB_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void BOk_Click(object sender, EventArgs e)
    {
      int id;
      // Rejects non-numbers and values below 1, e.g. "0" or "x7"; "12" passes.
      if (!int.TryParse(iId.Text,out id) || id<1)
      {
        MessageBox.Show("Die Server ID muss eine natürliche ganze Zahl sein.","Ungültige Server ID", MessageBoxButtons.OK,MessageBoxIcon.Error);
        return;
      }
            
      IPAddress ip;
      // Only IPv4 is accepted; a valid IPv6 text like "::1" parses but fails the address family
      // check, and a short form like "10.1.2" fails as it doesn't read back the same.
      if (!IPAddress.TryParse(iIp.Text,out ip) || ip.AddressFamily!=S.AddressFamily.InterNetwork || ip.ToString()!=iIp.Text)
      {
        MessageBox.Show("Die IP Adresse muss eine gültige IPv4 Adresse sein.","Ungültige IP Adresse", MessageBoxButtons.OK,MessageBoxIcon.Error);
        return;
      }
      
      // Values are stored only after both checks pass; the password goes under "rawpwd" exactly as
      // typed.
      Config["server"] = iId.Text;
      Config["ip"] = iIp.Text;
      Config["rawpwd"] = iPwd.Text;
      Cancelled = false;
      Close();
    }

    private void BCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.iId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.iIp = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.iPwd = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.iPwdB = new System.Windows.Forms.TextBox();
			this.bOk = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "ID:";
			// 
			// iId
			// 
			this.iId.Location = new System.Drawing.Point(127, 12);
			this.iId.Name = "iId";
			this.iId.Size = new System.Drawing.Size(245, 20);
			this.iId.TabIndex = 1;
			this.iId.TextChanged += new System.EventHandler(this.IId_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "IPv4 Adresse:";
			// 
			// iIp
			// 
			this.iIp.Location = new System.Drawing.Point(128, 38);
			this.iIp.Name = "iIp";
			this.iIp.Size = new System.Drawing.Size(244, 20);
			this.iIp.TabIndex = 3;
			this.iIp.TextChanged += new System.EventHandler(this.IIp_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "root Passwort:";
			// 
			// iPwd
			// 
			this.iPwd.Location = new System.Drawing.Point(128, 64);
			this.iPwd.Name = "iPwd";
			this.iPwd.Size = new System.Drawing.Size(244, 20);
			this.iPwd.TabIndex = 5;
			this.iPwd.UseSystemPasswordChar = true;
			this.iPwd.TextChanged += new System.EventHandler(this.IPwd_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Passwort wiederholen:";
			// 
			// iPwdB
			// 
			this.iPwdB.Location = new System.Drawing.Point(127, 90);
			this.iPwdB.Name = "iPwdB";
			this.iPwdB.Size = new System.Drawing.Size(245, 20);
			this.iPwdB.TabIndex = 7;
			this.iPwdB.UseSystemPasswordChar = true;
			this.iPwdB.TextChanged += new System.EventHandler(this.IPwdB_TextChanged);
			// 
			// bOk
			// 
			this.bOk.Location = new System.Drawing.Point(216, 116);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(75, 23);
			this.bOk.TabIndex = 8;
			this.bOk.Text = "&Ok";
			this.bOk.UseVisualStyleBackColor = true;
			this.bOk.Click += new System.EventHandler(this.BOk_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 116);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 9;
			this.bCancel.Text = "Abbr&echen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.BCancel_Click);
			// 
			// ServerDetailsDialog
			// 
			this.AcceptButton = this.bOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 155);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.iPwdB);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.iPwd);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.iIp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.iId);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerDetailsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Server Details";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
  }
}
