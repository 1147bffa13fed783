/*
 * Lists the servers held by a portal web service, shows each one with a status icon, and sends
 * create, edit, reset, delete, update and status requests for the selected entries. Each item's
 * Tag holds the server's Ini record, which the action handlers read from the selection. Most
 * handlers decrypt the stored root password with the certificate chosen at startup, then call the
 * "portalserver" service or open a session, a browser, PuTTY, WinSCP or an SSH shell.
 * ReloadServerData fills Server and UsedNames, RebuildServerList redraws the list, and SetButtons
 * enables the actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using cydavia.WebserviceCaller;
using Renci.SshNet;
using cydavia.OpenPortal;

namespace cydavia.Briefportal
  {
  public partial class Management_Server_List : UserControl
    {
    /// <summary>
    /// The constructor stops early, with toolbar and list hidden, when the account has no public
    /// key or no certificate is chosen, because the password handling below and in the handlers
    /// needs the certificate.
    /// </summary>
    public Management_Server_List(Management_Server dialog)
      {
      Dialog = dialog;
      Server = new Dictionary<int, Ini>();
      UsedNames = new List<string>();
      InitializeComponent();
      // Columns 0 (ID) and 5/6 (created, updated) sort as number and date, everything else as
      // text; the list starts sorted by column 1, the name. Column indexes must follow the order
      // in which RebuildServerList adds subitems.
      ServerList.ListViewItemSorter = new ListViewSort(ServerList, 1, SortOrder.Ascending,
        new Dictionary<int, ListViewSort.ColumnType>() { { 0, ListViewSort.ColumnType.Numeric }, { 5, ListViewSort.ColumnType.Date }, { 6, ListViewSort.ColumnType.Date } });

      try
        {
        if (WebserviceRequest.AccountMeta["pubkey"] == "")
          {
          Buttons.Visible = false;
          ServerList.Visible = false;
          MessageBox.Show("In Ihrem Account wurde noch kein öffentlicher Schlüssel hinterlegt.", "Kein Schlüssel", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }

        Cert = CryptTool.SelectCertificate();
        if (Cert == null)
          {
          Buttons.Visible = false;
          ServerList.Visible = false;
          MessageBox.Show("Ein privater Schlüssel ist zur Arbeit mit diesem Plugin erforderlich.", "Kein Schlüssel", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }

        Buttons.Visible = true;
        ServerList.Visible = true;

        /// Alte API Passwoerter extrahieren
        ReloadServerData();
        // Server has to be loaded before this point, because the migration loop below walks every
        // loaded record.
        Ini account = WebserviceRequest.AccountInfo;
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        WindowsIni pwdlist = new WindowsIni();
        // Collects each API's account-level password that exists in the account metadata, keyed as
        // the API name plus "pwd", for example "hetznerpwd".
        foreach (string api in Management_Server.APIS)
          {
          if (!WebserviceRequest.AccountMeta.ContainsKey(api + "pwd"))
            {
            continue;
            }
          pwdlist[api + "pwd"] = CryptTool.DecryptPassword(WebserviceRequest.AccountMeta[api + "pwd"], Cert, true);
          }
        // With no account-level API password there is nothing to migrate; this return also skips
        // building the Script submenu further down.
        if (pwdlist.Count < 1)
          {
          return;
          }
        // For each server the root password and its API password are decrypted, and the
        // account-level API password wins over one stored on the server. Both go into pwdlist, the
        // root password keyed by the server id, so server 17 adds "17pwd".
        foreach (Ini server in Server.Values)
          {
          Ini config = new Ini(server["config"]);
          string spwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, true, "pwd");
          send["pwd"] = spwd ?? "";
          string apwd = pwdlist.ContainsKey(config["api"] + "pwd") ? pwdlist[config["api"] + "pwd"] :
            CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, true, config["api"] + "pwd");
          if (apwd != null && pwdlist[config["api"] + "pwd"] == null)
            pwdlist[config["api"] + "pwd"] = apwd;
          if (spwd != null)
            pwdlist[server["id"] + "pwd"] = spwd;
          // A server whose root password can't be decrypted gets no UpdateServer request; only its
          // API password, if any, has been added to pwdlist.
          if (spwd == null)
            {
            continue;
            }
          /// Entferne in Datenbank
          send["id"] = server["id"];
          // Sends UpdateServer for this id with empty data and the decrypted root password in
          // "pwd"; the loop goes on whatever the boolean result is.
          send["data"] = "";
          Debug.WriteLine(string.Format("Store passwords for server {0}: Server password: {1} API password: {2}", send["id"], send["pwd"] != "", send["vipanelpwd"] != ""));
          WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "UpdateServer", send);
          }

        /// Alte API Passwoerter laden
        send.Clear();
        send["sid"] = WebserviceRequest.SessionId;
        // All collected passwords go out in one RefreshPasswords call, as the text form of the
        // WindowsIni.
        send["apipwd"] = pwdlist.AsString;
        if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "RefreshPasswords", send))
          {
          /// Werte entfernen
          send["apipwd"] = null;
          /// Diese kommen aus der Portalverwaltung. Müssen aber vorher gesendet werden
          WebserviceRequest.Environment = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("auth"), "Environment", send);
          }

        // Each *.sh file in the "script" folder beside the entry assembly becomes an entry of the
        // Script submenu, and its Tag keeps the full path that ExecuteScript reads on click. The
        // menu is filled only here, so scripts saved later appear once the control is created
        // again.
        string pluginpath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "script");
        if (Directory.Exists(pluginpath))
          {
          foreach (string collectionfile in Directory.GetFiles(pluginpath, "*.sh"))
            {
            ToolStripMenuItem entry = new ToolStripMenuItem() {
              Tag = collectionfile, ToolTipText = collectionfile,
              Text = Path.GetFileName(collectionfile)
              };
            entry.Click += ExecuteScript;
            bScript.DropDownItems.Add(entry);
            }
          }
        }
      catch (Exception ex)
        {
        // A failure in any startup step shows the full exception text and leaves the control with
        // whatever had been loaded up to then.
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Guards ReloadServerData against re-entry, which can happen because an open message box pumps
    /// messages and the 5 second timer may tick meanwhile.
    /// </summary>
    private bool Reloading { get; set; }
    public Management_Server Dialog { get; private set; }
    /// <summary>
    /// Server records keyed by server id; records without a "server" config value get keys of zero
    /// or below instead, as set in ReloadServerData.
    /// </summary>
    public Dictionary<int, Ini> Server { get; private set; }
    /// <summary>
    /// Names already in use as returned by the service, one entry per line of the reply; handed to
    /// ServerDialog.
    /// </summary>
    public List<string> UsedNames { get; private set; }
    /// <summary>
    /// Certificate chosen at startup, used for decrypting the stored passwords.
    /// </summary>
    public X509Certificate2 Cert { get; private set; }

    /// <summary>
    /// Enables actions from the first selected item only. "Created" means status "1", and
    /// "changing" means installing or updating equals "1", so a server that is configuring or has
    /// updating "2" counts as idle here. Edit, delete, reset, update, open and admin need created
    /// and not changing; manage, WinSCP, debug and PuTTY need only created.
    /// </summary>
    private void SetButtons()
      {
      Ini serverini = ServerList.SelectedItems.Count > 0 ? ServerList.SelectedItems[0].Tag as Ini : null;
      // The ACL is a comma-separated list such as "vipanel,maintenance"; non-admins need "vipanel"
      // for delete and reset and "maintenance" for PuTTY.
      List<string> acl = serverini == null ? null : new List<string>(serverini["_aclpermissions"].Split(",".ToCharArray()));
      bool created = serverini != null && serverini["status"] == "1";
      bool changing = created && (serverini["installing"] == "1" || serverini["updating"] == "1");
      bool is_admin = WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin");

      bEdit.Enabled = bDelete.Enabled = created && !changing;
      if (!is_admin && (acl == null || !acl.Contains("vipanel"))) bDelete.Enabled = false;
      bUpdate.Enabled = bFastUpdate.Enabled = bStatusUpdate.Enabled = bOpen.Enabled = bAdmin.Enabled = bReset.Enabled = created && !changing;
      if (!is_admin && (acl == null || !acl.Contains("vipanel"))) bReset.Enabled = false;
      bManage.Enabled = bWinSCP.Enabled = bDebug.Enabled = bPutty.Enabled = created;
      if (!is_admin && (acl == null || !acl.Contains("maintenance"))) bPutty.Enabled = false;
      // Scripts run on every selected server, so the Script menu needs an admin account and a
      // selection.
      bScript.Enabled = is_admin && serverini != null && bScript.DropDownItems.Count > 0;
      }

    /// <summary>
    /// Replaces Server and UsedNames with fresh service data and then rebuilds the list, whether
    /// the load failed or not, so the view shows whatever was loaded.
    /// </summary>
    private void ReloadServerData()
      {
      if (Reloading)
        return;
      Reloading = true;
      try
        {
        Server.Clear();
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        Ini list = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("portalserver"), "Server", send);
        foreach (string server_info in list.Values)
          {
          Ini server = new Ini(server_info);
          Ini config = server.AsIni("config");
          // Records whose config has an empty "api" are left out of Server and therefore out of
          // the list.
          if (config["api"] == "")
            {
            continue;
            }
          // A record with a "server" config value is keyed by its numeric id; one without is keyed
          // by minus the current count, so on an empty dictionary it gets 0, and with three
          // records held it gets -3. Assigning an existing key overwrites that record.
          Server[config["server"] != "" ? int.Parse(server["id"]) : -Server.Count] = server;
          }

        UsedNames.Clear();
        // The service returns one name per line; Split keeps empty pieces, so a trailing newline
        // adds an empty name.
        UsedNames.AddRange(WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "UsedNames", send).Split("\n".ToCharArray()));
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      Reloading = false;
      RebuildServerList();
      }

    /// <summary>
    /// Adds one item per record in Server's enumeration order, and the sorter set in the
    /// constructor orders them. BeginUpdate stops a repaint per added item. Items.Clear also drops
    /// the selection, which is why SetButtons runs again at the end.
    /// </summary>
    private void RebuildServerList()
      {
      ServerList.SuspendLayout();
      ServerList.BeginUpdate();
      ServerList.Items.Clear();
      foreach (Ini server in Server.Values)
        {
        ListViewItem lvi = new ListViewItem();
        Ini json = new Ini(server["config"]);
        lvi.Tag = server;
        // Image indexes follow ListImages: 0 server, 1 new server, 2 warning, 3 error. A disk
        // usage of 90 or more picks the warning image, so 92 gives 2 and 89 gives 0.
        lvi.ImageIndex = server.AsInt("discusage") < 90 ? 0 : 2;
        lvi.Text = server["id"];
        lvi.SubItems.Add(server["name"]);
        // Column 2 shows a display name for the known APIs and the raw api value for any other.
        switch (json["api"])
          {
          case "hetzner": lvi.SubItems.Add("Hetzner"); break;
          case "vipanel": lvi.SubItems.Add("vipanel"); break;
          case "none": lvi.SubItems.Add("Ohne API"); break;
          default: lvi.SubItems.Add(json["api"]); break;
          }
        // Status "0" is creating, "1" is created with the installing, configuring and updating
        // sub-states checked in that order, "2" is deleting, and anything else shows as an error.
        // Each case adds exactly one sub-item, because sub-items must stay in column order.
        switch (server["status"])
          {
          case "0":
            lvi.ImageIndex = 1; lvi.SubItems.Add("Erstellen"); break;
          case "1":
            if (server["installing"] == "1")
              {
              lvi.ImageIndex = 1; lvi.SubItems.Add("Installieren");
              }
            else if (server["configuring"] == "1")
              {
              lvi.ImageIndex = 1; lvi.SubItems.Add("Konfiguration");
              }
            else if (server["updating"] == "1" || server["updating"] == "2")
              {
              lvi.ImageIndex = server.AsInt("discusage") < 90 ? 1 : 2; lvi.SubItems.Add("Aktualisieren");
              }
            else
              {
              lvi.ImageIndex = server.AsInt("discusage") < 90 ? 0 : 2; lvi.SubItems.Add("Fertig");
              }
            break;
          case "2":
            lvi.ImageIndex = 2; lvi.SubItems.Add("Löschen"); break;
          default:
            lvi.ImageIndex = 3; lvi.SubItems.Add("Fehler"); break;
          }
        lvi.SubItems.Add(json["company"]);
        lvi.SubItems.Add(TimeStamp.ToDateTime(server["created"]).ToString());
        // An "updated" value below 1 means never updated and shows "-" instead of a date.
        lvi.SubItems.Add(server.AsInt("updated") < 1 ? "-" : TimeStamp.ToDateTime(server["updated"]).ToString());
        lvi.SubItems.Add(json["ip"]);
        lvi.SubItems.Add(json["server"]);
        lvi.SubItems.Add(json["domain"]);
        // Shows the raw disk usage value followed by a percent sign, for example "73%".
        lvi.SubItems.Add(server["discusage"] + "%");
        ServerList.Items.Add(lvi);
        }
      ServerList.EndUpdate();
      ServerList.ResumeLayout(true);
      SetButtons();
      }

    /// <summary>
    /// Any change of selection re-evaluates which actions are enabled.
    /// </summary>
    private void ServerList_SelectedIndexChanged(object sender, EventArgs e)
      {
      SetButtons();
      }

    /// <summary>
    /// A double-click takes the same path as the split button's main part, which is bManage_Click.
    /// </summary>
    private void ServerList_MouseDoubleClick(object sender, MouseEventArgs e)
      {
      bManage.PerformButtonClick();
      }

    private void bRefresh_Click(object sender, EventArgs e)
      {
      ReloadServerData();
      }

    /// <summary>
    /// Passing null as the record makes ServerDialog create a new server; the list reloads only
    /// when the dialog wasn't cancelled.
    /// </summary>
    private void bAdd_Click(object sender, EventArgs e)
      {
      using (ServerDialog dlg = new ServerDialog(UsedNames, null, Cert))
        {
        dlg.ShowDialog();
        if (!dlg.Cancelled)
          ReloadServerData();
        }
      }

    private void bEdit_Click(object sender, EventArgs e)
      {
      // Passes the first selected record for editing; bEdit is enabled only with a created server
      // selected, so SelectedItems[0] exists.
      using (ServerDialog dlg = new ServerDialog(UsedNames, ServerList.SelectedItems[0].Tag as Ini, Cert))
        {
        dlg.ShowDialog();
        if (!dlg.Cancelled)
          ReloadServerData();
        }
      }

    /// <summary>
    /// Deleting sends the decrypted API password, or an empty string for servers without an API. A
    /// null from DecryptPassword ends the action without any message.
    /// </summary>
    private void bDelete_Click(object sender, EventArgs e)
      {
      if (!ConfirmDeleteCustomerData.GetConfirmation())
        return;
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        Ini config = new Ini(server["config"]);
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        send["id"] = server["id"];

        string apipwd = config["api"] == "none" ? "" : CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "apipwd");
        if (apipwd == null)
          return;
        send["apipwd"] = apipwd;
        if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "DeleteServer", send))
          {
          MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }
        ReloadServerData();
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    private void bReset_Click(object sender, EventArgs e)
      {
      if (!ConfirmDeleteCustomerData.GetConfirmation())
        return;
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        Ini config = new Ini(server["config"]);
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        send["id"] = server["id"];

        string pwd;

        // For servers without an API or on Hetzner, ServerDetailsDialog asks for the password and
        // leaves it in config["rawpwd"]. Config is parsed here from server["config"], so clearing
        // the key afterwards affects only this local object.
        if(config["api"]=="none" || config["api"] == "hetzner")
          {
          using (ServerDetailsDialog dlg = new ServerDetailsDialog(config))
            {
            dlg.ShowDialog();
            if (dlg.Cancelled)
              return;
            pwd = config["rawpwd"];
            config["rawpwd"] = null;
            }
          }
        else
          {
          // Servers on other APIs reuse the stored root password instead of asking for one.
          pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
          if (pwd == null)
            return;
          }
        send["pwd"] = pwd;
        // As in bDelete_Click, servers without an API send an empty API password, and a failed
        // decryption stops the reset quietly.
        string apipwd = config["api"] == "none" ? "" : CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "apipwd");
        if (apipwd == null)
          return;
        send["apipwd"] = apipwd;

        if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "ResetServer", send))
          {
          MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }
        ReloadServerData();
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Sends an update of type "1" for each selected server in selection order. Servers whose
    /// password can't be decrypted are skipped silently. The first rejection stops the loop with a
    /// message and no reload, and requests already sent for earlier servers stand.
    /// </summary>
    private void bUpdate_Click(object sender, EventArgs e)
      {
      if (MessageBox.Show("Möchten Sie wirklich die Aktualisierung der gewählten Server starten?", "Software Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        return;
      try
        {
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        /// Abholen des Passwortes
        foreach (ListViewItem sel in ServerList.SelectedItems)
          {
          Ini server = sel.Tag as Ini;
          Ini config = new Ini(server["config"]);
          send["id"] = server["id"];
          string pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
          if (pwd == null)
            {
            continue;
            }
          send["pwd"] = pwd;
          send["type"] = "1";
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "UpdateServerBase", send))
            {
            MessageBox.Show("Der Server hat die Anfrage zurückgewiesen. #" + server["id"], "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
          }
        ReloadServerData();
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Reached from the split button's main part and from a double-click. When nothing created and
    /// idle is selected, it calls PerformClick on the split button instead of opening a session.
    /// </summary>
    private void bManage_Click(object sender, EventArgs e)
      {
      Ini server = ServerList.SelectedItems.Count > 0 ? ServerList.SelectedItems[0].Tag as Ini : null;
      bool created = server != null && server["status"] == "1";
      bool changing = created && (server["installing"] == "1" || server["updating"] == "1");
      if (!created || changing)
        {
        bManage.PerformClick();
        return;
        }
      try
        {
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        send["id"] = server["id"];
        // ServerUri supplies the base URI and CreateServerSupportSessionId a support session id;
        // an empty reply to either stops with a message.
        string uri = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "ServerUri", send);
        if (uri == "")
          {
          MessageBox.Show("Der Server hat die Basis URI nicht gliefert.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }
        string sid = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "CreateServerSupportSessionId", send);
        if (sid == "")
          {
          MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }

        // Starts a new instance of this application with --uri, --sid and -login. Both values are
        // quoted so that spaces or quotes survive Windows argument parsing.
        using (Process p = new Process())
          {
          p.StartInfo.FileName = Assembly.GetEntryAssembly().Location;
          p.StartInfo.Arguments = "--uri " + QuoteArgument(uri) + " --sid " + QuoteArgument(sid) + " -login";
          p.StartInfo.CreateNoWindow = true;
          p.Start();
          }
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Opens the portal in the default browser. The URI from FinalServerUri is joined with the
    /// service path with no separator added, and the support session id is appended as "sid"; a
    /// null or empty reply stops the action.
    /// </summary>
    private void bOpen_Click(object sender, EventArgs e)
      {
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        send["id"] = server["id"];
        string uri = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "FinalServerUri", send);
        if (string.IsNullOrEmpty(uri))
          {
          MessageBox.Show("Der Server hat die Basis URI nicht geliefert.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }
        // Support Sitzung anlegen
        string sid = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "CreateServerSupportSessionId", send);
        if (string.IsNullOrEmpty(sid))
          {
          MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }

        using (Process p = new Process())
          {
          p.StartInfo.FileName = uri + "service/pdfmailer.php?_call=OpenPortal&apiversion=2&portal=0&sid=" + sid;
          p.StartInfo.UseShellExecute = true;
          p.StartInfo.CreateNoWindow = true;
          p.Start();
          }
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Opens the URI returned by ServerMaintenanceUri through the shell, so the system's handler
    /// for that URI is used.
    /// </summary>
    private void bAdmin_Click(object sender, EventArgs e)
      {
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        send["id"] = server["id"];
        string uri = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("portalserver"), "ServerMaintenanceUri", send);
        if (uri == "")
          {
          MessageBox.Show("Der Server hat die Basis URI nicht geliefert.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
          }

        using (Process p = new Process())
          {
          p.StartInfo.FileName = uri;
          p.StartInfo.UseShellExecute = true;
          p.StartInfo.CreateNoWindow = true;
          p.Start();
          }
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// CM_Opening cancels the menu when nothing is selected, so index 0 exists here.
    /// </summary>
    private void CM_CopyIP_Click(object sender, EventArgs e)
      {
      Ini server = ServerList.SelectedItems[0].Tag as Ini;
      Clipboard.SetText(server.AsIni("config")["ip"]);
      }

    private void CM_Opening(object sender, CancelEventArgs e)
      {
      if (ServerList.SelectedItems.Count < 1)
        e.Cancel = true;
      }

    /// <summary>
    /// Requests a status refresh for each selected server; the first rejection stops the loop and
    /// skips the reload.
    /// </summary>
    private void bStatusUpdate_Click(object sender, EventArgs e)
      {
      try
        {
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        foreach (ListViewItem i in ServerList.SelectedItems)
          {
          Ini server = i.Tag as Ini;
          send["id"] = server["id"];
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "UpdateServerStatus", send))
            {
            MessageBox.Show("Der Server hat die Anfrage zurückgewiesen. #" + server["id"], "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
          }
        ReloadServerData();
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// The timer is set to 5 seconds and reloads only while nothing is selected, since a rebuild
    /// clears the items and would drop the user's selection.
    /// </summary>
    private void ListUpdate_Tick(object sender, EventArgs e)
      {
      if (ServerList.SelectedItems.Count < 1)
        ReloadServerData();
      }

    /// <summary>
    /// Decrypts the root password and opens a modeless ServerShellDialog with the server IP, that
    /// password and the optional command, so the list stays usable meanwhile.
    /// </summary>
    private void Shell(string cmd = null)
      {
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        string pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
        if (pwd == null)
          return;

        Ini config = server.AsIni("config");
        new ServerShellDialog(config["ip"], pwd, cmd).Show();
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Opens a shell that follows the last 100 lines of the server's debug log.
    /// </summary>
    private void bDebug_Click(object sender, EventArgs e)
      {
      Shell("tail --lines=100 -f /home/portal/sys/temp/debug.log");
      }

    /// <summary>
    /// Starts the putty.exe that sits beside the entry assembly, logging in as root with the
    /// decrypted password on the command line; both values pass through QuoteArgument.
    /// </summary>
    private void bPutty_Click(object sender, EventArgs e)
      {
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        string pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
        if (pwd == null)
          return;
        Ini config = server.AsIni("config");

        using (Process p = new Process())
          {
          p.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "putty.exe");
          p.StartInfo.Arguments = "-ssh -pw " + QuoteArgument(pwd) + " " + QuoteArgument("root@" + config["ip"]);
          p.StartInfo.CreateNoWindow = true;
          p.Start();
          }
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    private void bFastUpdate_Click(object sender, EventArgs e)
      {
      if (MessageBox.Show("Möchten Sie wirklich die Aktualisierung der gewählten Server starten?", "Software Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        return;
      try
        {
        Ini send = new Ini();
        send["sid"] = WebserviceRequest.SessionId;
        /// Abholen des Passwortes
        foreach (ListViewItem sel in ServerList.SelectedItems)
          {
          Ini server = sel.Tag as Ini;
          Ini config = new Ini(server["config"]);
          send["id"] = server["id"];
          string pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
          if (pwd == null)
            {
            continue;
            }
          send["pwd"] = pwd;
          send["type"] = "2";
          if (!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("portalserver"), "UpdateServerBase", send))
            {
            MessageBox.Show("Der Server hat die Anfrage zurückgewiesen. #" + server["id"], "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
          }
        ReloadServerData();
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Logs in over SSH as root, reads FTP_PWD from the portal config file, then opens WinSCP as
    /// user "portal" on /home/portal/. The password is URL-escaped, so "a@b" becomes "a%40b" and
    /// can't break the user part of the address.
    /// </summary>
    private void bWinSCP_Click(object sender, EventArgs e)
      {
      try
        {
        Ini server = ServerList.SelectedItems[0].Tag as Ini;
        string pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
        if (pwd == null)
          return;
        Ini config = server.AsIni("config");

        using (SshClient ssh = new SshClient(config["ip"], "root", pwd))
          {
          ssh.Connect();
          if (!ssh.IsConnected)
            {
            MessageBox.Show("Es konnte keine Verbindung zum Server hergestellt werden.",
              "Verbindung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
            }
          Ini cfg = new Ini(ssh.RunCommand("cat /home/portal/sys/etc/config.ini").Execute());
          pwd = cfg["FTP_PWD"];
          }

        using (Process p = new Process())
          {
          p.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "winscp.exe");
          p.StartInfo.Arguments = "\"scp://portal:" + Uri.EscapeDataString(pwd ?? "") + "@" + config["ip"] + "/home/portal/\"";
          p.StartInfo.CreateNoWindow = true;
          p.Start();
          }
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Quotes one argument for Windows command-line parsing. Backslashes stay as they are unless a
    /// quote follows; before a quote they are doubled plus one more to escape it, and trailing
    /// backslashes are doubled before the closing quote. So a\"b becomes "a\\\"b", C:\dir\ becomes
    /// "C:\dir\\", and null gives "".
    /// </summary>
    private static string QuoteArgument(string value)
      {
      StringBuilder sb = new StringBuilder("\"");
      int backslashes = 0;
      foreach (char c in value ?? "")
        {
        if (c == '\\')
          {
          backslashes++;
          continue;
          }
        sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
        backslashes = 0;
        sb.Append(c);
        }
      sb.Append('\\', backslashes * 2);
      return sb.Append('"').ToString();
      }

    /// <summary>
    /// Execute a script on the server
    /// </summary>
    private void ExecuteScript(object sender, EventArgs e)
      {
      // The sender's Tag holds the script path stored when the constructor built the menu.
      if (MessageBox.Show("Möchten Sie das Script  \"" + Path.GetFileName((sender as ToolStripMenuItem).Tag as string) + "\"" +
        " wirklich für " + ServerList.SelectedItems.Count + " gewählte(n) Server ausführen?", "Scriptausführung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;
      try
        {
        // Carriage returns are stripped so that Windows line endings don't reach the remote shell.
        string script = File.ReadAllText((sender as ToolStripMenuItem).Tag as string).Replace("\r", string.Empty);
        List<Task> tasks = new List<Task>();
        foreach (ListViewItem sel in ServerList.SelectedItems)
          tasks.Add(RunScript(sel.Tag as Ini, script));
        // The UI thread waits for all servers to finish; a fault in any task surfaces as an
        // AggregateException in the catch below.
        Task.WaitAll(tasks.ToArray());
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }

    /// <summary>
    /// Runs on the thread pool. It uploads the script over SFTP to a fixed file, then opens a
    /// second SSH connection to make the file executable, run it and delete it. It returns false
    /// when the password can't be decrypted or a connection reports not connected.
    /// </summary>
    private Task<bool> RunScript(Ini server, string script) => Task.Run(() =>
      {
      const string path = "/root/guiscript.sh";
      string pwd = CryptTool.DecryptPassword(server, WebserviceRequest.AccountId, Cert, false, "pwd");
      if (pwd == null)
        return false;
      Ini config = server.AsIni("config");

      /// Debug
      Debug.WriteLine("Run script \"" + script + "\" for server \"" + config["ip"] + "\"");

      using (SftpClient ssh = new SftpClient(config["ip"], "root", pwd))
        {
        ssh.Connect();
        if (!ssh.IsConnected)
          {
          MessageBox.Show("Es konnte keine SFTP Verbindung zum Server \"" + server["name"] + "\" hergestellt werden.",
            "Verbindung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
          }

        //Write Script
        ssh.WriteAllText(path, script);
        }

      /// Debug
      Debug.WriteLine("Execute");

      using (SshClient ssh = new SshClient(config["ip"], "root", pwd))
        {
        ssh.Connect();
        if (!ssh.IsConnected)
          {
          MessageBox.Show("Es konnte keine SSH Verbindung zum Server \"" + server["name"] + "\" hergestellt werden.",
            "Verbindung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
          }

        //Execute (becuase this is a file with no user interaction needed, we can use one command.
        ssh.RunCommand("chmod 755 " + path);
        // RunCommand waits for each command to finish, so the file is removed only after the
        // script has ended.
        ssh.RunCommand(path);
        ssh.RunCommand("rm -f " + path);
        }
      return true;
      });

    private void bEnterScript_Click(object sender, EventArgs e)
      {
      // Get Script
      string script;
      using (ServerScriptDialog dlg = new ServerScriptDialog(""))
        {
        while (true)
          {
          // Cancelled is set before each showing, so the dialog counts as cancelled unless it
          // clears the flag itself. An empty or blank script also ends the action.
          dlg.Cancelled = true;
          dlg.ShowDialog();
          script = dlg.Script.Replace("\r", string.Empty);
          if (dlg.Cancelled || script.Trim() == string.Empty)
            return;
          if (dlg.Save)
            {
            // The same folder the script menu is loaded from.
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "script");
            // Saved scripts go to the folder the Script menu is read from, but that menu is filled
            // only in the constructor.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            path = Path.Combine(path, dlg.FileName);
            // If the user declines to overwrite an existing file, the dialog is shown again
            // instead of running the script.
            if (File.Exists(path) && MessageBox.Show("Ein Script mit dem angegebenen Namen existiert bereits.\n\n" +
              "Möchten Sie das Script überschreiben?", "Script überschreiben?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
              continue;
            File.WriteAllText(path, script);
            }
          break;
          }
        }

      // Runs the entered script the same way as ExecuteScript, in parallel on every selected
      // server, and waits for all of them.
      if (MessageBox.Show("Möchten Sie das Script wirklich für " + ServerList.SelectedItems.Count + " gewählte(n) Server ausführen?", "Scriptausführung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;
      try
        {
        List<Task> tasks = new List<Task>();
        foreach (ListViewItem sel in ServerList.SelectedItems)
          tasks.Add(RunScript(sel.Tag as Ini, script));
        Task.WaitAll(tasks.ToArray());
        }
      catch (Exception ex)
        {
        MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
  }
