using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Raised with each page of records loaded; null records mean the list was cleared.
    /// </summary>
    public delegate void LoadedData_Delegate(IDataLoader loader, List<Ini> records);

    /// <summary>
    /// Loads the rows of a record selection and table design page by page, in the background,
    /// sorted and searched by the server.
    /// </summary>
    public class TableServiceDataLoader : IDataLoader
    {
        private readonly object TL = new object();
        private readonly TableServiceHelper Helper;
        private readonly List<Ini> Records = new List<Ini>();
        private int Generation = 0;
        private int Pages = 0;

        public TableServiceDataLoader(int rsid, int tdid, Ini add)
        {
            Helper = new TableServiceHelper { RecordSelection = rsid, TableDesign = tdid, AddParam = add ?? new Ini() };
        }

        public event LoadedData_Delegate LoadedData;

        public int Portal { get => Helper.Portal; set => Helper.Portal = value; }
        public string SortColumn { get; set; }
        public SortOrder Sorting { get; set; } = SortOrder.Ascending;
        public string Query { get; set; }

        /// <summary>Every page of the current query is loaded.</summary>
        public bool FinishedLoading { get; private set; }

        /// <summary>Every record is loaded, with no query, so lists may sort and filter locally.</summary>
        public bool FinishedAllLoading => FinishedLoading && string.IsNullOrEmpty(Helper.Query);

        public IEnumerable<Ini> LoadedRecords { get { lock (TL) return Records.ToArray(); } }

        /// <summary>The last page reply; it names the design's forms.</summary>
        public Ini LastLoaded { get; private set; }

        public Task LoadingTask { get; private set; }

        /// <summary>Clears the records and loads the first page with the current query and sorting.</summary>
        public void Reload()
        {
            lock (TL)
            {
                Generation++;
                Records.Clear();
                Pages = 0;
                FinishedLoading = false;
                Helper.Query = Query;
                Helper.Order = SortColumn;
                Helper.OrderDirection = Sorting == SortOrder.Descending ? TableServiceHelper.OrderDirectionEnum.Descending : TableServiceHelper.OrderDirectionEnum.Ascending;
            }
            LoadedData?.Invoke(this, null);
            Load();
        }

        /// <summary>Loads the next page, unless one is loading or all are loaded.</summary>
        public void LoadMore()
        {
            lock (TL)
                if (FinishedLoading || (LoadingTask != null && !LoadingTask.IsCompleted)) return;
            Load();
        }

        private void Load()
        {
            lock (TL)
            {
                int generation = Generation, page = Pages;
                // Loads run one after the other: the helper shares a running load of a page with
                // a second caller, but not its reply.
                LoadingTask = (LoadingTask ?? Task.FromResult(0)).ContinueWith(previous =>
                {
                    List<Ini> rows = null;
                    try
                    {
                        // A reply for another page than the one asked for means there are no more.
                        var reply = Helper.Load(page, false);
                        lock (TL)
                        {
                            if (generation != Generation) return;
                            if (reply == null) { FinishedLoading = true; return; }
                            LastLoaded = reply;
                            rows = reply.AsIni("rows").Values.Select(r => new Ini(r)).ToList();
                            Records.AddRange(rows);
                            Pages = page + 1;
                            FinishedLoading = Pages >= reply.AsInt("totalpages");
                        }
                    }
                    catch (Exception ex)
                    {
                        Tools.Debug("Loading failed: " + ex);
                        lock (TL) FinishedLoading = true;
                        return;
                    }
                    LoadedData?.Invoke(this, rows);
                }, TaskScheduler.Default);
            }
        }
    }
}
