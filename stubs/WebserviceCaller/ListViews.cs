// Stand-in for the maker's client library cydavia.WebserviceCaller, which is not to be had:
// a ListView that reports scrolling, and a list of objects with a pending state shown in a ListView.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace cydavia.WebserviceCaller
{
    public class ScrollingListView : ListView
    {
        public event ScrollEventHandler Scroll;

        public bool IsLastItemVisible => Items.Count == 0 || ClientRectangle.IntersectsWith(Items[Items.Count - 1].Bounds);

        protected virtual void OnScroll(ScrollEventArgs e) { Scroll?.Invoke(this, e); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Mono draws the scroll bar as a child control of its own.
            var bar = typeof(ListView).GetField("v_scroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this) as ScrollBar;
            if (bar != null) bar.Scroll += (s, a) => OnScroll(a);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, 0));
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x115) OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, 0)); // WM_VSCROLL
        }
    }

    public class ObjectStatePreviewList
    {
        public enum State { Original, New, ToDelete }

        public delegate void AddObjectDelegate(Ini obj, ObjectStatePreviewList list);

        private readonly List<KeyValuePair<Ini, State>> objects = new List<KeyValuePair<Ini, State>>();

        public ObjectStatePreviewList(Ini[] objs, string idKey, State state)
        {
            IdKey = idKey;
            foreach (var o in objs ?? new Ini[0]) Add(o, state);
        }

        public string IdKey { get; set; }
        public AddObjectDelegate AddObject { get; set; }
        public IEnumerable<KeyValuePair<Ini, State>> All => objects;

        public int IndexOf(Ini obj) => objects.FindIndex(o => o.Key[IdKey] == obj[IdKey]);

        /// <summary>Adds an object, or sets the state of the one with the same id.</summary>
        public void Add(Ini obj, State state)
        {
            AddObject?.Invoke(obj, this);
            int i = IndexOf(obj);
            if (i < 0) objects.Add(new KeyValuePair<Ini, State>(obj, state));
            else objects[i] = new KeyValuePair<Ini, State>(objects[i].Key, state);
        }

        public void Remove(Ini obj) { int i = IndexOf(obj); if (i >= 0) objects.RemoveAt(i); }

        public State? GetState(Ini obj) { int i = IndexOf(obj); return i < 0 ? (State?)null : objects[i].Value; }

        public Ini[] GetObjects(State state) => objects.Where(o => o.Value == state).Select(o => o.Key).ToArray();
    }

    public class ObjectStatePreviewListViewManager
    {
        public delegate void SetItemDelegate(ListViewItem item, Ini obj, ObjectStatePreviewList.State state, ObjectStatePreviewListViewManager manager);

        private readonly ListView list;
        private readonly ObjectStatePreviewList objects;
        private readonly SetItemDelegate setItem;

        public ObjectStatePreviewListViewManager(ListView list, ObjectStatePreviewList objects, SetItemDelegate setItem, string filter = null, bool rebuild = true)
        {
            this.list = list;
            this.objects = objects;
            this.setItem = setItem;
            Filter = filter;
            if (rebuild) RebuildList();
        }

        /// <summary>Only objects with a value that holds this text (any case) are shown.</summary>
        public string Filter { get; set; }

        public void RebuildList()
        {
            list.BeginUpdate();
            list.Items.Clear();
            foreach (var o in objects.All)
            {
                if (!string.IsNullOrEmpty(Filter) && !o.Key.Values.Any(v => v.IndexOf(Filter, StringComparison.OrdinalIgnoreCase) >= 0)) continue;
                var item = new ListViewItem { Tag = o.Key };
                setItem(item, o.Key, o.Value, this);
                list.Items.Add(item);
            }
            list.EndUpdate();
        }

        /// <summary>An object marked for removal is kept; a known one is left as it is.</summary>
        public void AddObject(Ini obj, ObjectStatePreviewList.State state)
        {
            if (obj == null) return;
            var old = objects.GetState(obj);
            if (old == null) objects.Add(obj, state);
            else if (old == ObjectStatePreviewList.State.ToDelete) objects.Add(obj, ObjectStatePreviewList.State.Original);
            RebuildList();
        }

        /// <summary>New objects go away; the others are marked for removal.</summary>
        public void RemoveObjects(Ini[] objs)
        {
            foreach (var o in objs)
                if (objects.GetState(o) == ObjectStatePreviewList.State.New) objects.Remove(o);
                else objects.Add(o, ObjectStatePreviewList.State.ToDelete);
            RebuildList();
        }

        public Ini[] GetSelected() => list.SelectedItems.Cast<ListViewItem>().Select(i => (Ini)i.Tag).ToArray();
    }
}
