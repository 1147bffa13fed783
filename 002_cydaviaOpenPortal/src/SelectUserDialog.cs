/*
 * Shows the cached users in a filterable details list, grouped by role, and lets the user pick one
 * or create a new one. The list is rebuilt from CachedLists.User when the dialog opens, when the
 * filter text has been unchanged for 250 ms, and after a user is created. Each row keeps its user
 * record in Tag, and SelectedUser returns it. Only Choose clears Cancelled, so any other close
 * reports a cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  public partial class SelectUserDialog : Form
  {
    
    public SelectUserDialog()
    {
      Cancelled=true;
      InitializeComponent();
      UserList.SetGroupCollapse();
      UserList.ListViewItemSorter=new ListViewSort(UserList, 1, SortOrder.Ascending, null);
      RebuildUserList();
    }
    
    public bool Cancelled { get; private set; }
    
    public Ini SelectedUser 
    { 
      get 
      { 
        // Null with no selection; MultiSelect is off, so index 0 is the only selected row.
        return UserList.SelectedItems.Count<1? 
          null:UserList.SelectedItems[0].Tag as Ini; 
      } 
    }

    void SetButtons()
    {
      bChoose.Enabled=UserList.SelectedItems.Count>0;
    }
    
    void RebuildUserList()
    {      
      UserList.SuspendLayout();
      UserList.BeginUpdate();
      UserList.Items.Clear();
      foreach (var user in CachedLists.User)
      {          
        // Case-insensitive substring match on username or email. The id is not searched, and an
        // empty filter keeps everyone.
        if ((iFilter.Text!="") && 
            !user["number"].ToLower().Contains(iFilter.Text.ToLower()) && 
            !user["email"].ToLower().Contains(iFilter.Text.ToLower())) continue;          
          
        ListViewItem item = new ListViewItem();
        item.Tag=user;
        item.Text=user["id"];
        // Subitems follow the column order: id, then email address, then username.
        item.SubItems.Add(user["email"]);
        item.SubItems.Add(user["number"]);
        // Admins get image 0 and everyone else gets image 1. Admin is checked before guest, so a
        // record with both flags set lands under Administrators.
        item.ImageIndex= user["admin"]=="1"? 0:1;
        if (user["admin"]=="1") 
          item.Group=UserList.Groups["lAdmin"];
          else
        if (user["guest"]=="1")
          item.Group=UserList.Groups["lGuest"];
          else
          item.Group=UserList.Groups["lUser"];
        UserList.Items.Add(item);
      }

      UserList.EndUpdate();
      UserList.ResumeLayout(true);
      // Clearing the items removes any selection, so Choose is disabled again here.
      SetButtons();
    }

    private void bChoose_Click(object sender, EventArgs e)
    {
      Cancelled=false;
      Close();
    }

    private void UserList_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetButtons();
    }

    private void FilterTimer_Tick(object sender, EventArgs e)
    {
      FilterTimer.Stop();
      RebuildUserList();
    }

    private void iFilter_TextChanged(object sender, EventArgs e)
    {
      // Debounce: each keystroke restarts the 250 ms wait, and the tick handler rebuilds once.
      FilterTimer.Stop();
      FilterTimer.Start();
    }

    private void UserList_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Double-click reuses the Choose path, which clears Cancelled and closes the dialog.
      bChoose.PerformClick();
    }

    private void bCreate_Click(object sender, EventArgs e)
    {
      using (var t=new UserDialog(null))
      {
        t.ShowDialog();
        // Rebuild only after a confirmed create; the rebuild rereads CachedLists.User.
        if (t.Cancelled) return;
        RebuildUserList();  
      }
    }

    private void bCancel_Click(object sender, EventArgs e)
    {
      Close();
    }
    
  }
}
