/*
 * Shows the keys of a map from names to objects as a list and hands back the object behind the
 * chosen name through SelectedItem. Cancelled becomes false only when the Choose button is
 * clicked. The names appear sorted when sorted is true and otherwise in the map's own enumeration
 * order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace cydavia.PdfmailerLicensing
{
	/// <summary>
	/// Lets the user choose one of several items, listed by their names.
	/// </summary>
	public class ChooseDialog : Form
	{
		private readonly ListView ItemList = new ListView { Dock = DockStyle.Fill, View = View.List, MultiSelect = false, HideSelection = false, SmallImageList = new ImageList() };
		private readonly Button bChoose = new Button { Text = "&Auswählen", Dock = DockStyle.Bottom, Enabled = false };

		public ChooseDialog(Dictionary<string, object> items, Image icon, bool sorted)
		{
			// Starts true, so every way of closing but choosing is a cancel.
			Cancelled = true;
			Text = "Auswählen";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 300);
			// Every item uses image index 0, so all items show the one icon when it is given;
			// without it the image list stays empty.
			if (icon != null) ItemList.SmallImageList.Images.Add(icon);
			foreach (var item in sorted ? items.OrderBy(i => i.Key) : (IEnumerable<KeyValuePair<string, object>>)items)
				ItemList.Items.Add(new ListViewItem(item.Key, 0) { Tag = item.Value });
			ItemList.SelectedIndexChanged += (s, e) => bChoose.Enabled = ItemList.SelectedItems.Count > 0;
			// A double click only chooses when a row is selected, since PerformClick does nothing
			// on a disabled button.
			ItemList.MouseDoubleClick += (s, e) => bChoose.PerformClick();
			bChoose.Click += (s, e) => { Cancelled = false; Close(); };
			Controls.Add(ItemList);
			Controls.Add(bChoose);
			AcceptButton = bChoose;
		}

		public bool Cancelled { get; private set; }

		public object SelectedItem => ItemList.SelectedItems.Count > 0 ? ItemList.SelectedItems[0].Tag : null;
	}
}
