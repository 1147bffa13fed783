/*
 * Shows the cached tables with their designs column and hands back the chosen table's name through
 * SelectedTable. Cancelled turns false only when Choose is clicked. The button is enabled only
 * while a row is selected, and a double click or Enter goes through it.
 */
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  /// <summary>
  /// Lets the user choose one of the cached tables.
  /// </summary>
  public class SelectTableDialog : Form
  {
    private readonly ListView TableList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
    private readonly Button bChoose = new Button { Text = "&Choose", Dock = DockStyle.Bottom, Enabled = false };

    public SelectTableDialog()
    {
      // Starts true so that any close other than Choose reports a cancel.
      Cancelled = true;
      Text = "Select table";
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new System.Drawing.Size(360, 300);
      TableList.Columns.Add("Table", 250);
      TableList.Columns.Add("Designs", 80);
      foreach (Ini table in CachedLists.Tables)
        TableList.Items.Add(new ListViewItem(new[] { table["name"], table["designs"] }));
      TableList.SelectedIndexChanged += (s, e) => bChoose.Enabled = TableList.SelectedItems.Count > 0;
      // A double click only chooses when a row is selected, because PerformClick does nothing on a
      // disabled button.
      TableList.MouseDoubleClick += (s, e) => bChoose.PerformClick();
      bChoose.Click += (s, e) => { Cancelled = false; Close(); };
      Controls.Add(TableList);
      Controls.Add(bChoose);
      AcceptButton = bChoose;
    }

    public bool Cancelled { get; private set; }

    /// <summary>
    /// The Text of a ListViewItem is its first column, here the table name.
    /// </summary>
    public string SelectedTable => TableList.SelectedItems.Count > 0 ? TableList.SelectedItems[0].Text : null;
  }
}
