/*
 * Server-free unit tests of the list helpers and form-field helpers: ListViewSort's comparison
 * rules, its hand-off of column clicks to a data loader, group collapsing in ListViewExt, and
 * FormFieldDialog's regex and input-type helpers. The class has no collection attribute, so it
 * gets no server fixture and logs in nowhere. The loader stub only records the sort column, order
 * and reload count that ListViewSort writes to it.
 */
using System.Linq;
using System.Windows.Forms;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;
using Xunit;

namespace cydavia.Tests
{
    public class RulesTests
    {
        private static ListViewItem Row(params string[] cells) => new ListViewItem(cells);

        [Fact]
        public void ListViewSortComparesByColumnTypeAndDirection()
        {
            var list = new ListView();
            list.Columns.Add("id"); list.Columns.Add("name"); list.Columns.Add("date");
            var sort = new ListViewSort(list, 0, SortOrder.Ascending, new System.Collections.Generic.Dictionary<int, ListViewSort.ColumnType> { { 0, ListViewSort.ColumnType.Numeric }, { 2, ListViewSort.ColumnType.Date } });
            ListViewItem a = Row("9", "b", "2024-02-01"), b = Row("10", "A", "2023-12-31");
            // Column 0 is numeric, so 9 sorts before 10, where a text comparison would put "10"
            // first.
            Assert.True(sort.Compare(a, b) < 0);
            sort.Sorted = 1;
            Assert.True(sort.Compare(a, b) > 0);
            // Text compares ignore surrounding spaces and case, so " b " and "B" are equal.
            Assert.Equal(0, sort.Compare(Row("1", " b ", ""), Row("2", "B", "")));
            sort.Sorted = 2;
            sort.Sorting = SortOrder.Descending;
            // Column 2 is a date column: 2024-02-01 is later than 2023-12-31, so under Descending
            // a comes first.
            Assert.True(sort.Compare(a, b) < 0);
            // A cell that doesn't parse as a date is expected to compare equal to a real date
            // rather than throw.
            Assert.Equal(0, sort.Compare(Row("1", "", "no date"), b));
            sort.Sorting = SortOrder.None;
            Assert.Equal(0, sort.Compare(a, b));
        }

        /// <summary>
        /// Stub loader that records the sort column and order ListViewSort sets and counts calls to
        /// Reload.
        /// </summary>
        private class Loader : IDataLoader
        {
            public SortOrder Sorting { get; set; }
            public string SortColumn { get; set; }
            public bool FinishedAllLoading { get; set; }
            public int Reloads;
            public void Reload() { Reloads++; }
        }

        [Fact]
        public void ListViewSortHandsColumnClicksToItsLoader()
        {
            var list = new ListView();
            list.Columns.Add(new ColumnHeader { Tag = "id" });
            list.Columns.Add(new ColumnHeader { Tag = "email" });
            list.Columns.Add(new ColumnHeader());
            var loader = new Loader();
            var sort = new ListViewSort(list, 0) { DataLoader = loader };
            // Invokes ListViewSort's private column-click handler as a header click on the given
            // column would.
            void Click(int column) => Ui.Call(sort, "ChangeSorting", list, new ColumnClickEventArgs(column));
            Click(1);
            // The header Tag, not its text, becomes the loader's SortColumn; the first click sorts
            // ascending and reloads once.
            Assert.Equal(("email", SortOrder.Ascending, 1), (loader.SortColumn, loader.Sorting, loader.Reloads));
            Click(1);
            Assert.Equal(SortOrder.Descending, loader.Sorting);
            // A column the loader can't sort by goes back to the column sorted before.
            Click(2);
            // Column 2's header has no Tag, so the click leaves the loader on "email", Descending,
            // and puts Sorted back to column 1.
            Assert.Equal(("email", SortOrder.Descending, 1), (loader.SortColumn, loader.Sorting, sort.Sorted));
            loader.FinishedAllLoading = true;
            Click(0);
            // Across the four clicks the reload count is expected to reach 3, with
            // FinishedAllLoading set before the last one.
            Assert.Equal(3, loader.Reloads);
        }

        [Fact]
        public void ListViewExtGroupsCollapseAndExpandAfterAGroupIsRemoved()
        {
            Ui.Run(() =>
            {
                using (var list = new ListViewExt())
                {
                    list.Groups.Add("a", "A");
                    list.Groups.Add("b", "B");
                    list.SetGroupCollapse();
                    list.Groups.RemoveAt(1);
                    // Group 1 was removed after SetGroupCollapse ran; toggling group 0 must still
                    // work and return the flipped state, first true, then false.
                    Assert.True(list.ToggleGroupCollapsed(0));
                    Assert.False(list.ToggleGroupCollapsed(0));
                }
            });
        }

        [Fact]
        public void FormFieldRegexAndTypeHelpers()
        {
            Assert.Equal("a|b", FormFieldDialog.GetRegex("/a|b/").ToString());
            // The pattern runs from the first slash to the last one, so inner slashes are kept and
            // the trailing "x" is dropped.
            Assert.Equal("a/b", FormFieldDialog.GetRegex("/a/b/x").ToString());
            Assert.Null(FormFieldDialog.GetRegex("/abc"));
            Assert.Null(FormFieldDialog.GetRegex(""));
            // A pattern that won't compile, such as an unclosed group, yields null, as does input
            // with no closing slash or no text at all.
            Assert.Null(FormFieldDialog.GetRegex("/(/"));
            Assert.Equal("8", FormFieldDialog.GetInputType("Password"));
            Assert.Equal("1", FormFieldDialog.GetInputType("String"));
            Assert.Equal("Password", FormFieldDialog.GetInputTypeName("8"));
            // A code with no known name is returned unchanged.
            Assert.Equal("12", FormFieldDialog.GetInputTypeName("12"));
            var field = new Ini { { "field", "city" }, { "type", "LongText" }, { "len", "x" } };
            FormFieldDialog.RepairField(field);
            // RepairField fills the missing label from the field name, turns the type name
            // "LongText" into its code "2", and replaces the non-numeric length "x" with "10".
            Assert.Equal(("city", "2", "10"), (field["label"], field["type"], field["len"]));
        }
    }
}
