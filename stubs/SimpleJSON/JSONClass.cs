// Stand-in for SimpleJSON: JSONClass, a JSON object of named nodes in the order they were added.
using System.Collections.Generic;
using System.Text;

namespace SimpleJSON
{
    public class JSONClass : JSONNode
    {
        readonly Dictionary<string, JSONNode> dict = new Dictionary<string, JSONNode>();

        public override JSONNode this[string key]
        {
            get { JSONNode n; return dict.TryGetValue(key, out n) ? n : new JSONLazyCreator(); }
        }

        public override int Count { get { return dict.Count; } }

        /// <summary>Adding a key again replaces its value.</summary>
        public void Add(string key, JSONNode item)
        {
            dict[key] = item;
        }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('{');
            bool first = true;
            foreach (KeyValuePair<string, JSONNode> kv in dict)
            {
                if (!first) sb.Append(',');
                first = false;
                sb.Append(Quote(kv.Key)).Append(':');
                kv.Value.Write(sb);
            }
            sb.Append('}');
        }
    }
}
