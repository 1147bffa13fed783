/*
 * Creates or edits a portal server record through the "portalserver" web service. A null server
 * Ini means create mode: API, name, company and owner email are entered and the domain fields stay
 * disabled. Otherwise the stored fields are shown read-only and only the main domain and the extra
 * domain list can change. On save, edit mode first checks DNS for every domain via CheckDns; then
 * a config Ini is built, passwords are gathered (for new servers partly through
 * ServerDetailsDialog) and AddServer or UpdateServer is sent. Cancelled becomes false only when
 * the service accepts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using cydavia.OpenPortal;
using cydavia.WebserviceCaller;

namespace cydavia.Briefportal
{
	public class ServerDialog : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox iCompany;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox iEmail;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox iDomain;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.LinkLabel bTest;
		private System.Windows.Forms.GroupBox gDomains;
		private System.Windows.Forms.ListView DomainList;
		private System.Windows.Forms.ColumnHeader cDomain;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton bAdd;
		private System.Windows.Forms.ToolStripButton bDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bTestDomain;
		private System.Windows.Forms.Label lInfo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox iAPI;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// usedNamed lists names already taken and is consulted only in create mode; cert is handed
		/// to CryptTool to decrypt stored passwords.
		/// </summary>
		public ServerDialog(List<string> usedNamed, Ini server, X509Certificate2 cert)
		{
			Cancelled = true;
			Cert = cert;
      UsedNames = usedNamed;
      Server = server;
      
			InitializeComponent();
			
      // The ADR placeholder in the info text becomes the server IP, or "[IP]" when no config
      // exists, which is always so in create mode.
      lInfo.Text = lInfo.Text.Replace("ADR",Server!=null && Server.ContainsKey("config") ? Server.AsIni("config")["ip"] : "[IP]");
			
      DomainList.ListViewItemSorter = new ListViewSort(DomainList,0);
      
      // Create mode: the domain fields need a saved server and its IP, so they are disabled and
      // the API defaults to index 0.
      if (Server==null)
      {
        iDomain.Enabled = false;
        gDomains.Enabled = false;
        iAPI.SelectedIndex = 0;
        SetButtons();
        return;
      }
      
      iAPI.Enabled = false;
      
      iName.Text = server["name"];
      iName.ReadOnly = true;
      
      Ini config = server.AsIni("config");
      
      // Maps the stored API to the combo index: "hetzner" is 0, "vipanel" or an empty value is 1,
      // anything else such as "none" is 2.
      switch (config["api"])
			{
				case "hetzner": iAPI.SelectedIndex = 0; break;
				case "vipanel":
				case "": iAPI.SelectedIndex = 1; break;
				default: iAPI.SelectedIndex = 2; break;
			}
      
      iCompany.Text = config["company"];
      iCompany.ReadOnly = true;

      iEmail.Text = config["owner"];
      iEmail.ReadOnly = true;
      
			iDomain.Text = config["domain"];
      
			DomainList.SuspendLayout();
			DomainList.BeginUpdate();
			
			// The domains entry is comma-separated; empty pieces are skipped, so "a.de,,b.de"
			// yields two items.
			foreach (string domain in Server.AsIni("config")["domains"].Split(",".ToCharArray()))
			{
				if (domain=="") continue;
				
				ListViewItem item = new ListViewItem();
				item.Text = domain;
				DomainList.Items.Add(item);
			}
			
			DomainList.EndUpdate();
			DomainList.ResumeLayout(true);
      
      SetButtons();
    }
    
    /// <summary>
    /// Starts true and is cleared only by a save the service accepted.
    /// </summary>
    public bool Cancelled {get;set;}
    public X509Certificate2 Cert {get;set;}
    public Ini Server {get;set;}
    public List<string> UsedNames {get;private set;}
    
    /// <summary>
    /// Applied to the lowercased name: "Web01" becomes "web01" and matches, "1web" fails because
    /// the first character must be a letter.
    /// </summary>
    private static readonly Regex RX_NAME = new Regex("^[a-z][a-z|0-9]*$",RegexOptions.Compiled);
    
    private void SetButtons()
    {
      bSave.Enabled = RX_NAME.IsMatch(iName.Text.ToLower()) &&
                      iCompany.Text!="" && iEmail.Text!="";
      
      bTest.Enabled = iDomain.Text!="";
      
			// Delete and Test for the list act on the selection, so both need at least one
			// selected item.
			bTestDomain.Enabled = bDelete.Enabled = DomainList.SelectedItems.Count>0;
    }
    
    private void iName_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void iCompany_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void iEmail_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void iDomain_TextChanged(object sender, EventArgs e)
    {
      SetButtons();
    }
    
    /// <summary>
    /// Returns true when the service replies with an empty text; any other reply is the rejection
    /// reason and is shown as a warning. Exceptions are shown and count as failure. quietOnSuccess
    /// suppresses only the success message.
    /// </summary>
    public bool CheckDns(string domain, bool quietOnSuccess = true)
    {
    	try
    	{
    		Ini request = new Ini();
    		
    		request["sid"] = WebserviceRequest.SessionId;
    		request["ip"] = Server.AsIni("config")["ip"];
    		request["domain"] = domain;
    		            
      	string reply = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"),"CheckDnsConfig",request);
      	
				if (!string.IsNullOrEmpty(reply))
				{
					MessageBox.Show("Die DNS Konfiguration der Domain \""+domain+"\" wurde nicht akzeptiert:\n\n"+reply,"DNS Fehler", MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
				
				if (!quietOnSuccess) MessageBox.Show("Die DNS Konfiguration der Domain wurde akzeptiert.","DNS OK", MessageBoxButtons.OK,MessageBoxIcon.Information);
      	return true;
    	}
    	catch (Exception x)
    	{
    		MessageBox.Show(x.ToString(),"Ausnahmefehler", MessageBoxButtons.OK,MessageBoxIcon.Error);
    		return false;
    	}
    }
        
    private void bSave_Click(object sender, EventArgs e)
    {
    	List<string> domains = null;
    	
    	// Edit mode validates DNS before anything is sent; each failure aborts the save after
    	// CheckDns has shown its message. Domains are stored lowercased.
    	if (Server!=null)
    	{
    		// pre check for valid dns config
    		if (iDomain.Text!="" && !CheckDns(iDomain.Text)) return;
    		
    		domains = new List<string>();
    		foreach (ListViewItem li in DomainList.Items)
    		{
    			if (!CheckDns(li.Text)) return;
    			domains.Add(li.Text.ToLower());
    		}
    	}
    	
    	Ini data = new Ini();
    	Ini config;
    	        
      if (Server==null)
      {
				// The name is compared lowercased, the same form that is sent as "name".
				if (UsedNames.Contains(iName.Text.ToLower()))
				{
					MessageBox.Show("Der angegebene Name wird bereits verwendet und ist nicht mehr verfügbar.","Name nicht verfügbar", MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
      	
      	data["name"] = iName.Text.ToLower();
      	
      	config = new Ini();

				// Inverse of the constructor mapping: index 0, 1 and 2 become "hetzner", "vipanel"
				// and "none".
				switch (iAPI.SelectedIndex)
				{
					case 0: config["api"] = "hetzner"; break;
					case 1: config["api"] = "vipanel"; break;
					case 2: config["api"] = "none"; break;
					default:
						MessageBox.Show("Die gewählte VCloud API wird nicht unterstützt.","VCloud API ändern", MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
				}

				config["dev"] = WebserviceRequest.Environment["dev"];                
      	config["company"] = iCompany.Text;
      	config["owner"] = iEmail.Text.ToLower();
      }
      else
      {
      	config = Server.AsIni("config");
      	// The existing config is reused and passed through CryptTool.RemovePasswords before domain
      	// and domains are overwritten.
      	config.AcceptEmpty = true;
      	
      	CryptTool.RemovePasswords(config);

      	config["domain"] = iDomain.Text.ToLower();
      	// The checked list is written back comma-separated, e.g. "a.de,b.de", the format the
      	// constructor splits.
      	config["domains"] = string.Join(",",domains.ToArray());
      }
      
    	Ini request = new Ini();
    	
    	request["sid"] = WebserviceRequest.SessionId;
      
      if (Server!=null)
      {
      	request["id"] = Server["id"];
      	
      	// UpdateServer needs the decrypted root password; an empty or null result aborts the save.
      	string pwd = CryptTool.DecryptPassword(Server,WebserviceRequest.AccountId,Cert,false,"pwd");
      	if (string.IsNullOrEmpty(pwd))
      	{
      		MessageBox.Show("Das Server root Passwort konnte nicht entschlüsselt werden.","Fehler", MessageBoxButtons.OK,MessageBoxIcon.Error);
      		return;
      	}

      	request["pwd"] = pwd;
      }
      else
      {
      	request["pwd"] = "";
	
				// For "none" and "hetzner" the ID, IP and root password come from
				// ServerDetailsDialog, which fills config; cancelling it aborts the save.
				if (config["api"]=="none" || config["api"]=="hetzner")
				{
      		using (ServerDetailsDialog dialog = new ServerDetailsDialog(config))
      		{
      			dialog.ShowDialog();
      			if (dialog.Cancelled) return;

      			// The dialog's "rawpwd" entry is copied into config and the request, then set to
      			// null in config.
      			config["pwd"] = request["pwd"] = config["rawpwd"];
      			config["rawpwd"] = null;
      		}
				}

      	// "none" needs no API password; otherwise the key is the API name plus "pwd", e.g.
      	// "hetznerpwd". Only null aborts; an empty result is sent.
      	string apipwd = config["api"]=="none" ? "" : CryptTool.DecryptPassword(WebserviceRequest.AccountMeta[config["api"]+"pwd"],Cert,false);
      	
				if (apipwd==null)
      	{
      		MessageBox.Show("Das VServer API Passwort konnte nicht entschlüsselt werden.","Fehler", MessageBoxButtons.OK,MessageBoxIcon.Error);
      		return;
      	}
      	
      	request["apipwd"] = apipwd;
      }
      
      data["config"] = config.AsString;
      request["data"] = data.AsString;
      
      try
      {
      	// AddServer must return an integer ID of at least 1, e.g. "42"; UpdateServer must return
      	// exactly "1". Any other reply, such as "0", counts as rejected.
      	string reply = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"),Server==null ? "AddServer" : "UpdateServer",request);

      	int newid = 0;
      	if (Server==null) int.TryParse(reply,out newid);
      	if ((Server==null && newid<1) || (Server!=null && reply!="1"))
      	{
      		MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.","Fehlgeschlagen", MessageBoxButtons.OK,MessageBoxIcon.Error);
      		return;
      	}
      }
      catch (Exception x)
      {
      	MessageBox.Show(x.ToString(),"Ausnahmefehler", MessageBoxButtons.OK,MessageBoxIcon.Error);
      	return;
      }
      
      Cancelled = false;
      Close();
    }

    private void bCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void bTest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      CheckDns(iDomain.Text,false);
    }

    private void bAdd_Click(object sender, EventArgs e)
    {
			using (ServerDomainDialog dialog = new ServerDomainDialog(this))
			{
				dialog.ShowDialog();
				if (dialog.Cancelled) return;
				
				ListViewItem item = new ListViewItem();
				item.Text = dialog.Domain;
				DomainList.Items.Add(item);
			}
    }

    private void bDelete_Click(object sender, EventArgs e)
    {
			List<ListViewItem> toDelete = new List<ListViewItem>();
			
			// Selected items are copied first, because removing items from the list while
			// enumerating SelectedItems would change the collection being iterated.
			foreach (ListViewItem item in DomainList.SelectedItems)
				toDelete.Add(item);
				
			DomainList.SuspendLayout();
			DomainList.BeginUpdate();
			
			foreach (ListViewItem item in toDelete)
				DomainList.Items.Remove(item);
				
			DomainList.EndUpdate();
			DomainList.ResumeLayout(true);
    }

    private void DomainList_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void bTestDomain_Click(object sender, EventArgs e)
    {
    	// Stops at the first failing domain, whose warning CheckDns has already shown; the summary
    	// appears only when every selected domain passes.
    	foreach (ListViewItem item in DomainList.SelectedItems)
    		if (!CheckDns(item.Text,true)) return;
    		
   		MessageBox.Show("Die DNS Konfiguration der Domain(s) wurde akzeptiert.","DNS OK", MessageBoxButtons.OK,MessageBoxIcon.Information);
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
			this.iName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.iCompany = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.iEmail = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.iDomain = new System.Windows.Forms.TextBox();
			this.bSave = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.bTest = new System.Windows.Forms.LinkLabel();
			this.gDomains = new System.Windows.Forms.GroupBox();
			this.DomainList = new System.Windows.Forms.ListView();
			this.cDomain = new System.Windows.Forms.ColumnHeader();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.bAdd = new System.Windows.Forms.ToolStripButton();
			this.bDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bTestDomain = new System.Windows.Forms.ToolStripButton();
			this.lInfo = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.iAPI = new System.Windows.Forms.ComboBox();
			this.gDomains.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// iName
			// 
			this.iName.Location = new System.Drawing.Point(127, 39);
			this.iName.Name = "iName";
			this.iName.Size = new System.Drawing.Size(245, 20);
			this.iName.TabIndex = 1;
			this.iName.TextChanged += new System.EventHandler(this.iName_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Firma:";
			// 
			// iCompany
			// 
			this.iCompany.Location = new System.Drawing.Point(127, 65);
			this.iCompany.Name = "iCompany";
			this.iCompany.Size = new System.Drawing.Size(245, 20);
			this.iCompany.TabIndex = 3;
			this.iCompany.TextChanged += new System.EventHandler(this.iCompany_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Emailadresse:";
			// 
			// iEmail
			// 
			this.iEmail.Location = new System.Drawing.Point(127, 91);
			this.iEmail.Name = "iEmail";
			this.iEmail.Size = new System.Drawing.Size(245, 20);
			this.iEmail.TabIndex = 5;
			this.iEmail.TextChanged += new System.EventHandler(this.iEmail_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Domain (falls vorhnd.):";
			// 
			// iDomain
			// 
			this.iDomain.Location = new System.Drawing.Point(127, 117);
			this.iDomain.Name = "iDomain";
			this.iDomain.Size = new System.Drawing.Size(199, 20);
			this.iDomain.TabIndex = 7;
			this.iDomain.TextChanged += new System.EventHandler(this.iDomain_TextChanged);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(216, 365);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(75, 23);
			this.bSave.TabIndex = 8;
			this.bSave.Text = "&Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(297, 365);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 9;
			this.bCancel.Text = "Abbr&echen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bTest
			// 
			this.bTest.AutoSize = true;
			this.bTest.Location = new System.Drawing.Point(332, 120);
			this.bTest.Name = "bTest";
			this.bTest.Size = new System.Drawing.Size(40, 13);
			this.bTest.TabIndex = 10;
			this.bTest.TabStop = true;
			this.bTest.Text = "Testen";
			this.bTest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bTest_LinkClicked);
			// 
			// gDomains
			// 
			this.gDomains.Controls.Add(this.DomainList);
			this.gDomains.Controls.Add(this.toolStrip1);
			this.gDomains.Location = new System.Drawing.Point(12, 175);
			this.gDomains.Name = "gDomains";
			this.gDomains.Size = new System.Drawing.Size(360, 184);
			this.gDomains.TabIndex = 11;
			this.gDomains.TabStop = false;
			this.gDomains.Text = "Zusätzliche Domains";
			// 
			// DomainList
			// 
			this.DomainList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cDomain});
			this.DomainList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DomainList.FullRowSelect = true;
			this.DomainList.GridLines = true;
			this.DomainList.HideSelection = false;
			this.DomainList.Location = new System.Drawing.Point(3, 41);
			this.DomainList.Name = "DomainList";
			this.DomainList.ShowItemToolTips = true;
			this.DomainList.Size = new System.Drawing.Size(354, 140);
			this.DomainList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.DomainList.TabIndex = 1;
			this.DomainList.UseCompatibleStateImageBehavior = false;
			this.DomainList.View = System.Windows.Forms.View.Details;
			this.DomainList.SelectedIndexChanged += new System.EventHandler(this.DomainList_SelectedIndexChanged);
			// 
			// cDomain
			// 
			this.cDomain.Text = "Domain";
			this.cDomain.Width = 320;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bDelete,
            this.toolStripSeparator1,
            this.bTestDomain});
			this.toolStrip1.Location = new System.Drawing.Point(3, 16);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(354, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// bAdd
			// 
			this.bAdd.Image = global::cydavia.Briefportal.Properties.Resources.add;
			this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(89, 22);
			this.bAdd.Text = "Hinzufügen";
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// bDelete
			// 
			this.bDelete.Image = global::cydavia.Briefportal.Properties.Resources.delete;
			this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(71, 22);
			this.bDelete.Text = "Löschen";
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// bTestDomain
			// 
			this.bTestDomain.Image = global::cydavia.Briefportal.Properties.Resources.bug_yellow;
			this.bTestDomain.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bTestDomain.Name = "bTestDomain";
			this.bTestDomain.Size = new System.Drawing.Size(60, 22);
			this.bTestDomain.Text = "Testen";
			this.bTestDomain.Click += new System.EventHandler(this.bTestDomain_Click);
			// 
			// lInfo
			// 
			this.lInfo.AutoEllipsis = true;
			this.lInfo.BackColor = System.Drawing.SystemColors.Info;
			this.lInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lInfo.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lInfo.Location = new System.Drawing.Point(12, 140);
			this.lInfo.Name = "lInfo";
			this.lInfo.Size = new System.Drawing.Size(360, 32);
			this.lInfo.TabIndex = 12;
			this.lInfo.Text = "A Record und ein MX Record der Domain müssen auf die IP Adresse ADR zeigen (bzw." +
    " der MX Record auf die Domain).";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "VCloud API:";
			// 
			// iAPI
			// 
			this.iAPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iAPI.FormattingEnabled = true;
			this.iAPI.Items.AddRange(new object[] {
            "Hetzner",
            "vipanel",
            "Ohne API"});
			this.iAPI.Location = new System.Drawing.Point(127, 12);
			this.iAPI.Name = "iAPI";
			this.iAPI.Size = new System.Drawing.Size(121, 21);
			this.iAPI.TabIndex = 14;
			// 
			// ServerDialog
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 404);
			this.Controls.Add(this.iAPI);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lInfo);
			this.Controls.Add(this.gDomains);
			this.Controls.Add(this.bTest);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.iDomain);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.iEmail);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.iCompany);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.iName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Portalserver";
			this.gDomains.ResumeLayout(false);
			this.gDomains.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
  }
}
