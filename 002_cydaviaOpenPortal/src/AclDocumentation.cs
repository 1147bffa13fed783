/*
 * Shows ACL documentation pages, delivered by the acl service as HTML, in one shared window. The
 * static constructor asks the service once for the list of documentation types. Each type's HTML
 * is fetched the first time it is selected and then kept in a static cache. ShowDocumentation
 * either creates the window or switches the open one to another type. Picking an entry in the list
 * loads its page through SelectedIndexChanged, and closing the window clears the shared reference
 * so the next call builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
  {
  public partial class AclDocumentation : Form
    {
    #region static
    /// <summary>
    /// Type names returned by GetAvailableDocumentation. The first entry is the fallback when a
    /// requested type is not in the list.
    /// </summary>
    private static List<string> _Available;
    /// <summary>
    /// The open window, or null. ShowDocumentation sets it and FormClosed clears it.
    /// </summary>
    private static AclDocumentation _Current;
    /// <summary>
    /// HTML per type, kept for the life of the process so that showing a type again sends no
    /// request.
    /// </summary>
    private static Dictionary<string, string> _Docs;


    static AclDocumentation()
      {
      AclDocumentation._Docs = new Dictionary<string, string>();

      // load documentation table
      AclDocumentation._Available = new List<string>();
      Ini R = new Ini();
      R["sid"] = WebserviceRequest.SessionId;
      foreach (string s in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"), "GetAvailableDocumentation", R).Values)
        AclDocumentation._Available.Add(s);
      }
    #endregion






    public AclDocumentation(string type = null)
      {
      this.InitializeComponent();

      // fill available EDP tables
      int SelectIndex = 0;
      foreach (string s in AclDocumentation._Available)
        this.iDocs.Items.Add(s);
      // The list is sorted, so the index is looked up once all entries are in.
      if (type != null && this.iDocs.Items.Contains(type))
        SelectIndex = this.iDocs.Items.IndexOf(type);
      // Setting the index raises SelectedIndexChanged, which loads that page. ShowDocumentation
      // only builds the form when at least one type exists.
      this.iDocs.SelectedIndex = SelectIndex;
      }


    private void LoadDocumentation(string type)
      {
      string s;
      if (AclDocumentation._Docs.ContainsKey(type))
        s = AclDocumentation._Docs[type];
      else
        {
        Ini R = new Ini();
        R["sid"] = WebserviceRequest.SessionId;
        R["type"] = type;
        s = WebserviceRequest.SendRequestString(WebserviceRequest.GetServiceUri("acl"), "GetDocumentation", R);
        AclDocumentation._Docs[type] = s;
        }

      this.HTML.DocumentText = s;

      // Switching TopMost on and off, with DoEvents in between, lifts the window above the others
      // without leaving it permanently on top.
      this.TopMost = true;
      this.BringToFront();
      this.Activate();
      Application.DoEvents();
      this.TopMost = false;
      }

    private void iDocs_SelectedIndexChanged(object sender, EventArgs e)
      {
      this.LoadDocumentation((string)this.iDocs.SelectedItem);
      }

    private void bClose_Click(object sender, EventArgs e)
      {
      // The close is queued with BeginInvoke so it runs after the click handler has returned.
      this.BeginInvoke((MethodInvoker)delegate { this.Close(); });
      }

    private void AclDocumentation_FormClosed(object sender, FormClosedEventArgs e)
      {
      // Clearing the reference makes the next ShowDocumentation create a fresh window.
      AclDocumentation._Current = null;
      }




    public static bool IsDocumentationAvailable(string type)
      {
      return AclDocumentation._Available.Contains(type);
      }


    public static void ShowDocumentation(string type = null)
      {
      if (AclDocumentation._Available.Count < 1)
        return;

      // An open window is reused, and changing its index reloads the page. IndexOf is needed
      // because the combo box is sorted, so its order may differ from _Available.
      if (AclDocumentation._Current != null)
        AclDocumentation._Current.iDocs.SelectedIndex = AclDocumentation._Current.iDocs.Items.IndexOf(IsDocumentationAvailable(type) ? type : AclDocumentation._Available[0]);
      else
        {
        AclDocumentation._Current = new AclDocumentation(IsDocumentationAvailable(type) ? type : AclDocumentation._Available[0]);
        AclDocumentation._Current.Show();
        }

      AclDocumentation._Current.TopMost = true;
      AclDocumentation._Current.BringToFront();
      AclDocumentation._Current.Activate();
      Application.DoEvents();
      AclDocumentation._Current.TopMost = false;
      }
    }
  }
