/*
 * Pages through a table held by a remote web service and keeps the reply for the current page,
 * with an optional per-page cache, timed reloads and background pre-loading of further pages.
 * Load(bool) fetches the page in Page on a worker task, makes the reply LastResponse and raises
 * DataAvailable, while Load(int, false) only fills the cache. Both overloads share _LoadingTasks,
 * so one task per page runs at a time, and the cache and task table are changed under the TL lock.
 * After a load, HandlePreCache may load the next page, or every page, into the cache. Form ids and
 * permission flags are read from the last reply, and add, update and delete calls clear the cache
 * and reload the current page when the service reports success.
 */
using cydavia.WebserviceCaller;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Holds one page's service reply with the time it was last stored; Load compares that age with
    /// ReloadInterval to decide whether the page is still fresh.
    /// </summary>
    public class TableServiceCache
    {
        private Ini _Data = null;

        /// <summary>
        /// The page number is read once from the reply's page key; later Data assignments refresh
        /// the content and timestamp but keep Page.
        /// </summary>
        public TableServiceCache(Ini data)
        {
            Page = data.AsInt("page");
            Data = data;
        }

        public int Page { get; }
        /// <summary>
        /// Every assignment, even of the same reply, stamps Updated with the local time, so
        /// replacing a cached page's data restarts its freshness period.
        /// </summary>
        public Ini Data
        {
            get => _Data;
            set
            {
                _Data = value;
                Updated = DateTime.Now;
            }
        }
        public DateTime Updated { get; private set; }
    }

    /// <summary>
    /// Callers set Portal, TableDesign, RecordSelection and the query, order and paging properties
    /// before calling Load; events raised by loads come from worker threads because loads run
    /// inside Task.Run.
    /// </summary>
    public class TableServiceHelper : IDisposable
    {
        #region Types
        public enum OrderDirectionEnum
        {
            Ascending,
            Descending
        }
        public enum RecordEditorActionEnum
        {
            Add,
            Update
        }
        /// <summary>
        /// The helper passes itself, so a handler can read LastResponse, Rows and the flags;
        /// LastResponse is null when the event comes from Reset.
        /// </summary>
        public delegate void DataAvailable_Delegate(TableServiceHelper helper);
        #endregion
        //------------------------------------------------------------------------------
        #region private
        private readonly object TL = new object();
        /// <summary>
        /// Forms are fetched on first access and kept until Reset, so they match the form ids of
        /// the reply that was current at that time.
        /// </summary>
        private Ini _AddForm = null;
        private Ini _EditForm = null;
        private Ini _ViewForm = null;
        /// <summary>
        /// Exists only while ReloadInterval is positive; its interval in milliseconds also serves
        /// as the maximum age of a cached page.
        /// </summary>
        private Timer _ReloadTimer = null;
        /// <summary>
        /// One running load per page number: a second request for the same page waits on the
        /// existing task instead of sending another request, and each task removes its own entry
        /// when it ends.
        /// </summary>
        private readonly Dictionary<int, Task> _LoadingTasks = new Dictionary<int, Task>();
        private Task _PreCacheTask = null;
        /// <summary>
        /// Maps page number to cached reply; null means caching is off. During a pre-cache-all run,
        /// key -1 with a null value marks that the cache has not been cleared since the run began.
        /// </summary>
        private Dictionary<int, TableServiceCache> _Cache = null;
        private bool _PreCache = false;
        private bool _PreCacheAll = false;
        #endregion
        //------------------------------------------------------------------------------
        #region Events
        public event DataAvailable_Delegate DataAvailable;
        /// <summary>
        /// Raised whenever LastResponse changes through a load or through Reset.
        /// </summary>
        private void OnDataAvailable()
        {
            DataAvailable?.Invoke(this);
        }

        public event LoadError_Delegate LoadError;
        /// <summary>
        /// Raised when the service returns null or an empty reply; LastResponse is left as it was.
        /// </summary>
        private void OnLoadError()
        {
            LoadError?.Invoke(this);            
        }
        public delegate void LoadError_Delegate(TableServiceHelper helper);
        #endregion
        //------------------------------------------------------------------------------
        #region CTOR
        public TableServiceHelper() {}
        #endregion
        //------------------------------------------------------------------------------
        #region Properties
        public OrderDirectionEnum OrderDirection { get; set; } = OrderDirectionEnum.Ascending;
        /// <summary>
        /// Page size and page count are sent to the service as they are; -1 is what is sent when
        /// neither is set.
        /// </summary>
        public int PageLimit { get; set; } = -1;
        public int PageCount { get; set; } = -1;
        /// <summary>
        /// Serialized and sent as the add parameter with every table load and every delete.
        /// </summary>
        public Ini AddParam { get; set; } = new Ini();

        /// <summary>
        /// The getter returns 0 when there is no timer, and Load treats that as no expiry for
        /// cached pages.
        /// </summary>
        public double ReloadInterval
        {
            get => _ReloadTimer?.Interval ?? 0;
            set
            {
                // A negative or zero interval removes the timer, which turns off time-based cache
                // expiry.
                if (value <= 0)
                {
                    if (_ReloadTimer != null)
                    {
                        _ReloadTimer.Stop();
                        _ReloadTimer.Dispose();
                        _ReloadTimer = null;
                    }
                    return;                    
                }

                if (_ReloadTimer == null)
                {
                    _ReloadTimer = new Timer();
                    // The handler stops the timer while it runs a forced reload, so ticks never
                    // overlap a slow request and the next period counts from when the reload ends;
                    // nothing is reloaded before the first successful load.
                    _ReloadTimer.Elapsed += (sender, e) => { _ReloadTimer?.Stop(); if (LastResponse != null) Load(true); _ReloadTimer?.Start(); };
                }
                _ReloadTimer.Interval = value;
                // A new interval on a stopped timer triggers one immediate forced reload in the
                // background and then starts the timer; on a running timer only the interval
                // changes.
                if (!_ReloadTimer.Enabled) Task.Run(() => 
                { 
                    if (LastResponse != null) Load(true); 
                    _ReloadTimer.Start();
                });
            }
        }

        /// <summary>
        /// Turning the cache on seeds it with the current reply under its page number, so the page
        /// already shown isn't fetched again; turning it off drops all cached pages.
        /// </summary>
        public bool UseCache
        {
            get => _Cache != null;
            set
            {
                lock (TL)
                {
                    if (value == UseCache) return;
                    if (value)
                    {
                        _Cache = new Dictionary<int, TableServiceCache>();
                        if (LastResponse != null) _Cache[LastResponse.AsInt("page")] = new TableServiceCache(LastResponse);
                    }
                    else
                    {
                        _Cache = null;
                    }                    
                }
            }
        }

        /// <summary>
        /// Enabling this also enables the cache it fills and, if a page is already loaded, starts a
        /// pre-cache run at once. Disabling only clears the flag, which a run reads once at its
        /// start.
        /// </summary>
        public bool PreCache
        {
            get => _PreCache;
            set
            {
                lock (TL)
                {
                    if (value == _PreCache) return;
                    _PreCache = value;

                    if (value)
                    {
                        if (!UseCache) UseCache = true;
                        if (LastResponse != null) HandlePreCache();
                    }
                }
            }
        }

        /// <summary>
        /// Enabling this implies PreCache and UseCache; disabling it leaves PreCache on, so later
        /// runs load only the next page.
        /// </summary>
        public bool PreCacheAll
        {
            get => _PreCacheAll;
            set
            {
                lock (TL)
                {
                    if (value == _PreCacheAll) return;

                    _PreCacheAll = value;

                    if (_PreCacheAll)
                    {
                        if (!UseCache) UseCache = true;
                        if (!_PreCache) _PreCache = true;
                        if (LastResponse != null) HandlePreCache();
                    }                    
                }
            }
        }

        /// <summary>
        /// Portal, table design and record selection ids identify the table; both Load overloads do
        /// nothing while TableDesign or RecordSelection is below 1.
        /// </summary>
        public int Portal { get; set; }
        public int TableDesign { get; set; }
        public int RecordSelection { get; set; }
        public string Query { get; set; }
        public string QueryColumn { get; set; }
        public string Order { get; set; }
        /// <summary>
        /// The page that Load(bool) fetches; Load(page) with setCurrentPage true sets it first.
        /// </summary>
        public int Page { get; set; }
        
        /// <summary>
        /// Set only by the loads and by Reset; the derived properties below read from it.
        /// </summary>
        public Ini LastResponse { get; private set; }
        public Ini Rows => LastResponse.AsIni("rows");
        /// <summary>
        /// Each value in Rows is itself a serialized Ini and is parsed into a separate object per
        /// row, in the order Rows lists them.
        /// </summary>
        public Ini[] RowObjects
        {
            get
            {
                List<Ini> result = new List<Ini>();
                foreach (string row in Rows.Values)
                    result.Add(new Ini(row));

                return result.ToArray();
            }
        }
        public int RowCount => Rows.Count;
        /// <summary>
        /// -1 before the first reply; the loads rely on this to tell a first load from a change in
        /// the hit count.
        /// </summary>
        public int TotalHits => LastResponse?.AsInt("hits") ?? -1;
        public int AddFormId => LastResponse?.AsInt("addform") ?? 0;
        public int EditFormId => LastResponse?.AsInt("editform") ?? 0;
        public int ViewFormId => LastResponse?.AsInt("viewform") ?? 0;

        /// <summary>
        /// Each form is requested once, by the id from the last reply, and then kept; before any
        /// reply the id sent is 0.
        /// </summary>
        public Ini AddForm => _AddForm ?? (_AddForm = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadForm", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "id", AddFormId.ToString() } })));
        public Ini EditForm => _EditForm ?? (_EditForm = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadForm", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "id", EditFormId.ToString() } })));
        public Ini ViewForm => _ViewForm ?? (_ViewForm = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadForm", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "id", ViewFormId.ToString() } })));

        /// <summary>
        /// Adding and editing depend on the reply naming a form id above zero; the other flags come
        /// straight from the reply and are false before it.
        /// </summary>
        public bool CanAdd => AddFormId > 0;
        public bool CanEdit => EditFormId > 0;
        public bool CanDelete => LastResponse?.AsBool("deleteoption") ?? false;
        public bool CanSelect => LastResponse?.AsBool("selectable") ?? false;
        public bool CanMultiSelect => LastResponse?.AsBool("multiselect") ?? false;
        public bool CanSearch => LastResponse?.AsBool("searchable") ?? false;
        public bool CanSort => LastResponse?.AsBool("sortable") ?? false;
        #endregion
        //------------------------------------------------------------------------------
        #region Methods
        public int Load(bool force = false)
        {
            // Fetches the page in Page, makes it LastResponse and blocks until done, returning the
            // hit count, or 0 when nothing is loaded. Without force, a page that is already the
            // current reply is not fetched again.
            if (TableDesign < 1 || RecordSelection < 1) return 0;

            // The task keeps to the page it was started for, even when Page changes meanwhile.
            int page = Page;
            Task task, own = null;
            lock (TL)
            {
                // Only the first caller for a page starts a task; own records it so that a caller
                // who found someone else's task can tell the two apart after waiting.
                if (!_LoadingTasks.ContainsKey(page)) own = _LoadingTasks[page] = Task.Run(() =>
                {
                    if (!force && LastResponse != null && page == LastResponse.AsInt("page"))
                    {
                        lock (TL) _LoadingTasks.Remove(page);
                        return;
                    }

                    Dictionary<int, TableServiceCache> cache;
                    lock (TL)
                    {
                        cache = _Cache;
                        // A cached page counts as fresh when there is no reload timer or its age
                        // is below the interval: with a 60000 ms interval, a page stored 30 s ago
                        // is reused and one stored 90 s ago is fetched again. Even a forced load
                        // takes a fresh cached page, so Add, Delete and Update clear the cache
                        // before their forced reload.
                        if (cache != null && cache.ContainsKey(page) && (ReloadInterval < 1 || (DateTime.Now - cache[page].Updated).TotalMilliseconds < ReloadInterval))
                        {
                            LastResponse = cache[page].Data;
                            _LoadingTasks.Remove(page);
                            OnDataAvailable();
                            HandlePreCache();
                            return;
                        }
                    }

                    // Hit count of the previous reply, or -1 when there was none, kept to detect
                    // rows being added or removed between loads.
                    int oldHits = LastResponse != null ? TotalHits : -1;

                    // When QueryColumn is unset, the column named in the last reply is sent back;
                    // the order direction is sent as 0 for ascending and 1 for descending.
                    Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "tsid", TableDesign.ToString() }, { "rsid", RecordSelection.ToString() }, { "query", Query ?? "" }, { "queryColumn", QueryColumn ?? (string.IsNullOrEmpty(LastResponse?["querycolumn"]) ? "" : LastResponse["querycolumn"]) }, { "order", Order ?? "" }, { "orderdirection", OrderDirection == OrderDirectionEnum.Ascending ? "0" : "1" }, { "page", page.ToString() }, { "pagelimit", PageLimit.ToString() }, { "pagecount", PageCount.ToString() }, { "add", AddParam.AsString } }));

                    // A null or empty reply leaves LastResponse and the cache untouched.
                    if (data == null || data.Count < 1)
                    {
                        OnLoadError();
                        lock (TL) _LoadingTasks.Remove(page);
                        return;
                    }

                    LastResponse = data;
                    
                    if (cache != null)
                    {
                        lock (TL)
                        {
                            // A changed total, such as 120 hits before and 121 now, means rows may
                            // have moved between pages, so every cached page is dropped before
                            // this one is stored. This also removes a pre-cache-all marker, which
                            // makes that run start over.
                            if (oldHits > -1 && TotalHits != oldHits)
                                cache.Clear();

                            if (cache.ContainsKey(page))
                            {
                                cache[page].Data = data;
                            }
                            else
                            {
                                cache[page] = new TableServiceCache(data);
                            }
                        }
                    }
                                            
                    OnDataAvailable();
                    lock (TL) _LoadingTasks.Remove(page);

                    // Each completed load may start pre-caching from the new current page.
                    HandlePreCache();
                });
                // Read back under the lock, this is either the task just started or one another
                // caller started for the same page. It is null when the own task has already
                // finished and removed itself.
                _LoadingTasks.TryGetValue(page, out task);
            }

            task?.Wait();
            // A task of Load(page, false), such as pre-caching, only fills the cache: the page is
            // loaded again from there, so that it becomes the response and is announced.
            if (task != null && task != own && LastResponse?.AsInt("page") != page)
                return Load(force);

            // Returns the hit count of whatever reply is current, or 0 when nothing has been
            // loaded.
            return LastResponse != null ? TotalHits : 0;
        }

        /// <summary>
        /// Returns the reply for the given page, or null when the table ids are unset, the reply is
        /// empty or the reply carries a different page number. With setCurrentPage false it only
        /// fills the cache and leaves Page and LastResponse as they were; the reply is still
        /// returned when caching is off.
        /// </summary>
        public Ini Load(int page, bool setCurrentPage = true)
        {
            if (TableDesign < 1 || RecordSelection < 1) return null;

            Ini res = null;
            if (setCurrentPage)
            {
                // Delegates to Load(bool), so the page becomes the current reply and DataAvailable
                // is raised.
                Page = page; Load(); return LastResponse;
            }

            lock (TL)
            {
                // res is captured by this task, so a caller that finds another caller's task for
                // this page gets no value through it.
                if (!_LoadingTasks.ContainsKey(page)) _LoadingTasks[page] = Task.Run(() =>
                {
                    Dictionary<int, TableServiceCache> cache;
                    lock (TL)
                    {
                        cache = _Cache;
                        if (cache != null && cache.ContainsKey(page) && (ReloadInterval < 1 || (DateTime.Now - cache[page].Updated).TotalMilliseconds < ReloadInterval))
                        {
                            res = cache[page].Data;
                            _LoadingTasks.Remove(page);
                            return;
                        }
                    }

                    int oldHits = LastResponse != null ? TotalHits : -1;

                    // Sends the same parameters as Load(bool), but for the requested page.
                    res = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "tsid", TableDesign.ToString() }, { "rsid", RecordSelection.ToString() }, { "query", Query ?? "" }, { "queryColumn", QueryColumn ?? (string.IsNullOrEmpty(LastResponse?["querycolumn"]) ? "" : LastResponse["querycolumn"]) }, { "order", Order ?? "" }, { "orderdirection", OrderDirection == OrderDirectionEnum.Ascending ? "0" : "1" }, { "page", page.ToString() }, { "pagelimit", PageLimit.ToString() }, { "pagecount", PageCount.ToString() }, { "add", AddParam.AsString } }));

                    if (res == null || res.Count < 1)
                    {
                        OnLoadError();
                        res = null;
                    }
                    else if (cache != null)
                    {
                        lock (TL)
                        {
                            // The reply's own hit count tells whether rows were added or removed.
                            if (oldHits > -1 && res.AsInt("hits") != oldHits)
                                cache.Clear();

                            if (cache.ContainsKey(page))
                            {
                                cache[page].Data = res;
                            }
                            else
                            {
                                cache[page] = new TableServiceCache(res);
                            }
                        }
                    }

                    lock (TL) _LoadingTasks.Remove(page);
                });
            }

            Task task;
            // Looked up again because the task may already have finished and removed itself; res
            // is then already set and there is nothing to wait for.
            lock (TL) _LoadingTasks.TryGetValue(page, out task);
            if (task != null)
            {
                task.Wait();
                // When the task belonged to Load(bool) for the same page, res stays null and that
                // load's LastResponse is used instead; the page check below rejects it if it holds
                // another page.
                if (res == null) res = LastResponse;
            }

            // For example, asking for page 5 and getting a reply whose page key reads 4 yields
            // null, which ends a pre-cache-all walk.
            return res != null && res.AsInt("page") != page ? null : res;
        }

        /// <summary>
        /// These run the blocking loads on the thread pool and give the same results as the
        /// synchronous overloads.
        /// </summary>
        public Task<int> LoadAsync() => Task.Run(() => Load());
        public Task<Ini> LoadAsync(int page, bool setCurrentPage = true) => Task.Run(() => Load(page, setCurrentPage));

        /// <summary>
        /// Starts or returns the background task that fills the cache ahead of the user. With
        /// PreCache alone it loads the page after Page; with PreCacheAll it walks every page from 0
        /// upwards.
        /// </summary>
        public Task HandlePreCache()
        {
            lock (TL)
            {
                // Only one pre-cache task runs at a time: later calls return the running task, and
                // a finished one is replaced by a new one.
                if (_PreCacheTask != null && _PreCacheTask.IsCompleted) _PreCacheTask = null;
                return _PreCacheTask ?? (_PreCacheTask = Task.Run(() =>
                {
                    // The flags are read once here, so turning PreCache off later doesn't stop a
                    // running walk, although turning UseCache off does.
                    if (!UseCache || !PreCache) return;

                    if (!PreCacheAll)
                    {
                        // Loads without changing Page, so the next page waits in the cache when
                        // the user moves on.
                        Load(Page + 1, false);
                    }
                    else while (_Cache != null)
                        {
                            Dictionary<int, TableServiceCache> cache;
                            lock (TL)
                            {
                                cache = _Cache;
                            }
                            if (cache == null) return;

                            lock (TL)
                            {
                                // The null entry under -1 is a marker: any Clear of the cache
                                // removes it, telling the walk below that the pages it stored
                                // earlier may be outdated.
                                cache[-1] = null;
                            }

                            // Starts at -1 so the first increment visits page 0.
                            int p = -1;
                            while (_Cache != null)
                            {
                                lock (TL)
                                {
                                    cache = _Cache;
                                }
                                if (cache == null) return;
                                // The marker is gone, so the cache was cleared during the walk;
                                // the inner loop stops and the check below restarts the walk.
                                if (!cache.ContainsKey(-1))
                                {
                                    break;
                                }
                                ++p;
                                lock (TL)
                                {
                                    // Pages already cached, whether by this walk or by ordinary
                                    // loads, are skipped without a request.
                                    if (cache.ContainsKey(p))
                                    {
                                        continue;
                                    }
                                }
                                // A null result, from an empty reply or one for another page,
                                // finishes the walk.
                                if (Load(p, false) == null)
                                {
                                    break;
                                }
                            }

                            lock (TL)
                            {
                                // If a clear happened during the last load, the whole walk is
                                // repeated from page 0 with a new marker.
                                if (!cache.ContainsKey(-1))
                                {
                                    continue;
                                }
                                // Removing the marker leaves only real pages in the cache once the
                                // walk is complete.
                                cache.Remove(-1);
                            }

                            return;

                        }
                }));
            }                       
        }

        /// <summary>
        /// Fetches the view form and, only when the last reply allows adding or editing, the add
        /// and edit forms, so later access to those properties finds them already loaded.
        /// </summary>
        public Task PreLoadForms() => Task.Run(() =>
        {
            if (_ViewForm == null) _ = ViewForm;
            if (CanAdd && _AddForm == null) _ = AddForm;
            if (CanEdit && _EditForm == null) _ = EditForm;
        });


        /// <summary>
        /// Waits for pre-caching and every running page load, then forgets the forms, the current
        /// reply and all cached pages while keeping the cache enabled; DataAvailable then reports
        /// the empty state. Returns the helper for chaining.
        /// </summary>
        public TableServiceHelper Reset()
        {
            // Waiting first keeps a task that is running at the time from storing a reply after
            // the state has been cleared.
            _PreCacheTask?.Wait();
            Task[] loading;
            lock (TL) loading = new List<Task>(_LoadingTasks.Values).ToArray();
            Task.WaitAll(loading);
            lock (TL)
            {
                _AddForm = null;
                _EditForm = null;
                _ViewForm = null;
                LastResponse = null;
                _Cache?.Clear();
            }

            OnDataAvailable();
            return this;
        }

        /// <summary>
        /// Record data is read through the view form id from the last reply.
        /// </summary>
        public Ini LoadRecord(string id) => WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("form"), "LoadData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "form", ViewFormId.ToString() }, { "id", id } }));
        public Task<Ini> LoadRecordAsync(string id) => Task.Run(() => LoadRecord(id));

        /// <summary>
        /// Sends the record to the add form and returns the service's result; a value above 0
        /// counts as success.
        /// </summary>
        public int Add(Ini rec)
        {
            int i = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("form"), "AddData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "form", AddFormId.ToString() }, { "data", rec.AsString } }));
            // After a successful add, the cached pages are dropped and the current page is loaded
            // again.
            if (i > 0) { lock (TL) _Cache?.Clear(); Load(true); }

            return i;
        }
        public Task<int> AddAsync(Ini rec) => Task.Run(() => Add(rec));

        public int Delete(int[] ids)
        {
            // Ids are sent comma-separated, so {4, 7} goes as 4,7.
            int i = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("table"), "DeleteData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "tdid", TableDesign.ToString() }, { "rsid", RecordSelection.ToString() }, { "ids", string.Join(",", ids) }, {"add", AddParam.AsString } }));
            // As in Add, a positive result clears the cache and forces a reload, so the removed
            // rows disappear.
            if (i > 0) { lock (TL) _Cache?.Clear(); Load(true); }

            return i;
        }
        public Task<int> DeleteAsync(int[] ids) => Task.Run(() => Delete(ids));

        /// <summary>
        /// Returns the service's answer for the edit form; on success the cache is dropped and the
        /// current page is reloaded so the edited row shows.
        /// </summary>
        public bool Update(Ini rec)
        {
            bool result = WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("form"), "UpdateData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "form", EditFormId.ToString() }, { "data", rec.AsString } }));
            if (result) { lock (TL) _Cache?.Clear(); Load(true); }

            return result;
        }
        public Task<bool> UpdateAsync(Ini rec) => Task.Run(() => Update(rec));

        /// <summary>
        /// Asks the service to validate the record against the add form or the edit form, chosen by
        /// action, without saving it.
        /// </summary>
        public bool Check(Ini rec, RecordEditorActionEnum action) => WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("form"), "ValidateData", new Ini(new Dictionary<string, string>() { { "sid", WebserviceRequest.SessionId }, { "portal", Portal.ToString() }, { "form", action == RecordEditorActionEnum.Add ? AddFormId.ToString() : EditFormId.ToString() }, { "data", rec.AsString } }));
        public Task<bool> CheckAsync(Ini rec, RecordEditorActionEnum action) => Task.Run(() => Check(rec, action));     



        /// <summary>
        /// Stops the reload timer first so that no further ticks start reloads, then waits for the
        /// pre-cache task and all page loads; the cache and last reply are left in place.
        /// </summary>
        public void Dispose()
        {
            if (_ReloadTimer != null)
            {
                _ReloadTimer.Stop();
                _ReloadTimer.Dispose();
                _ReloadTimer = null;
            }

            _PreCacheTask?.Wait();
            Task[] loading;
            lock (TL) loading = new List<Task>(_LoadingTasks.Values).ToArray();
            Task.WaitAll(loading);
        }
        #endregion
    }
}
