/*
 * Lists the column definitions stored in one table design. SetDesign rebuilds the rows from that
 * design each time the parent selects a design.
 */
namespace cydavia.OpenPortal
{
  using cydavia.WebserviceCaller;
  using System.Windows.Forms;

  /// <summary>Designed columns of a specific table design</summary>
  public partial class Management_Tables_Designs_Columns : UserControl
  {
    /// <summary>Create new control</summary>
    public Management_Tables_Designs_Columns()
    {
      InitializeComponent();

      // Sorts rows ascending by the Field column, with no per-column type map, so all columns sort
      // as text.
      this.ColList.ListViewItemSorter = new ListViewSort(this.ColList, 0, SortOrder.Ascending, null);
    }

    /// <summary>Update the contents based on the design</summary>
    /// <param name="design">Design of the table</param>
    public void SetDesign(Ini design)
    {
      // Each value under settings/columns is a serialized Ini describing one column.
      Ini cols = design.AsIni("settings").AsIni("columns");
      this.ColList.SuspendLayout();
      this.ColList.BeginUpdate();
      this.ColList.Items.Clear();
      foreach (string v in cols.Values)
      {
        Ini col = new Ini(v);
        ListViewItem item = new ListViewItem();
        item.Text = col["field"];
        item.SubItems.Add(col["caption"]);
        item.SubItems.Add(col["align"]);
        item.SubItems.Add(col["type"]);
        // Shows "X" when the column appears in the table view and "-" otherwise.
        item.SubItems.Add(col.AsBool("intable") ? "X" : "-");
        this.ColList.Items.Add(item);
      }
      this.ColList.EndUpdate();
      this.ColList.ResumeLayout(true);
    }
  }
}
