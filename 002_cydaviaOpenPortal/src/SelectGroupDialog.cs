/*
 * Shows the cached groups in a filterable list and lets the user pick one or create a new one. The
 * list is rebuilt from CachedLists.Groups when the dialog opens, when the filter text has been
 * left alone for 250 ms, and after a group is created. Each item carries its group record in Tag,
 * and SelectedGroup returns that record. Only Choose clears Cancelled, so every other way of
 * closing counts as a cancel.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  public partial class SelectGroupDialog : Form
  {
    
    public SelectGroupDialog()
    {
      Cancelled=true;
      InitializeComponent();
      GroupList.SetGroupCollapse();
      RebuildGroupList();
    }
    
    public bool Cancelled { get; private set; }
    
    public Ini SelectedGroup 
    { 
      get 
      { 
        // Null when nothing is selected; MultiSelect is off, so index 0 is the only possible
        // selection.
        return GroupList.SelectedItems.Count>0? 
            GroupList.SelectedItems[0].Tag as Ini:null; 
      } 
    }

    void SetButtons()
    {
      bChoose.Enabled=GroupList.SelectedItems.Count>0;
    }
    
    /// <summary>
    /// Matches intnames such as "portal12abc": "portal", then one or more digits, then at least one
    /// non-digit.
    /// </summary>
    public static readonly Regex RX_PORTALGROUP = new Regex("^portal\\d+[^\\d]+.*$", RegexOptions.Compiled);

    void RebuildGroupList()
    {
      GroupList.SuspendLayout();
      GroupList.BeginUpdate();
      GroupList.Items.Clear();
      foreach (var group in CachedLists.Groups)
      {
        // Case-insensitive substring test on the display name or intname; an empty filter keeps
        // every group.
        if ((iFilter.Text!="") && 
            !group["name"].ToLower().Contains(iFilter.Text.ToLower()) && 
            !group["intname"].ToLower().Contains(iFilter.Text.ToLower())) continue;
        ListViewItem item = new ListViewItem();
        item.Tag=group;
        item.ImageIndex=0;
        item.Text=group["name"];
        item.ToolTipText=(group["intname"]=="")? group["name"]:group["intname"];
        // The portal pattern is checked first. Otherwise a non-empty intname goes to Internal and
        // an empty one to Individual, e.g. "portal3x" goes to Portal, "staff" to Internal and ""
        // to Individual.
        if (RX_PORTALGROUP.IsMatch(group["intname"])) 
          item.Group=GroupList.Groups["lPortal"];
          else
        if (group["intname"]!="")
          item.Group=GroupList.Groups["lIntern"];
          else
          item.Group=GroupList.Groups["lInd"];
        GroupList.Items.Add(item);
      }
      GroupList.EndUpdate();
      GroupList.ResumeLayout(true);
      // Clearing the items drops the selection, so Choose is disabled again here.
      SetButtons();
    }

    private void iFilter_TextChanged(object sender, EventArgs e)
    {
      // Restarting the timer on each keystroke means the rebuild runs only once typing pauses for
      // the timer interval.
      FilterTimer.Stop();
      FilterTimer.Start();
    }

    private void bChoose_Click(object sender, EventArgs e)
    {
      Cancelled=false;
      Close();
    }

    private void FilterTimer_Tick(object sender, EventArgs e)
    {
      // Stopped first so that each pause rebuilds once instead of on every tick.
      FilterTimer.Stop();
      RebuildGroupList();
    }

    private void GroupList_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void GroupList_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      bChoose.PerformClick();
    }

    private void bCreate_Click(object sender, EventArgs e)
    {
      using (var t=new GroupDialog(null))
      {
        t.ShowDialog();
        // Rebuild only when the create dialog was confirmed; the rebuild rereads
        // CachedLists.Groups.
        if (t.Cancelled) return;
        RebuildGroupList();  
      }  
    }

    private void bCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

  }
}
