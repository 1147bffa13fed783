// Stand-in for the maker's client library cydavia.WebserviceCaller, which is not to be had:
// an ordered, case-insensitive string map with the text form "key=value" a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace cydavia.WebserviceCaller
{
    public class Ini : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly List<string> order = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Ini() { }
        public Ini(string text) { AsString = text; }
        public Ini(Dictionary<string, string> data) { foreach (var kv in data) this[kv.Key] = kv.Value; }

        /// <summary>Keeps keys set to an empty string; otherwise an empty value removes the key.</summary>
        public bool AcceptEmpty { get; set; }

        public string this[string key]
        {
            get { string v; return key != null && values.TryGetValue(key, out v) ? v : ""; }
            set
            {
                if (value == null || (value == "" && !AcceptEmpty)) { Remove(key); return; }
                if (!values.ContainsKey(key)) order.Add(key);
                values[key] = value;
            }
        }

        public void Add(string key, string value) { this[key] = value; }
        public int Count => order.Count;
        public string[] Keys => order.ToArray();
        public string[] Values => order.Select(k => values[k]).ToArray();
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void Clear() { order.Clear(); values.Clear(); }

        public bool Remove(string key)
        {
            if (!values.Remove(key)) return false;
            order.RemoveAt(order.FindIndex(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase)));
            return true;
        }

        public Dictionary<string, string> AsDictionary => order.ToDictionary(k => k, k => values[k]);

        public virtual string AsString
        {
            get { return string.Join("\r\n", order.Select(k => k + "=" + Escape(values[k]))); }
            set
            {
                Clear();
                foreach (var line in (value ?? "").Split('\n'))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) this[line.Substring(0, eq).Trim()] = Unescape(line.Substring(eq + 1).TrimEnd('\r'));
                }
            }
        }

        public virtual Ini AsIni(string key) => new Ini(this[key]);
        public virtual void SetIni(string key, Ini value) { this[key] = value?.AsString; }
        public int AsInt(string key) { int i; return int.TryParse(this[key].Trim(), out i) ? i : 0; }
        public void SetInt(string key, int value) { this[key] = value.ToString(); }
        public bool AsBool(string key) { var v = this[key].Trim().ToLowerInvariant(); return v == "1" || v == "true"; }
        public void SetBool(string key, bool value) { this[key] = value ? "1" : "0"; }

        /// <summary>A list is a nested Ini with the keys "0", "1", ….</summary>
        public string[] AsList(string key) => AsIni(key).Values;
        public void SetList(string key, string[] list)
        {
            var l = new Ini();
            for (int i = 0; i < list.Length; i++) l[i.ToString()] = list[i];
            SetIni(key, l);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => AsDictionary.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static string Escape(string v)
        {
            var sb = new StringBuilder();
            foreach (char c in v)
                sb.Append(c == '\\' ? "\\\\" : c == '\r' ? "\\r" : c == '\n' ? "\\n" : c.ToString());
            return sb.ToString();
        }

        private static string Unescape(string v)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < v.Length; i++)
            {
                if (v[i] != '\\' || i == v.Length - 1) { sb.Append(v[i]); continue; }
                char c = v[++i];
                sb.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c);
            }
            return sb.ToString();
        }
    }

    /// <summary>Windows INI text: top-level keys, then [section] blocks of raw key=value lines.</summary>
    public class WindowsIni : Ini
    {
        private readonly Dictionary<string, Ini> sections = new Dictionary<string, Ini>(StringComparer.OrdinalIgnoreCase);

        public WindowsIni() { }
        public WindowsIni(string text) { AsString = text; }

        public Ini GetSection(string name) { Ini s; return sections.TryGetValue(name, out s) ? s : null; }
        public override void SetIni(string key, Ini value) { if (value == null) sections.Remove(key); else sections[key] = value; }
        public override Ini AsIni(string key) => new Ini(GetSection(key)?.AsString);

        public override string AsString
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var kv in this) sb.Append(kv.Key + "=" + kv.Value + "\r\n");
                foreach (var s in sections)
                {
                    sb.Append("[" + s.Key + "]\r\n");
                    foreach (var kv in s.Value) sb.Append(kv.Key + "=" + kv.Value + "\r\n");
                }
                return sb.ToString();
            }
            set
            {
                Clear();
                sections.Clear();
                Ini current = this;
                foreach (var raw in (value ?? "").Split('\n'))
                {
                    var line = raw.Trim();
                    int eq = line.IndexOf('=');
                    if (line.StartsWith("[") && line.EndsWith("]"))
                        sections[line.Substring(1, line.Length - 2)] = current = new Ini();
                    else if (eq > 0 && !line.StartsWith(";"))
                        current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }
    }
}
