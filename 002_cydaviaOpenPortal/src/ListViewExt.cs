/*
 * Extends ScrollingListView so that its list groups can be collapsed and expanded by clicking
 * them, using Win32 messages sent through SendMessage. GroupCollapseStates records, by group
 * index, whether each group is collapsed. Whenever its count differs from Groups.Count, every
 * group is reset to collapsible and expanded before a query or toggle goes on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  public class ListViewExt : ScrollingListView
  {
    private readonly Dictionary<int, bool> GroupCollapseStates = new Dictionary<int, bool>();

    public ListViewExt()
    {
      // Hit-tests the click point. Only a non-negative result with flag bit 268435456 set is taken
      // as a group index and toggled.
      this.MouseDown += (MouseEventHandler) ((sender, e) =>
      {
        ListViewExt.LVHITTESTINFO ht = new ListViewExt.LVHITTESTINFO()
        {
          pt_x = e.X,
          pt_y = e.Y
        };
        int lparam = ListViewExt.SendMessage(this.Handle, 4114, -1, ref ht);
        if (lparam < 0 || (ht.flags & 268435456) != 268435456)
          return;
        this.ToggleGroupCollapsed(lparam);
      });
    }

    /// <summary>
    /// Example: an expanded group is sent COLLAPSIBLE | COLLAPSED (9) and becomes collapsed, while
    /// a collapsed one is sent COLLAPSIBLE (8) and opens. The method returns the new state.
    /// </summary>
    public bool ToggleGroupCollapsed(int i)
    {
      if (this.GroupCollapseStates.Count != this.Groups.Count)
        this.SetGroupCollapse(ListViewExt.GroupState.COLLAPSIBLE);
      this.SetGroupCollapse(i, this.GetGroupCollapsed(i) ? ListViewExt.GroupState.COLLAPSIBLE : ListViewExt.GroupState.COLLAPSIBLE | ListViewExt.GroupState.COLLAPSED);
      return this.GetGroupCollapsed(i);
    }

    public bool GetGroupCollapsed(int i)
    {
      if (this.GroupCollapseStates.Count != this.Groups.Count)
        this.SetGroupCollapse(ListViewExt.GroupState.COLLAPSIBLE);
      return this.GroupCollapseStates.ContainsKey(i) && this.GroupCollapseStates[i];
    }

    public void SetGroupCollapse()
    {
      this.SetGroupCollapse(ListViewExt.GroupState.COLLAPSIBLE);
    }

    public void SetGroupCollapse(bool collapsed)
    {
      this.SetGroupCollapse(collapsed ? ListViewExt.GroupState.COLLAPSIBLE | ListViewExt.GroupState.COLLAPSED : ListViewExt.GroupState.COLLAPSIBLE);
    }

    public void SetGroupCollapse(ListViewExt.GroupState state)
    {
      // States of groups that were removed are dropped, so the count matches the groups again.
      this.GroupCollapseStates.Clear();
      for (int i = 0; i < this.Groups.Count; ++i)
        this.SetGroupCollapse(i, state);
    }

    public void SetGroupCollapse(int i, bool collapsed)
    {
      this.SetGroupCollapse(i, collapsed ? ListViewExt.GroupState.COLLAPSIBLE | ListViewExt.GroupState.COLLAPSED : ListViewExt.GroupState.COLLAPSIBLE);
    }

    /// <summary>
    /// The stored flag is true only when the COLLAPSED bit is set, so 9 records true while 8 and
    /// EXPANDED (0) record false. The group index also serves as iGroupId, and cbSize comes from
    /// Marshal.SizeOf so the native side gets the structure's size.
    /// </summary>
    public void SetGroupCollapse(int i, ListViewExt.GroupState state)
    {
      this.GroupCollapseStates[i] = (state & ListViewExt.GroupState.COLLAPSED) == ListViewExt.GroupState.COLLAPSED;
      ListViewExt.LVGROUP structure = new ListViewExt.LVGROUP();
      structure.cbSize = Marshal.SizeOf<ListViewExt.LVGROUP>(structure);
      structure.state = (int) state;
      structure.mask = 12;
      structure.iGroupId = i;
      structure.uAlign = 16;
      ListViewExt.SendMessage(this.Handle, 4243, i, ref structure);
    }

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern int SendMessage(
      IntPtr hWnd,
      int msg,
      int wParam,
      ref ListViewExt.LVHITTESTINFO ht);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern int SendMessage(
      IntPtr hWnd,
      int msg,
      int wParam,
      ref ListViewExt.LVGROUP ht);

    /// <summary>
    /// The field order mirrors the layout that SendMessage passes on. The header and footer strings
    /// are marshalled as LPTStr, matching CharSet.Auto.
    /// </summary>
    private struct LVGROUP
    {
      public int cbSize;
      public int mask;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string pszHeader;
      public int cchHeader;
      [MarshalAs(UnmanagedType.LPTStr)]
      public string pszFooter;
      public int cchFooter;
      public int iGroupId;
      public int stateMask;
      public int state;
      public int uAlign;
    }

    private struct LVHITTESTINFO
    {
      public int pt_x;
      public int pt_y;
      public int flags;
      public int iItem;
      public int iSubItem;
      public int iGroup;
    }

    /// <summary>
    /// Bit flags combined with |, as in 9 for a group that is collapsible and collapsed.
    /// </summary>
    public enum GroupState
    {
      COLLAPSIBLE = 8,
      COLLAPSED = 1,
      EXPANDED = 0,
    }
  }
}
