// Stand-in for the maker's portal server, which is not to be had: the records it keeps in memory,
// read from a plain data file of "[collection id]" blocks with "key=value" lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortalServer
{
    public class Store
    {
        private readonly Dictionary<string, List<Ini>> data = new Dictionary<string, List<Ini>>(StringComparer.OrdinalIgnoreCase);
        private int lastId;

        public Store(string file)
        {
            Folder = Path.GetDirectoryName(Path.GetFullPath(file));
            Ini current = null;
            foreach (var raw in File.ReadAllLines(file))
            {
                var line = raw.Trim();
                if (line.StartsWith("#") || line == "") continue;
                if (line.StartsWith("["))
                {
                    var head = line.Trim('[', ']').Split(new[] { ' ' }, 2);
                    current = new Ini();
                    if (head.Length > 1) current["id"] = head[1];
                    All(head[0]).Add(current);
                    lastId = Math.Max(lastId, current.AsInt("id"));
                }
                else if (current != null) foreach (var kv in new Ini(line)) current[kv.Key] = kv.Value;
            }
        }

        /// <summary>The folder of the data file.</summary>
        public string Folder { get; }

        public List<Ini> All(string collection)
        {
            List<Ini> l;
            if (!data.TryGetValue(collection, out l)) data[collection] = l = new List<Ini>();
            return l;
        }

        public Ini Get(string collection, string id) => All(collection).FirstOrDefault(r => r["id"] == id && id != "");
        public Ini One(string collection) => All(collection).FirstOrDefault() ?? new Ini();
        public IEnumerable<Ini> Where(string collection, string key, string value) => All(collection).Where(r => r[key] == value);

        public Ini Add(string collection, Ini record)
        {
            record["id"] = (++lastId).ToString();
            All(collection).Add(record);
            return record;
        }

        public int Delete(string collection, IEnumerable<string> ids)
        {
            var set = new HashSet<string>(ids);
            return All(collection).RemoveAll(r => set.Contains(r["id"]));
        }

        /// <summary>A list as the client reads it: one serialized record a key.</summary>
        public static Ini List(IEnumerable<Ini> records)
        {
            var l = new Ini();
            int i = 0;
            foreach (var r in records) l[(i++).ToString()] = r.AsString;
            return l;
        }

        public static string[] Ids(string csv) => (csv ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        public static string Join(IEnumerable<string> ids) => string.Join(",", ids.Distinct());
    }
}
