namespace cydavia.PdfmailerLicensing
{
	partial class PdfmailerLicenseDialog
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lAccount = new System.Windows.Forms.Label();
			this.iAccount = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.iPortal = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.iServer = new System.Windows.Forms.TextBox();
			this.iEnabled = new System.Windows.Forms.CheckBox();
			this.bChooseAccount = new System.Windows.Forms.LinkLabel();
			this.bChoosePortal = new System.Windows.Forms.LinkLabel();
			this.bChooseServer = new System.Windows.Forms.LinkLabel();
			this.iExpires = new System.Windows.Forms.DateTimePicker();
			this.iDoesExpire = new System.Windows.Forms.CheckBox();
			this.bSave = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.Buttons = new System.Windows.Forms.ToolStrip();
			this.bAdd = new System.Windows.Forms.ToolStripButton();
			this.bEdit = new System.Windows.Forms.ToolStripButton();
			this.bDelete = new System.Windows.Forms.ToolStripButton();
			this.SubList = new System.Windows.Forms.ListView();
			this.cID = new System.Windows.Forms.ColumnHeader();
			this.cEnabled = new System.Windows.Forms.ColumnHeader();
			this.cCount = new System.Windows.Forms.ColumnHeader();
			this.cServer = new System.Windows.Forms.ColumnHeader();
			this.cSMTP = new System.Windows.Forms.ColumnHeader();
			this.cSign = new System.Windows.Forms.ColumnHeader();
			this.cArchive = new System.Windows.Forms.ColumnHeader();
			this.cExpires = new System.Windows.Forms.ColumnHeader();
			this.cCreated = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.iCompany = new System.Windows.Forms.TextBox();
			this.Tabs = new System.Windows.Forms.TabControl();
			this.tProduct = new System.Windows.Forms.TabPage();
			this.iUpdateNotification = new System.Windows.Forms.CheckBox();
			this.iVersion = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.iMajorUpdates = new System.Windows.Forms.CheckBox();
			this.iPrivate = new System.Windows.Forms.CheckBox();
			this.iTestLicense = new System.Windows.Forms.CheckBox();
			this.iSingleUser = new System.Windows.Forms.CheckBox();
			this.iPortalAbo = new System.Windows.Forms.CheckBox();
			this.iAbo = new System.Windows.Forms.CheckBox();
			this.iFree = new System.Windows.Forms.CheckBox();
			this.iProduct = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tOptions = new System.Windows.Forms.TabPage();
			this.iDemoArchive = new System.Windows.Forms.CheckBox();
			this.iAddArchiveUserCount = new System.Windows.Forms.CheckBox();
			this.iArchiveUserCount = new System.Windows.Forms.NumericUpDown();
			this.iHaveArchiveUserCount = new System.Windows.Forms.CheckBox();
			this.iSign = new System.Windows.Forms.ComboBox();
			this.iAddSignCount = new System.Windows.Forms.CheckBox();
			this.iSignCount = new System.Windows.Forms.NumericUpDown();
			this.iHaveSignCount = new System.Windows.Forms.CheckBox();
			this.iHaveSign = new System.Windows.Forms.CheckBox();
			this.iType = new System.Windows.Forms.ComboBox();
			this.iHaveType = new System.Windows.Forms.CheckBox();
			this.iAddServer = new System.Windows.Forms.CheckBox();
			this.iAddCount = new System.Windows.Forms.CheckBox();
			this.bEditOptions = new System.Windows.Forms.LinkLabel();
			this.iHaveSMTP = new System.Windows.Forms.CheckBox();
			this.iHaveServer = new System.Windows.Forms.CheckBox();
			this.iHaveCount = new System.Windows.Forms.CheckBox();
			this.iSMTP = new System.Windows.Forms.CheckBox();
			this.iServerOption = new System.Windows.Forms.NumericUpDown();
			this.iCount = new System.Windows.Forms.NumericUpDown();
			this.tSub = new System.Windows.Forms.TabPage();
			this.tDownload = new System.Windows.Forms.TabPage();
			this.bInit = new System.Windows.Forms.Button();
			this.bOpen = new System.Windows.Forms.LinkLabel();
			this.bCopy = new System.Windows.Forms.LinkLabel();
			this.iLink = new System.Windows.Forms.TextBox();
			this.tUser = new System.Windows.Forms.TabPage();
			this.UserList = new cydavia.OpenPortal.ListViewExt();
			this.cUserEmail = new System.Windows.Forms.ColumnHeader();
			this.cUserAccount = new System.Windows.Forms.ColumnHeader();
			this.cUserCreated = new System.Windows.Forms.ColumnHeader();
			this.cUserUsed = new System.Windows.Forms.ColumnHeader();
			this.cUserExpires = new System.Windows.Forms.ColumnHeader();
			this.cUserClient = new System.Windows.Forms.ColumnHeader();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.bDeleteUser = new System.Windows.Forms.ToolStripButton();
			this.tUsage = new System.Windows.Forms.TabPage();
			this.UsageList = new System.Windows.Forms.ListView();
			this.cUsageDate = new System.Windows.Forms.ColumnHeader();
			this.cUsageClient = new System.Windows.Forms.ColumnHeader();
			this.cUsageUser = new System.Windows.Forms.ColumnHeader();
			this.tContract = new System.Windows.Forms.TabPage();
			this.pContract = new System.Windows.Forms.Panel();
			this.gContractCancellation = new System.Windows.Forms.GroupBox();
			this.bCancelContract = new System.Windows.Forms.Button();
			this.iCancelContractDate = new System.Windows.Forms.DateTimePicker();
			this.iCancelContract = new System.Windows.Forms.CheckBox();
			this.gContractData = new System.Windows.Forms.GroupBox();
			this.lContractStart = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lFinalCancelled = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lCancelled = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.iContractId = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.ContractButtons = new System.Windows.Forms.ToolStrip();
			this.bRefreshContract = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bCancelCancel = new System.Windows.Forms.ToolStripButton();
			this.label4 = new System.Windows.Forms.Label();
			this.iPartner = new System.Windows.Forms.ComboBox();
			this.iTest = new System.Windows.Forms.CheckBox();
			this.iTestExpires = new System.Windows.Forms.DateTimePicker();
			this.iCreatePortal = new System.Windows.Forms.CheckBox();
			this.bEnterPortalData = new System.Windows.Forms.LinkLabel();
			this.iAutoDisable = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.iLocale = new System.Windows.Forms.ComboBox();
			this.EmailInfo = new System.Windows.Forms.PictureBox();
			this.EmailInfoTip = new System.Windows.Forms.ToolTip(this.components);
			this.Buttons.SuspendLayout();
			this.Tabs.SuspendLayout();
			this.tProduct.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iVersion)).BeginInit();
			this.tOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iArchiveUserCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iSignCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iServerOption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iCount)).BeginInit();
			this.tSub.SuspendLayout();
			this.tDownload.SuspendLayout();
			this.tUser.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tUsage.SuspendLayout();
			this.tContract.SuspendLayout();
			this.pContract.SuspendLayout();
			this.gContractCancellation.SuspendLayout();
			this.gContractData.SuspendLayout();
			this.ContractButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EmailInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// lAccount
			// 
			this.lAccount.AutoSize = true;
			this.lAccount.Location = new System.Drawing.Point(12, 15);
			this.lAccount.Name = "lAccount";
			this.lAccount.Size = new System.Drawing.Size(86, 13);
			this.lAccount.TabIndex = 0;
			this.lAccount.Text = "Account / Email:";
			// 
			// iAccount
			// 
			this.iAccount.Location = new System.Drawing.Point(127, 12);
			this.iAccount.Name = "iAccount";
			this.iAccount.Size = new System.Drawing.Size(195, 20);
			this.iAccount.TabIndex = 1;
			this.iAccount.TextChanged += new System.EventHandler(this.IAccount_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 94);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "PDFMAILER Cloud:";
			// 
			// iPortal
			// 
			this.iPortal.Location = new System.Drawing.Point(126, 91);
			this.iPortal.Name = "iPortal";
			this.iPortal.ReadOnly = true;
			this.iPortal.Size = new System.Drawing.Size(195, 20);
			this.iPortal.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 143);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "PDFM. Cloud Server:";
			// 
			// iServer
			// 
			this.iServer.Location = new System.Drawing.Point(126, 140);
			this.iServer.Name = "iServer";
			this.iServer.ReadOnly = true;
			this.iServer.Size = new System.Drawing.Size(195, 20);
			this.iServer.TabIndex = 7;
			this.iServer.TextChanged += new System.EventHandler(this.IServer_TextChanged);
			// 
			// iEnabled
			// 
			this.iEnabled.AutoSize = true;
			this.iEnabled.Location = new System.Drawing.Point(126, 166);
			this.iEnabled.Name = "iEnabled";
			this.iEnabled.Size = new System.Drawing.Size(120, 17);
			this.iEnabled.TabIndex = 9;
			this.iEnabled.Text = "Lizenz aktiv nutzbar";
			this.iEnabled.UseVisualStyleBackColor = true;
			// 
			// bChooseAccount
			// 
			this.bChooseAccount.AutoSize = true;
			this.bChooseAccount.Location = new System.Drawing.Point(328, 15);
			this.bChooseAccount.Name = "bChooseAccount";
			this.bChooseAccount.Size = new System.Drawing.Size(44, 13);
			this.bChooseAccount.TabIndex = 2;
			this.bChooseAccount.TabStop = true;
			this.bChooseAccount.Text = "Wählen";
			this.bChooseAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BChooseAccount_LinkClicked);
			// 
			// bChoosePortal
			// 
			this.bChoosePortal.AutoSize = true;
			this.bChoosePortal.Location = new System.Drawing.Point(327, 94);
			this.bChoosePortal.Name = "bChoosePortal";
			this.bChoosePortal.Size = new System.Drawing.Size(44, 13);
			this.bChoosePortal.TabIndex = 6;
			this.bChoosePortal.TabStop = true;
			this.bChoosePortal.Text = "Wählen";
			this.bChoosePortal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BChoosePortal_LinkClicked);
			// 
			// bChooseServer
			// 
			this.bChooseServer.AutoSize = true;
			this.bChooseServer.Location = new System.Drawing.Point(327, 143);
			this.bChooseServer.Name = "bChooseServer";
			this.bChooseServer.Size = new System.Drawing.Size(44, 13);
			this.bChooseServer.TabIndex = 8;
			this.bChooseServer.TabStop = true;
			this.bChooseServer.Text = "Wählen";
			this.bChooseServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BChooseServer_LinkClicked);
			// 
			// iExpires
			// 
			this.iExpires.Location = new System.Drawing.Point(126, 189);
			this.iExpires.Name = "iExpires";
			this.iExpires.Size = new System.Drawing.Size(245, 20);
			this.iExpires.TabIndex = 11;
			// 
			// iDoesExpire
			// 
			this.iDoesExpire.AutoSize = true;
			this.iDoesExpire.Location = new System.Drawing.Point(12, 194);
			this.iDoesExpire.Name = "iDoesExpire";
			this.iDoesExpire.Size = new System.Drawing.Size(102, 17);
			this.iDoesExpire.TabIndex = 10;
			this.iDoesExpire.Text = "Ablaufzeitpunkt:";
			this.iDoesExpire.UseVisualStyleBackColor = true;
			this.iDoesExpire.CheckedChanged += new System.EventHandler(this.IDoesExpire_CheckedChanged);
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(612, 291);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(75, 23);
			this.bSave.TabIndex = 17;
			this.bSave.Text = "&Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.BSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(693, 291);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 18;
			this.bCancel.Text = "Abbr&echen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.BCancel_Click);
			// 
			// Buttons
			// 
			this.Buttons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.bAdd,
			this.bEdit,
			this.bDelete});
			this.Buttons.Location = new System.Drawing.Point(3, 3);
			this.Buttons.Name = "Buttons";
			this.Buttons.Size = new System.Drawing.Size(380, 25);
			this.Buttons.TabIndex = 0;
			// 
			// bAdd
			// 
			this.bAdd.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.add;
			this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(89, 22);
			this.bAdd.Text = "Hinzufügen";
			this.bAdd.Click += new System.EventHandler(this.BAdd_Click);
			// 
			// bEdit
			// 
			this.bEdit.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.edit;
			this.bEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size(83, 22);
			this.bEdit.Text = "Bearbeiten";
			this.bEdit.Click += new System.EventHandler(this.BEdit_Click);
			// 
			// bDelete
			// 
			this.bDelete.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.delete;
			this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(71, 22);
			this.bDelete.Text = "Löschen";
			this.bDelete.Click += new System.EventHandler(this.BDelete_Click);
			// 
			// SubList
			// 
			this.SubList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.cID,
			this.cEnabled,
			this.cCount,
			this.cServer,
			this.cSMTP,
			this.cSign,
			this.cArchive,
			this.cExpires,
			this.cCreated});
			this.SubList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SubList.FullRowSelect = true;
			this.SubList.GridLines = true;
			this.SubList.HideSelection = false;
			this.SubList.Location = new System.Drawing.Point(3, 28);
			this.SubList.Name = "SubList";
			this.SubList.ShowGroups = false;
			this.SubList.Size = new System.Drawing.Size(380, 216);
			this.SubList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.SubList.TabIndex = 1;
			this.SubList.UseCompatibleStateImageBehavior = false;
			this.SubList.View = System.Windows.Forms.View.Details;
			this.SubList.SelectedIndexChanged += new System.EventHandler(this.SubList_SelectedIndexChanged);
			this.SubList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SubList_MouseDoubleClick);
			// 
			// cID
			// 
			this.cID.Text = "ID";
			// 
			// cEnabled
			// 
			this.cEnabled.Text = "Aktiv";
			this.cEnabled.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cCount
			// 
			this.cCount.Text = "Benutzer";
			this.cCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cServer
			// 
			this.cServer.Text = "Server";
			this.cServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cSMTP
			// 
			this.cSMTP.Text = "SMTP";
			this.cSMTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// cSign
			// 
			this.cSign.Text = "Sign";
			this.cSign.Width = 80;
			// 
			// cArchive
			// 
			this.cArchive.Text = "Archiv";
			this.cArchive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cExpires
			// 
			this.cExpires.Text = "Ablauf";
			this.cExpires.Width = 80;
			// 
			// cCreated
			// 
			this.cCreated.Text = "Erstellt";
			this.cCreated.Width = 80;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "(Firmen)Name:";
			// 
			// iCompany
			// 
			this.iCompany.Location = new System.Drawing.Point(127, 38);
			this.iCompany.Name = "iCompany";
			this.iCompany.Size = new System.Drawing.Size(245, 20);
			this.iCompany.TabIndex = 3;
			this.iCompany.TextChanged += new System.EventHandler(this.ICompany_TextChanged);
			// 
			// Tabs
			// 
			this.Tabs.Controls.Add(this.tProduct);
			this.Tabs.Controls.Add(this.tOptions);
			this.Tabs.Controls.Add(this.tSub);
			this.Tabs.Controls.Add(this.tDownload);
			this.Tabs.Controls.Add(this.tUser);
			this.Tabs.Controls.Add(this.tUsage);
			this.Tabs.Controls.Add(this.tContract);
			this.Tabs.Location = new System.Drawing.Point(378, 12);
			this.Tabs.Name = "Tabs";
			this.Tabs.SelectedIndex = 0;
			this.Tabs.Size = new System.Drawing.Size(394, 273);
			this.Tabs.TabIndex = 21;
			// 
			// tProduct
			// 
			this.tProduct.Controls.Add(this.iUpdateNotification);
			this.tProduct.Controls.Add(this.iVersion);
			this.tProduct.Controls.Add(this.label11);
			this.tProduct.Controls.Add(this.iMajorUpdates);
			this.tProduct.Controls.Add(this.iPrivate);
			this.tProduct.Controls.Add(this.iTestLicense);
			this.tProduct.Controls.Add(this.iSingleUser);
			this.tProduct.Controls.Add(this.iPortalAbo);
			this.tProduct.Controls.Add(this.iAbo);
			this.tProduct.Controls.Add(this.iFree);
			this.tProduct.Controls.Add(this.iProduct);
			this.tProduct.Controls.Add(this.label5);
			this.tProduct.Location = new System.Drawing.Point(4, 22);
			this.tProduct.Name = "tProduct";
			this.tProduct.Size = new System.Drawing.Size(386, 247);
			this.tProduct.TabIndex = 2;
			this.tProduct.Text = "Produkt";
			this.tProduct.UseVisualStyleBackColor = true;
			// 
			// iUpdateNotification
			// 
			this.iUpdateNotification.AutoSize = true;
			this.iUpdateNotification.Location = new System.Drawing.Point(128, 217);
			this.iUpdateNotification.Name = "iUpdateNotification";
			this.iUpdateNotification.Size = new System.Drawing.Size(147, 17);
			this.iUpdateNotification.TabIndex = 11;
			this.iUpdateNotification.Text = "Update Hinweis anzeigen";
			this.iUpdateNotification.UseVisualStyleBackColor = true;
			// 
			// iVersion
			// 
			this.iVersion.Location = new System.Drawing.Point(172, 191);
			this.iVersion.Minimum = new decimal(new int[] {
			7,
			0,
			0,
			0});
			this.iVersion.Name = "iVersion";
			this.iVersion.Size = new System.Drawing.Size(120, 20);
			this.iVersion.TabIndex = 10;
			this.iVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.iVersion.Value = new decimal(new int[] {
			7,
			0,
			0,
			0});
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(125, 193);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(45, 13);
			this.label11.TabIndex = 9;
			this.label11.Text = "Version:";
			// 
			// iMajorUpdates
			// 
			this.iMajorUpdates.AutoSize = true;
			this.iMajorUpdates.Location = new System.Drawing.Point(128, 168);
			this.iMajorUpdates.Name = "iMajorUpdates";
			this.iMajorUpdates.Size = new System.Drawing.Size(140, 17);
			this.iMajorUpdates.TabIndex = 8;
			this.iMajorUpdates.Text = "Haupt-Release Updates";
			this.iMajorUpdates.UseVisualStyleBackColor = true;
			// 
			// iPrivate
			// 
			this.iPrivate.AutoSize = true;
			this.iPrivate.Enabled = false;
			this.iPrivate.Location = new System.Drawing.Point(128, 145);
			this.iPrivate.Name = "iPrivate";
			this.iPrivate.Size = new System.Drawing.Size(109, 17);
			this.iPrivate.TabIndex = 7;
			this.iPrivate.Text = "Nur Privatkunden";
			this.iPrivate.UseVisualStyleBackColor = true;
			// 
			// iTestLicense
			// 
			this.iTestLicense.AutoSize = true;
			this.iTestLicense.Enabled = false;
			this.iTestLicense.Location = new System.Drawing.Point(128, 122);
			this.iTestLicense.Name = "iTestLicense";
			this.iTestLicense.Size = new System.Drawing.Size(73, 17);
			this.iTestLicense.TabIndex = 6;
			this.iTestLicense.Text = "Testlizenz";
			this.iTestLicense.UseVisualStyleBackColor = true;
			// 
			// iSingleUser
			// 
			this.iSingleUser.AutoSize = true;
			this.iSingleUser.Enabled = false;
			this.iSingleUser.Location = new System.Drawing.Point(128, 99);
			this.iSingleUser.Name = "iSingleUser";
			this.iSingleUser.Size = new System.Drawing.Size(109, 17);
			this.iSingleUser.TabIndex = 5;
			this.iSingleUser.Text = "Einzelplatz Lizenz";
			this.iSingleUser.UseVisualStyleBackColor = true;
			// 
			// iPortalAbo
			// 
			this.iPortalAbo.AutoSize = true;
			this.iPortalAbo.Enabled = false;
			this.iPortalAbo.Location = new System.Drawing.Point(142, 76);
			this.iPortalAbo.Name = "iPortalAbo";
			this.iPortalAbo.Size = new System.Drawing.Size(139, 17);
			this.iPortalAbo.TabIndex = 4;
			this.iPortalAbo.Text = "PDFMAILER Cloud Abo";
			this.iPortalAbo.UseVisualStyleBackColor = true;
			// 
			// iAbo
			// 
			this.iAbo.AutoSize = true;
			this.iAbo.Enabled = false;
			this.iAbo.Location = new System.Drawing.Point(128, 53);
			this.iAbo.Name = "iAbo";
			this.iAbo.Size = new System.Drawing.Size(109, 17);
			this.iAbo.TabIndex = 3;
			this.iAbo.Text = "PDFMAILER Abo";
			this.iAbo.UseVisualStyleBackColor = true;
			// 
			// iFree
			// 
			this.iFree.AutoSize = true;
			this.iFree.Enabled = false;
			this.iFree.Location = new System.Drawing.Point(128, 30);
			this.iFree.Name = "iFree";
			this.iFree.Size = new System.Drawing.Size(135, 17);
			this.iFree.TabIndex = 2;
			this.iFree.Text = "PDFMAILER kostenlos";
			this.iFree.UseVisualStyleBackColor = true;
			// 
			// iProduct
			// 
			this.iProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iProduct.FormattingEnabled = true;
			this.iProduct.Location = new System.Drawing.Point(128, 3);
			this.iProduct.Name = "iProduct";
			this.iProduct.Size = new System.Drawing.Size(255, 21);
			this.iProduct.TabIndex = 1;
			this.iProduct.SelectedIndexChanged += new System.EventHandler(this.IProduct_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(119, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "cydavia PDFMAILER:";
			// 
			// tOptions
			// 
			this.tOptions.AutoScroll = true;
			this.tOptions.Controls.Add(this.iDemoArchive);
			this.tOptions.Controls.Add(this.iAddArchiveUserCount);
			this.tOptions.Controls.Add(this.iArchiveUserCount);
			this.tOptions.Controls.Add(this.iHaveArchiveUserCount);
			this.tOptions.Controls.Add(this.iSign);
			this.tOptions.Controls.Add(this.iAddSignCount);
			this.tOptions.Controls.Add(this.iSignCount);
			this.tOptions.Controls.Add(this.iHaveSignCount);
			this.tOptions.Controls.Add(this.iHaveSign);
			this.tOptions.Controls.Add(this.iType);
			this.tOptions.Controls.Add(this.iHaveType);
			this.tOptions.Controls.Add(this.iAddServer);
			this.tOptions.Controls.Add(this.iAddCount);
			this.tOptions.Controls.Add(this.bEditOptions);
			this.tOptions.Controls.Add(this.iHaveSMTP);
			this.tOptions.Controls.Add(this.iHaveServer);
			this.tOptions.Controls.Add(this.iHaveCount);
			this.tOptions.Controls.Add(this.iSMTP);
			this.tOptions.Controls.Add(this.iServerOption);
			this.tOptions.Controls.Add(this.iCount);
			this.tOptions.Location = new System.Drawing.Point(4, 22);
			this.tOptions.Name = "tOptions";
			this.tOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tOptions.Size = new System.Drawing.Size(386, 247);
			this.tOptions.TabIndex = 1;
			this.tOptions.Text = "Optionen";
			this.tOptions.UseVisualStyleBackColor = true;
			// 
			// iDemoArchive
			// 
			this.iDemoArchive.AutoSize = true;
			this.iDemoArchive.Location = new System.Drawing.Point(6, 183);
			this.iDemoArchive.Name = "iDemoArchive";
			this.iDemoArchive.Size = new System.Drawing.Size(167, 17);
			this.iDemoArchive.TabIndex = 22;
			this.iDemoArchive.Text = "Demo-Archiv-Lizenz erzeugen";
			this.iDemoArchive.UseVisualStyleBackColor = true;
			// 
			// iAddArchiveUserCount
			// 
			this.iAddArchiveUserCount.AutoSize = true;
			this.iAddArchiveUserCount.Location = new System.Drawing.Point(237, 160);
			this.iAddArchiveUserCount.Name = "iAddArchiveUserCount";
			this.iAddArchiveUserCount.Size = new System.Drawing.Size(58, 17);
			this.iAddArchiveUserCount.TabIndex = 21;
			this.iAddArchiveUserCount.Text = "Additiv";
			this.iAddArchiveUserCount.UseVisualStyleBackColor = true;
			// 
			// iArchiveUserCount
			// 
			this.iArchiveUserCount.Location = new System.Drawing.Point(111, 159);
			this.iArchiveUserCount.Name = "iArchiveUserCount";
			this.iArchiveUserCount.Size = new System.Drawing.Size(120, 20);
			this.iArchiveUserCount.TabIndex = 20;
			// 
			// iHaveArchiveUserCount
			// 
			this.iHaveArchiveUserCount.AutoSize = true;
			this.iHaveArchiveUserCount.Location = new System.Drawing.Point(6, 160);
			this.iHaveArchiveUserCount.Name = "iHaveArchiveUserCount";
			this.iHaveArchiveUserCount.Size = new System.Drawing.Size(104, 17);
			this.iHaveArchiveUserCount.TabIndex = 19;
			this.iHaveArchiveUserCount.Text = "Archiv Benutzer:";
			this.iHaveArchiveUserCount.UseVisualStyleBackColor = true;
			this.iHaveArchiveUserCount.CheckedChanged += new System.EventHandler(this.IHaveArchiveUserCount_CheckedChanged);
			// 
			// iSign
			// 
			this.iSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSign.FormattingEnabled = true;
			this.iSign.Items.AddRange(new object[] {
			"START",
			"FLAT"});
			this.iSign.Location = new System.Drawing.Point(109, 106);
			this.iSign.Name = "iSign";
			this.iSign.Size = new System.Drawing.Size(121, 21);
			this.iSign.TabIndex = 18;
			// 
			// iAddSignCount
			// 
			this.iAddSignCount.AutoSize = true;
			this.iAddSignCount.Location = new System.Drawing.Point(237, 134);
			this.iAddSignCount.Name = "iAddSignCount";
			this.iAddSignCount.Size = new System.Drawing.Size(58, 17);
			this.iAddSignCount.TabIndex = 17;
			this.iAddSignCount.Text = "Additiv";
			this.iAddSignCount.UseVisualStyleBackColor = true;
			// 
			// iSignCount
			// 
			this.iSignCount.Location = new System.Drawing.Point(111, 133);
			this.iSignCount.Name = "iSignCount";
			this.iSignCount.Size = new System.Drawing.Size(120, 20);
			this.iSignCount.TabIndex = 16;
			this.iSignCount.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// iHaveSignCount
			// 
			this.iHaveSignCount.AutoSize = true;
			this.iHaveSignCount.Enabled = false;
			this.iHaveSignCount.Location = new System.Drawing.Point(6, 134);
			this.iHaveSignCount.Name = "iHaveSignCount";
			this.iHaveSignCount.Size = new System.Drawing.Size(95, 17);
			this.iHaveSignCount.TabIndex = 15;
			this.iHaveSignCount.Text = "Sign Benutzer:";
			this.iHaveSignCount.UseVisualStyleBackColor = true;
			this.iHaveSignCount.CheckedChanged += new System.EventHandler(this.IHaveSignCount_CheckedChanged);
			// 
			// iHaveSign
			// 
			this.iHaveSign.AutoSize = true;
			this.iHaveSign.Location = new System.Drawing.Point(6, 108);
			this.iHaveSign.Name = "iHaveSign";
			this.iHaveSign.Size = new System.Drawing.Size(82, 17);
			this.iHaveSign.TabIndex = 13;
			this.iHaveSign.Text = "Sign Modul:";
			this.iHaveSign.UseVisualStyleBackColor = true;
			this.iHaveSign.CheckedChanged += new System.EventHandler(this.IHaveSign_CheckedChanged);
			// 
			// iType
			// 
			this.iType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iType.FormattingEnabled = true;
			this.iType.Location = new System.Drawing.Point(109, 79);
			this.iType.Name = "iType";
			this.iType.Size = new System.Drawing.Size(122, 21);
			this.iType.TabIndex = 12;
			// 
			// iHaveType
			// 
			this.iHaveType.AutoSize = true;
			this.iHaveType.Location = new System.Drawing.Point(6, 81);
			this.iHaveType.Name = "iHaveType";
			this.iHaveType.Size = new System.Drawing.Size(47, 17);
			this.iHaveType.TabIndex = 11;
			this.iHaveType.Text = "Typ:";
			this.iHaveType.UseVisualStyleBackColor = true;
			this.iHaveType.CheckedChanged += new System.EventHandler(this.IHaveType_CheckedChanged);
			// 
			// iAddServer
			// 
			this.iAddServer.AutoSize = true;
			this.iAddServer.Location = new System.Drawing.Point(237, 33);
			this.iAddServer.Name = "iAddServer";
			this.iAddServer.Size = new System.Drawing.Size(58, 17);
			this.iAddServer.TabIndex = 10;
			this.iAddServer.Text = "Additiv";
			this.iAddServer.UseVisualStyleBackColor = true;
			// 
			// iAddCount
			// 
			this.iAddCount.AutoSize = true;
			this.iAddCount.Location = new System.Drawing.Point(237, 7);
			this.iAddCount.Name = "iAddCount";
			this.iAddCount.Size = new System.Drawing.Size(58, 17);
			this.iAddCount.TabIndex = 9;
			this.iAddCount.Text = "Additiv";
			this.iAddCount.UseVisualStyleBackColor = true;
			// 
			// bEditOptions
			// 
			this.bEditOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bEditOptions.AutoSize = true;
			this.bEditOptions.Location = new System.Drawing.Point(3, 230);
			this.bEditOptions.Name = "bEditOptions";
			this.bEditOptions.Size = new System.Drawing.Size(34, 13);
			this.bEditOptions.TabIndex = 8;
			this.bEditOptions.TabStop = true;
			this.bEditOptions.Text = "Editor";
			this.bEditOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BEditOptions_LinkClicked);
			// 
			// iHaveSMTP
			// 
			this.iHaveSMTP.AutoSize = true;
			this.iHaveSMTP.Location = new System.Drawing.Point(6, 58);
			this.iHaveSMTP.Name = "iHaveSMTP";
			this.iHaveSMTP.Size = new System.Drawing.Size(91, 17);
			this.iHaveSMTP.TabIndex = 7;
			this.iHaveSMTP.Text = "SMTP Modul:";
			this.iHaveSMTP.UseVisualStyleBackColor = true;
			this.iHaveSMTP.CheckedChanged += new System.EventHandler(this.IHaveSMTP_CheckedChanged);
			// 
			// iHaveServer
			// 
			this.iHaveServer.AutoSize = true;
			this.iHaveServer.Location = new System.Drawing.Point(6, 33);
			this.iHaveServer.Name = "iHaveServer";
			this.iHaveServer.Size = new System.Drawing.Size(60, 17);
			this.iHaveServer.TabIndex = 6;
			this.iHaveServer.Text = "Server:";
			this.iHaveServer.UseVisualStyleBackColor = true;
			this.iHaveServer.CheckedChanged += new System.EventHandler(this.IHaveServer_CheckedChanged);
			// 
			// iHaveCount
			// 
			this.iHaveCount.AutoSize = true;
			this.iHaveCount.Location = new System.Drawing.Point(6, 7);
			this.iHaveCount.Name = "iHaveCount";
			this.iHaveCount.Size = new System.Drawing.Size(71, 17);
			this.iHaveCount.TabIndex = 5;
			this.iHaveCount.Text = "Benutzer:";
			this.iHaveCount.UseVisualStyleBackColor = true;
			this.iHaveCount.CheckedChanged += new System.EventHandler(this.IHaveCount_CheckedChanged);
			// 
			// iSMTP
			// 
			this.iSMTP.AutoSize = true;
			this.iSMTP.Location = new System.Drawing.Point(111, 58);
			this.iSMTP.Name = "iSMTP";
			this.iSMTP.Size = new System.Drawing.Size(15, 14);
			this.iSMTP.TabIndex = 4;
			this.iSMTP.UseVisualStyleBackColor = true;
			// 
			// iServerOption
			// 
			this.iServerOption.Location = new System.Drawing.Point(111, 32);
			this.iServerOption.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.iServerOption.Name = "iServerOption";
			this.iServerOption.Size = new System.Drawing.Size(120, 20);
			this.iServerOption.TabIndex = 3;
			// 
			// iCount
			// 
			this.iCount.Location = new System.Drawing.Point(111, 6);
			this.iCount.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.iCount.Name = "iCount";
			this.iCount.Size = new System.Drawing.Size(120, 20);
			this.iCount.TabIndex = 1;
			// 
			// tSub
			// 
			this.tSub.Controls.Add(this.SubList);
			this.tSub.Controls.Add(this.Buttons);
			this.tSub.Location = new System.Drawing.Point(4, 22);
			this.tSub.Name = "tSub";
			this.tSub.Padding = new System.Windows.Forms.Padding(3);
			this.tSub.Size = new System.Drawing.Size(386, 247);
			this.tSub.TabIndex = 0;
			this.tSub.Text = "Sub-Lizenzen";
			this.tSub.UseVisualStyleBackColor = true;
			// 
			// tDownload
			// 
			this.tDownload.Controls.Add(this.bInit);
			this.tDownload.Controls.Add(this.bOpen);
			this.tDownload.Controls.Add(this.bCopy);
			this.tDownload.Controls.Add(this.iLink);
			this.tDownload.Location = new System.Drawing.Point(4, 22);
			this.tDownload.Name = "tDownload";
			this.tDownload.Size = new System.Drawing.Size(386, 247);
			this.tDownload.TabIndex = 3;
			this.tDownload.Text = "Download";
			this.tDownload.UseVisualStyleBackColor = true;
			// 
			// bInit
			// 
			this.bInit.Location = new System.Drawing.Point(234, 221);
			this.bInit.Name = "bInit";
			this.bInit.Size = new System.Drawing.Size(149, 23);
			this.bInit.TabIndex = 3;
			this.bInit.Text = "Account initialisieren";
			this.bInit.UseVisualStyleBackColor = true;
			this.bInit.Click += new System.EventHandler(this.BInit_Click);
			// 
			// bOpen
			// 
			this.bOpen.AutoSize = true;
			this.bOpen.Location = new System.Drawing.Point(58, 226);
			this.bOpen.Name = "bOpen";
			this.bOpen.Size = new System.Drawing.Size(55, 13);
			this.bOpen.TabIndex = 2;
			this.bOpen.TabStop = true;
			this.bOpen.Text = "Download";
			this.bOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BOpen_LinkClicked);
			// 
			// bCopy
			// 
			this.bCopy.AutoSize = true;
			this.bCopy.Location = new System.Drawing.Point(3, 226);
			this.bCopy.Name = "bCopy";
			this.bCopy.Size = new System.Drawing.Size(49, 13);
			this.bCopy.TabIndex = 1;
			this.bCopy.TabStop = true;
			this.bCopy.Text = "Kopieren";
			this.bCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BCopy_LinkClicked);
			// 
			// iLink
			// 
			this.iLink.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.iLink.Location = new System.Drawing.Point(3, 3);
			this.iLink.Multiline = true;
			this.iLink.Name = "iLink";
			this.iLink.ReadOnly = true;
			this.iLink.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.iLink.Size = new System.Drawing.Size(380, 212);
			this.iLink.TabIndex = 0;
			// 
			// tUser
			// 
			this.tUser.Controls.Add(this.UserList);
			this.tUser.Controls.Add(this.toolStrip1);
			this.tUser.Location = new System.Drawing.Point(4, 22);
			this.tUser.Name = "tUser";
			this.tUser.Size = new System.Drawing.Size(386, 247);
			this.tUser.TabIndex = 4;
			this.tUser.Text = "Benutzer";
			this.tUser.UseVisualStyleBackColor = true;
			// 
			// UserList
			// 
			this.UserList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.cUserEmail,
			this.cUserAccount,
			this.cUserCreated,
			this.cUserUsed,
			this.cUserExpires,
			this.cUserClient});
			this.UserList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UserList.FullRowSelect = true;
			this.UserList.GridLines = true;
			this.UserList.HideSelection = false;
			this.UserList.Location = new System.Drawing.Point(0, 25);
			this.UserList.Name = "UserList";
			this.UserList.ShowGroups = false;
			this.UserList.Size = new System.Drawing.Size(386, 222);
			this.UserList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.UserList.TabIndex = 1;
			this.UserList.UseCompatibleStateImageBehavior = false;
			this.UserList.View = System.Windows.Forms.View.Details;
			this.UserList.SelectedIndexChanged += new System.EventHandler(this.UserList_SelectedIndexChanged);
			// 
			// cUserEmail
			// 
			this.cUserEmail.Text = "Emailadresse";
			this.cUserEmail.Width = 180;
			// 
			// cUserAccount
			// 
			this.cUserAccount.Text = "Account";
			this.cUserAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cUserCreated
			// 
			this.cUserCreated.Text = "Erstellt";
			this.cUserCreated.Width = 120;
			// 
			// cUserUsed
			// 
			this.cUserUsed.Text = "Verwendet";
			this.cUserUsed.Width = 120;
			// 
			// cUserExpires
			// 
			this.cUserExpires.Text = "Ablauf";
			this.cUserExpires.Width = 120;
			// 
			// cUserClient
			// 
			this.cUserClient.Text = "Client name";
			this.cUserClient.Width = 120;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.bDeleteUser});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(386, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// bDeleteUser
			// 
			this.bDeleteUser.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.delete;
			this.bDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDeleteUser.Name = "bDeleteUser";
			this.bDeleteUser.Size = new System.Drawing.Size(71, 22);
			this.bDeleteUser.Text = "Löschen";
			this.bDeleteUser.Click += new System.EventHandler(this.BDeleteUser_Click);
			// 
			// tUsage
			// 
			this.tUsage.Controls.Add(this.UsageList);
			this.tUsage.Location = new System.Drawing.Point(4, 22);
			this.tUsage.Name = "tUsage";
			this.tUsage.Size = new System.Drawing.Size(386, 247);
			this.tUsage.TabIndex = 5;
			this.tUsage.Text = "Nutzung";
			this.tUsage.UseVisualStyleBackColor = true;
			// 
			// UsageList
			// 
			this.UsageList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.cUsageDate,
			this.cUsageClient,
			this.cUsageUser});
			this.UsageList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UsageList.FullRowSelect = true;
			this.UsageList.GridLines = true;
			this.UsageList.HideSelection = false;
			this.UsageList.Location = new System.Drawing.Point(0, 0);
			this.UsageList.Name = "UsageList";
			this.UsageList.Size = new System.Drawing.Size(386, 247);
			this.UsageList.TabIndex = 0;
			this.UsageList.UseCompatibleStateImageBehavior = false;
			this.UsageList.View = System.Windows.Forms.View.Details;
			// 
			// cUsageDate
			// 
			this.cUsageDate.Text = "Zeitpunkt";
			this.cUsageDate.Width = 180;
			// 
			// cUsageClient
			// 
			this.cUsageClient.Text = "Computer";
			this.cUsageClient.Width = 120;
			// 
			// cUsageUser
			// 
			this.cUsageUser.Text = "Benutzer";
			this.cUsageUser.Width = 120;
			// 
			// tContract
			// 
			this.tContract.Controls.Add(this.pContract);
			this.tContract.Controls.Add(this.ContractButtons);
			this.tContract.Location = new System.Drawing.Point(4, 22);
			this.tContract.Name = "tContract";
			this.tContract.Size = new System.Drawing.Size(386, 247);
			this.tContract.TabIndex = 6;
			this.tContract.Text = "Vertrag";
			this.tContract.UseVisualStyleBackColor = true;
			// 
			// pContract
			// 
			this.pContract.Controls.Add(this.gContractCancellation);
			this.pContract.Controls.Add(this.gContractData);
			this.pContract.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pContract.Location = new System.Drawing.Point(0, 25);
			this.pContract.Name = "pContract";
			this.pContract.Size = new System.Drawing.Size(386, 222);
			this.pContract.TabIndex = 1;
			// 
			// gContractCancellation
			// 
			this.gContractCancellation.Controls.Add(this.bCancelContract);
			this.gContractCancellation.Controls.Add(this.iCancelContractDate);
			this.gContractCancellation.Controls.Add(this.iCancelContract);
			this.gContractCancellation.Dock = System.Windows.Forms.DockStyle.Top;
			this.gContractCancellation.Location = new System.Drawing.Point(0, 90);
			this.gContractCancellation.Name = "gContractCancellation";
			this.gContractCancellation.Size = new System.Drawing.Size(386, 79);
			this.gContractCancellation.TabIndex = 1;
			this.gContractCancellation.TabStop = false;
			this.gContractCancellation.Text = "Kündigung";
			// 
			// bCancelContract
			// 
			this.bCancelContract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancelContract.Location = new System.Drawing.Point(305, 45);
			this.bCancelContract.Name = "bCancelContract";
			this.bCancelContract.Size = new System.Drawing.Size(75, 23);
			this.bCancelContract.TabIndex = 2;
			this.bCancelContract.Text = "Kündigen";
			this.bCancelContract.UseVisualStyleBackColor = true;
			this.bCancelContract.Click += new System.EventHandler(this.BCancelContract_Click);
			// 
			// iCancelContractDate
			// 
			this.iCancelContractDate.Location = new System.Drawing.Point(114, 19);
			this.iCancelContractDate.Name = "iCancelContractDate";
			this.iCancelContractDate.Size = new System.Drawing.Size(200, 20);
			this.iCancelContractDate.TabIndex = 1;
			// 
			// iCancelContract
			// 
			this.iCancelContract.AutoSize = true;
			this.iCancelContract.Location = new System.Drawing.Point(6, 22);
			this.iCancelContract.Name = "iCancelContract";
			this.iCancelContract.Size = new System.Drawing.Size(96, 17);
			this.iCancelContract.TabIndex = 0;
			this.iCancelContract.Text = "Kündigen zum:";
			this.iCancelContract.UseVisualStyleBackColor = true;
			this.iCancelContract.CheckedChanged += new System.EventHandler(this.ICancelContract_CheckedChanged);
			// 
			// gContractData
			// 
			this.gContractData.Controls.Add(this.lContractStart);
			this.gContractData.Controls.Add(this.label9);
			this.gContractData.Controls.Add(this.lFinalCancelled);
			this.gContractData.Controls.Add(this.label12);
			this.gContractData.Controls.Add(this.lCancelled);
			this.gContractData.Controls.Add(this.label10);
			this.gContractData.Controls.Add(this.iContractId);
			this.gContractData.Controls.Add(this.label7);
			this.gContractData.Dock = System.Windows.Forms.DockStyle.Top;
			this.gContractData.Location = new System.Drawing.Point(0, 0);
			this.gContractData.Name = "gContractData";
			this.gContractData.Size = new System.Drawing.Size(386, 90);
			this.gContractData.TabIndex = 0;
			this.gContractData.TabStop = false;
			this.gContractData.Text = "Vertragsdaten";
			// 
			// lContractStart
			// 
			this.lContractStart.AutoSize = true;
			this.lContractStart.Location = new System.Drawing.Point(111, 42);
			this.lContractStart.Name = "lContractStart";
			this.lContractStart.Size = new System.Drawing.Size(0, 13);
			this.lContractStart.TabIndex = 9;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 42);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(81, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Vertragsbeginn:";
			// 
			// lFinalCancelled
			// 
			this.lFinalCancelled.AutoSize = true;
			this.lFinalCancelled.Location = new System.Drawing.Point(111, 68);
			this.lFinalCancelled.Name = "lFinalCancelled";
			this.lFinalCancelled.Size = new System.Drawing.Size(0, 13);
			this.lFinalCancelled.TabIndex = 7;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 68);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(81, 13);
			this.label12.TabIndex = 6;
			this.label12.Text = "Gekündigt zum:";
			// 
			// lCancelled
			// 
			this.lCancelled.AutoSize = true;
			this.lCancelled.Location = new System.Drawing.Point(111, 55);
			this.lCancelled.Name = "lCancelled";
			this.lCancelled.Size = new System.Drawing.Size(0, 13);
			this.lCancelled.TabIndex = 5;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 55);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(76, 13);
			this.label10.TabIndex = 4;
			this.label10.Text = "Gekündigt am:";
			// 
			// iContractId
			// 
			this.iContractId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.iContractId.Location = new System.Drawing.Point(114, 19);
			this.iContractId.Name = "iContractId";
			this.iContractId.Size = new System.Drawing.Size(266, 20);
			this.iContractId.TabIndex = 1;
			this.iContractId.TextChanged += new System.EventHandler(this.IContractId_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(78, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Vertrags-Index:";
			// 
			// ContractButtons
			// 
			this.ContractButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.bRefreshContract,
			this.toolStripSeparator1,
			this.bCancelCancel});
			this.ContractButtons.Location = new System.Drawing.Point(0, 0);
			this.ContractButtons.Name = "ContractButtons";
			this.ContractButtons.Size = new System.Drawing.Size(386, 25);
			this.ContractButtons.TabIndex = 0;
			this.ContractButtons.Text = "toolStrip2";
			// 
			// bRefreshContract
			// 
			this.bRefreshContract.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.refresh;
			this.bRefreshContract.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bRefreshContract.Name = "bRefreshContract";
			this.bRefreshContract.Size = new System.Drawing.Size(95, 22);
			this.bRefreshContract.Text = "Aktualisieren";
			this.bRefreshContract.Click += new System.EventHandler(this.BRefreshContract_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// bCancelCancel
			// 
			this.bCancelCancel.Image = global::cydavia.PdfmailerLicensing.Properties.Resources.forbidden;
			this.bCancelCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bCancelCancel.Name = "bCancelCancel";
			this.bCancelCancel.Size = new System.Drawing.Size(139, 22);
			this.bCancelCancel.Text = "Kündigung aufheben";
			this.bCancelCancel.Click += new System.EventHandler(this.BCancelCancel_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 67);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 13);
			this.label4.TabIndex = 22;
			this.label4.Text = "cydavia Partner:";
			// 
			// iPartner
			// 
			this.iPartner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iPartner.FormattingEnabled = true;
			this.iPartner.Items.AddRange(new object[] {
			"(kein)"});
			this.iPartner.Location = new System.Drawing.Point(126, 64);
			this.iPartner.Name = "iPartner";
			this.iPartner.Size = new System.Drawing.Size(246, 21);
			this.iPartner.TabIndex = 4;
			// 
			// iTest
			// 
			this.iTest.AutoSize = true;
			this.iTest.Location = new System.Drawing.Point(12, 220);
			this.iTest.Name = "iTest";
			this.iTest.Size = new System.Drawing.Size(100, 17);
			this.iTest.TabIndex = 23;
			this.iTest.Text = "Testversion bis:";
			this.iTest.UseVisualStyleBackColor = true;
			this.iTest.CheckedChanged += new System.EventHandler(this.ITest_CheckedChanged);
			// 
			// iTestExpires
			// 
			this.iTestExpires.Location = new System.Drawing.Point(126, 215);
			this.iTestExpires.Name = "iTestExpires";
			this.iTestExpires.Size = new System.Drawing.Size(245, 20);
			this.iTestExpires.TabIndex = 24;
			this.iTestExpires.ValueChanged += new System.EventHandler(this.ITestExpires_ValueChanged);
			// 
			// iCreatePortal
			// 
			this.iCreatePortal.AutoSize = true;
			this.iCreatePortal.Location = new System.Drawing.Point(127, 117);
			this.iCreatePortal.Name = "iCreatePortal";
			this.iCreatePortal.Size = new System.Drawing.Size(129, 17);
			this.iCreatePortal.TabIndex = 25;
			this.iCreatePortal.Text = "Neues Portal erstellen";
			this.iCreatePortal.UseVisualStyleBackColor = true;
			this.iCreatePortal.CheckedChanged += new System.EventHandler(this.ICreatePortal_CheckedChanged);
			// 
			// bEnterPortalData
			// 
			this.bEnterPortalData.AutoSize = true;
			this.bEnterPortalData.Location = new System.Drawing.Point(262, 118);
			this.bEnterPortalData.Name = "bEnterPortalData";
			this.bEnterPortalData.Size = new System.Drawing.Size(83, 13);
			this.bEnterPortalData.TabIndex = 26;
			this.bEnterPortalData.TabStop = true;
			this.bEnterPortalData.Text = "Daten eingeben";
			this.bEnterPortalData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BEnterPortalData_LinkClicked);
			// 
			// iAutoDisable
			// 
			this.iAutoDisable.AutoSize = true;
			this.iAutoDisable.Location = new System.Drawing.Point(127, 241);
			this.iAutoDisable.Name = "iAutoDisable";
			this.iAutoDisable.Size = new System.Drawing.Size(246, 17);
			this.iAutoDisable.TabIndex = 27;
			this.iAutoDisable.Text = "Nach Ablauf der Testvers. autom. deaktivieren";
			this.iAutoDisable.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 267);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(50, 13);
			this.label6.TabIndex = 28;
			this.label6.Text = "Sprache:";
			// 
			// iLocale
			// 
			this.iLocale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iLocale.FormattingEnabled = true;
			this.iLocale.Location = new System.Drawing.Point(126, 264);
			this.iLocale.Name = "iLocale";
			this.iLocale.Size = new System.Drawing.Size(245, 21);
			this.iLocale.TabIndex = 29;
			// 
			// EmailInfo
			// 
			this.EmailInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.EmailInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.EmailInfo.InitialImage = global::cydavia.PdfmailerLicensing.Properties.Resources.help;
			this.EmailInfo.Location = new System.Drawing.Point(105, 15);
			this.EmailInfo.Name = "EmailInfo";
			this.EmailInfo.Size = new System.Drawing.Size(16, 16);
			this.EmailInfo.TabIndex = 30;
			this.EmailInfo.TabStop = false;
			this.EmailInfo.Click += new System.EventHandler(this.EmailInfo_Click);
			// 
			// PdfmailerLicenseDialog
			// 
			this.AcceptButton = this.bSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(784, 328);
			this.Controls.Add(this.EmailInfo);
			this.Controls.Add(this.iLocale);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.iAutoDisable);
			this.Controls.Add(this.bEnterPortalData);
			this.Controls.Add(this.iCreatePortal);
			this.Controls.Add(this.iTestExpires);
			this.Controls.Add(this.iTest);
			this.Controls.Add(this.iPartner);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.Tabs);
			this.Controls.Add(this.iCompany);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.iDoesExpire);
			this.Controls.Add(this.iExpires);
			this.Controls.Add(this.bChooseServer);
			this.Controls.Add(this.bChoosePortal);
			this.Controls.Add(this.bChooseAccount);
			this.Controls.Add(this.iEnabled);
			this.Controls.Add(this.iServer);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.iPortal);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.iAccount);
			this.Controls.Add(this.lAccount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PdfmailerLicenseDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "cydavia PDFMAILER Lizenz";
			this.Load += new System.EventHandler(this.PdfmailerLicenseDialog_Load);
			this.Buttons.ResumeLayout(false);
			this.Buttons.PerformLayout();
			this.Tabs.ResumeLayout(false);
			this.tProduct.ResumeLayout(false);
			this.tProduct.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iVersion)).EndInit();
			this.tOptions.ResumeLayout(false);
			this.tOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iArchiveUserCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iSignCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iServerOption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iCount)).EndInit();
			this.tSub.ResumeLayout(false);
			this.tSub.PerformLayout();
			this.tDownload.ResumeLayout(false);
			this.tDownload.PerformLayout();
			this.tUser.ResumeLayout(false);
			this.tUser.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tUsage.ResumeLayout(false);
			this.tContract.ResumeLayout(false);
			this.tContract.PerformLayout();
			this.pContract.ResumeLayout(false);
			this.gContractCancellation.ResumeLayout(false);
			this.gContractCancellation.PerformLayout();
			this.gContractData.ResumeLayout(false);
			this.gContractData.PerformLayout();
			this.ContractButtons.ResumeLayout(false);
			this.ContractButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EmailInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lAccount;
		private System.Windows.Forms.TextBox iAccount;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox iPortal;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox iServer;
		private System.Windows.Forms.CheckBox iEnabled;
		private System.Windows.Forms.LinkLabel bChooseAccount;
		private System.Windows.Forms.LinkLabel bChoosePortal;
		private System.Windows.Forms.LinkLabel bChooseServer;
		private System.Windows.Forms.DateTimePicker iExpires;
		private System.Windows.Forms.CheckBox iDoesExpire;
		private System.Windows.Forms.Button bSave;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.ListView SubList;
		private System.Windows.Forms.ColumnHeader cID;
		private System.Windows.Forms.ColumnHeader cCount;
		private System.Windows.Forms.ColumnHeader cServer;
		private System.Windows.Forms.ColumnHeader cSMTP;
		private System.Windows.Forms.ColumnHeader cExpires;
		private System.Windows.Forms.ToolStrip Buttons;
		private System.Windows.Forms.ToolStripButton bAdd;
		private System.Windows.Forms.ToolStripButton bEdit;
		private System.Windows.Forms.ToolStripButton bDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox iCompany;
		private System.Windows.Forms.ColumnHeader cEnabled;
		private System.Windows.Forms.TabControl Tabs;
		private System.Windows.Forms.TabPage tSub;
		private System.Windows.Forms.TabPage tOptions;
		private System.Windows.Forms.CheckBox iHaveSMTP;
		private System.Windows.Forms.CheckBox iHaveServer;
		private System.Windows.Forms.CheckBox iHaveCount;
		private System.Windows.Forms.CheckBox iSMTP;
		private System.Windows.Forms.NumericUpDown iServerOption;
		private System.Windows.Forms.NumericUpDown iCount;
		private System.Windows.Forms.LinkLabel bEditOptions;
		private System.Windows.Forms.CheckBox iAddServer;
		private System.Windows.Forms.CheckBox iAddCount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox iPartner;
		private System.Windows.Forms.TabPage tProduct;
		private System.Windows.Forms.ComboBox iProduct;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox iSingleUser;
		private System.Windows.Forms.CheckBox iPortalAbo;
		private System.Windows.Forms.CheckBox iAbo;
		private System.Windows.Forms.CheckBox iFree;
		private System.Windows.Forms.TabPage tDownload;
		private System.Windows.Forms.Button bInit;
		private System.Windows.Forms.LinkLabel bOpen;
		private System.Windows.Forms.LinkLabel bCopy;
		private System.Windows.Forms.TextBox iLink;
		private System.Windows.Forms.TabPage tUser;
		private cydavia.OpenPortal.ListViewExt UserList;
		private System.Windows.Forms.ColumnHeader cUserEmail;
		private System.Windows.Forms.ColumnHeader cUserAccount;
		private System.Windows.Forms.ColumnHeader cUserCreated;
		private System.Windows.Forms.ColumnHeader cUserUsed;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton bDeleteUser;
		private System.Windows.Forms.ColumnHeader cUserExpires;
		private System.Windows.Forms.ColumnHeader cUserClient;
		private System.Windows.Forms.TabPage tUsage;
		private System.Windows.Forms.ListView UsageList;
		private System.Windows.Forms.ColumnHeader cUsageDate;
		private System.Windows.Forms.ColumnHeader cUsageClient;
		private System.Windows.Forms.ColumnHeader cUsageUser;
		private System.Windows.Forms.ComboBox iType;
		private System.Windows.Forms.CheckBox iHaveType;
		private System.Windows.Forms.CheckBox iTest;
		private System.Windows.Forms.DateTimePicker iTestExpires;
		private System.Windows.Forms.CheckBox iCreatePortal;
		private System.Windows.Forms.LinkLabel bEnterPortalData;
		private System.Windows.Forms.ColumnHeader cCreated;
		private System.Windows.Forms.CheckBox iAutoDisable;
		private System.Windows.Forms.CheckBox iTestLicense;
		private System.Windows.Forms.CheckBox iPrivate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox iLocale;
		private System.Windows.Forms.PictureBox EmailInfo;
		private System.Windows.Forms.ToolTip EmailInfoTip;
		private System.Windows.Forms.TabPage tContract;
		private System.Windows.Forms.Panel pContract;
		private System.Windows.Forms.ToolStrip ContractButtons;
		private System.Windows.Forms.GroupBox gContractData;
		private System.Windows.Forms.Label lFinalCancelled;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lCancelled;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox iContractId;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ToolStripButton bRefreshContract;
		private System.Windows.Forms.GroupBox gContractCancellation;
		private System.Windows.Forms.DateTimePicker iCancelContractDate;
		private System.Windows.Forms.CheckBox iCancelContract;
		private System.Windows.Forms.Button bCancelContract;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lContractStart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bCancelCancel;
		private System.Windows.Forms.CheckBox iAddSignCount;
		private System.Windows.Forms.NumericUpDown iSignCount;
		private System.Windows.Forms.CheckBox iHaveSignCount;
		private System.Windows.Forms.CheckBox iHaveSign;
		private System.Windows.Forms.ComboBox iSign;
		private System.Windows.Forms.ColumnHeader cSign;
		private System.Windows.Forms.NumericUpDown iVersion;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox iMajorUpdates;
		private System.Windows.Forms.CheckBox iUpdateNotification;
		private System.Windows.Forms.CheckBox iAddArchiveUserCount;
		private System.Windows.Forms.NumericUpDown iArchiveUserCount;
		private System.Windows.Forms.CheckBox iHaveArchiveUserCount;
		private System.Windows.Forms.CheckBox iDemoArchive;
		private System.Windows.Forms.ColumnHeader cArchive;
	}
}
