/*
 * Sorts ListView items by the text of one column, comparing it as a string, an integer or a date
 * according to ColumnTypes. The constructor hooks ColumnClick so that clicking a header changes
 * the sort column or the order. When a DataLoader is set, the column's Tag and the order are
 * passed to it, and the loader reloads instead of sorting locally until all its data has arrived.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
  public class ListViewSort : IComparer
  {
    private readonly CaseInsensitiveComparer Comparer = new CaseInsensitiveComparer(CultureInfo.CurrentCulture);

    public ListViewSort(
      ListView listView,
      int sorted = 0,
      SortOrder sorting = SortOrder.Ascending,
      Dictionary<int, ListViewSort.ColumnType> columnTypes = null)
    {
      this.ColumnTypes = columnTypes ?? new Dictionary<int, ListViewSort.ColumnType>();
      this.ListView = listView;
      this.DefaultSorted = this.Sorted = sorted;
      this.Sorting = sorting;
      this.ListView.ColumnClick += new ColumnClickEventHandler(this.ChangeSorting);
      this.ListView.Sort();
    }

    public ListView ListView { get; set; }

    public int DefaultSorted { get; }

    public int Sorted { get; set; }

    public SortOrder Sorting { get; set; }

    public Dictionary<int, ListViewSort.ColumnType> ColumnTypes { get; private set; }

    public ListViewSort.ColumnType SortedColumnType
    {
      get
      {
        // Columns without an entry in ColumnTypes are compared as strings.
        return !this.ColumnTypes.ContainsKey(this.Sorted) ? ListViewSort.ColumnType.String : this.ColumnTypes[this.Sorted];
      }
    }

    public IDataLoader DataLoader { get; set; }

    /// <summary>
    /// Both cells are lowercased and trimmed first, so "Abc " equals "abc" and returns 0 without
    /// parsing. A cell that fails to parse makes the pair compare as equal, after the exception is
    /// logged. Example for a Numeric column: "9" and "10" compare as 9 &lt; 10, whereas as strings
    /// "10" would come first.
    /// </summary>
    public int Compare(object x, object y)
    {
      if (this.Sorting == SortOrder.None)
        return 0;
      string lower1 = ((ListViewItem) x).SubItems[this.Sorted].Text.ToLower().Trim();
      string lower2 = ((ListViewItem) y).SubItems[this.Sorted].Text.ToLower().Trim();
      if (lower1 == lower2)
        return 0;
      int compare;
      try
      {
        switch (this.SortedColumnType)
        {
          case ListViewSort.ColumnType.Date:
            compare = this.Comparer.Compare((object) DateTime.Parse(lower1), (object) DateTime.Parse(lower2));
            break;
          case ListViewSort.ColumnType.Numeric:
            compare = this.Comparer.Compare((object) int.Parse(lower1), (object) int.Parse(lower2));
            break;
          default:
            compare = this.Comparer.Compare((object) lower1, (object) lower2);
            break;
        }
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.ToString());
        return 0;
      }
      // Descending order negates the result.
      return this.Sorting == SortOrder.Ascending ? compare : -compare;
    }

    /// <summary>
    /// Clicking the sorted column flips the order, and any other column starts ascending.
    /// </summary>
    private void ChangeSorting(object sender, ColumnClickEventArgs e)
    {
      int sorted = this.Sorted;
      SortOrder sorting = this.Sorting;
      if (e.Column == this.Sorted)
      {
        this.Sorting = this.Sorting != SortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
      }
      else
      {
        this.Sorted = e.Column;
        this.Sorting = SortOrder.Ascending;
      }
      if (this.DataLoader != null)
      {
        this.DataLoader.Sorting = this.Sorting;
        this.DataLoader.SortColumn = this.ListView.Columns[e.Column].Tag as string;
        // A column without a string Tag has no key for the loader. Example: sorted by column 0
        // ascending, clicking untagged column 2 leaves the order ascending, so the default column
        // is used instead. If column 0 was descending, the order changed, so column 0 and its
        // descending order are restored.
        if (this.DataLoader.SortColumn == null)
        {
          if (sorting == this.Sorting)
          {
            this.Sorted = this.DefaultSorted;
            this.DataLoader.SortColumn = this.ListView.Columns[this.Sorted].Tag as string;
          }
          else
          {
            this.Sorted = sorted;
            this.DataLoader.SortColumn = this.ListView.Columns[this.Sorted].Tag as string;
            this.DataLoader.Sorting = this.Sorting = sorting;
          }
        }
      }
      // The list is sorted locally when everything is loaded; otherwise the loader fetches again
      // in the new order.
      if (this.DataLoader == null || this.DataLoader.FinishedAllLoading)
        this.ListView.Sort();
      else
        this.DataLoader.Reload();
    }

    public enum ColumnType
    {
      String,
      Numeric,
      Date,
    }
  }
}
