// Stand-in for SimpleJSON: JSONArray, a JSON array of nodes.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace SimpleJSON
{
    public class JSONArray : JSONNode, IEnumerable
    {
        readonly List<JSONNode> list = new List<JSONNode>();

        public override JSONNode this[int index]
        {
            // No setter here, unlike SimpleJSON, where assigning to an index replaces or appends.
            get { return index >= 0 && index < list.Count ? list[index] : new JSONLazyCreator(); }
        }

        public override int Count { get { return list.Count; } }

        public void Add(JSONNode item)
        {
            list.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        internal override void Write(StringBuilder sb)
        {
            sb.Append('[');
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0) sb.Append(',');
                list[i].Write(sb);
            }
            sb.Append(']');
        }
    }
}
