using System.Windows.Forms;

namespace cydavia.OpenPortal
{
  /// <summary>
  /// Shows the records of a table design and record selection in the table browser.
  /// </summary>
  public class TableDataDialog : Form
  {
    public TableDataDialog(int portal, int design, int selection, bool load)
    {
      Text = "Table data";
      ClientSize = new System.Drawing.Size(800, 500);
      Browser = new TableDesignControl { Dock = DockStyle.Fill, Portal = portal, TableDesign = design, RecordSelection = selection };
      Controls.Add(Browser);
      if (!load) return;
      Browser.PreLoad();
      Browser.ReloadData();
      if (Browser.TableDesignName != null) Text = Browser.TableDesignName + " (#" + design + ")";
    }

    public TableDesignControl Browser { get; private set; }
  }
}
