/*
 * Edits one table design column in place. The constructor copies the Ini's field, caption, align,
 * type and intable values into the controls. Save writes them back into the same Ini object that
 * Column returns and clears Cancelled, so the Ini is changed only when Save is clicked.
 */
using System;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  /// <summary>
  /// Edits one column of a table design (field, caption, align, type, intable) in the given Ini.
  /// </summary>
  public class TableColumnDialog : Form
  {
    private readonly ComboBox iField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox iCaption = new TextBox();
    private readonly ComboBox iAlign = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly ComboBox iType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly CheckBox iInTable = new CheckBox { Text = "Searched in the table" };
    private readonly Button bSave = new Button { Text = "&Save" };

    public TableColumnDialog(Ini column, string[] fieldNames)
    {
      Column = column;
      Cancelled = true;
      Text = "Column";
      StartPosition = FormStartPosition.CenterParent;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      ClientSize = new System.Drawing.Size(320, 190);
      iField.Items.AddRange(fieldNames);
      iAlign.Items.AddRange(new object[] { "left", "right", "center" });
      iType.Items.AddRange(new object[] { "text", "numeric", "date" });
      // A field value that is not among fieldNames leaves the list without a selection, which
      // keeps Save disabled until a field is picked.
      iField.SelectedItem = column["field"];
      iCaption.Text = column["caption"];
      // An empty align or type falls back to left or text, so these lists start with a selection.
      iAlign.SelectedItem = column["align"] == "" ? "left" : column["align"];
      iType.SelectedItem = column["type"] == "" ? "text" : column["type"];
      // Only the exact value "1" makes the box checked.
      iInTable.Checked = column["intable"] == "1";
      // Rows are stacked 30 pixels apart from y 10, so the five rows sit at 10, 40, 70, 100 and
      // 130, and the Save button lands at 160.
      int y = 10;
      foreach (var row in new Tuple<string, Control>[] { Tuple.Create("Field:", (Control)iField), Tuple.Create("Caption:", (Control)iCaption), Tuple.Create("Align:", (Control)iAlign), Tuple.Create("Type:", (Control)iType), Tuple.Create("", (Control)iInTable) })
      {
        Controls.Add(new Label { Text = row.Item1, Location = new System.Drawing.Point(10, y + 3), AutoSize = true });
        row.Item2.SetBounds(100, y, 200, 21);
        Controls.Add(row.Item2);
        y += 30;
      }
      bSave.SetBounds(225, y, 75, 23);
      Controls.Add(bSave);
      AcceptButton = bSave;
      iField.SelectedIndexChanged += (s, e) => SetButtons();
      bSave.Click += bSave_Click;
      SetButtons();
    }

    public bool Cancelled { get; private set; }
    public Ini Column { get; private set; }

    private void SetButtons()
    {
      // Only the field is required before the column can be saved.
      bSave.Enabled = iField.SelectedItem != null;
    }

    private void bSave_Click(object sender, EventArgs e)
    {
      // The caption falls back to the field name.
      Column["field"] = (string)iField.SelectedItem;
      Column["caption"] = iCaption.Text == "" ? Column["field"] : iCaption.Text;
      // These casts give null when align or type had an unknown value in the Ini and nothing was
      // picked since.
      Column["align"] = (string)iAlign.SelectedItem;
      Column["type"] = (string)iType.SelectedItem;
      Column.SetBool("intable", iInTable.Checked);
      Cancelled = false;
      Close();
    }
  }
}
