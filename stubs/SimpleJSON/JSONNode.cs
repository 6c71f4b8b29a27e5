// Stand-in for SimpleJSON: JSONNode, a JSON value read by key or index; parsing is handed to System.Text.Json.
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode
    {
        /// <summary>
        /// On a value node, indexing gives a node equal to null, not null itself as in SimpleJSON,
        /// so chained lookups here never throw.
        /// </summary>
        public virtual JSONNode this[string key] { get { return new JSONLazyCreator(); } }
        public virtual JSONNode this[int index] { get { return new JSONLazyCreator(); } }
        public virtual string Value { get { return ""; } }
        public virtual int Count { get { return 0; } }

        public int AsInt { get { int v; return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; } }
        public float AsFloat { get { float v; return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f; } }
        public bool AsBool
        {
            get
            {
                bool b; int i;
                if (bool.TryParse(Value, out b)) return b;
                // Neither true nor false counts as true only for a nonzero integer; SimpleJSON
                // counts any non-empty text as true, so "0" differs.
                return int.TryParse(Value, out i) && i != 0;
            }
        }
        public JSONArray AsArray { get { return this as JSONArray; } }
        public JSONClass AsObject { get { return this as JSONClass; } }

        /// <summary>Blank text gives null; text that is not JSON throws System.Text.Json.JsonException.</summary>
        public static JSONNode Parse(string aJSON)
        {
            if (string.IsNullOrWhiteSpace(aJSON)) return null;
            var options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            using (JsonDocument doc = JsonDocument.Parse(aJSON, options))
            {
                return From(doc.RootElement);
            }
        }

        static JSONNode From(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var obj = new JSONClass();
                    foreach (JsonProperty p in e.EnumerateObject()) obj.Add(p.Name, From(p.Value));
                    return obj;
                case JsonValueKind.Array:
                    var arr = new JSONArray();
                    foreach (JsonElement item in e.EnumerateArray()) arr.Add(From(item));
                    return arr;
                case JsonValueKind.String:
                    return new JSONData(e.GetString());
                case JsonValueKind.Null:
                    // Value is null here, whereas SimpleJSON's own parser keeps the word null as
                    // text.
                    return new JSONData(null, false);
                default:
                    return new JSONData(e.GetRawText(), false);
            }
        }

        internal static string Quote(string s)
        {
            return "\"" + JsonEncodedText.Encode(s, JavaScriptEncoder.UnsafeRelaxedJsonEscaping).ToString() + "\"";
        }

        internal virtual void Write(StringBuilder sb)
        {
            sb.Append("null");
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        public static implicit operator JSONNode(string s) { return new JSONData(s); }
        public static implicit operator string(JSONNode d) { return d == null ? null : d.Value; }

        /// <summary>A missing entry equals null, as the callers test it.</summary>
        public static bool operator ==(JSONNode a, object b)
        {
            if (b == null && a is JSONLazyCreator) return true;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return this == obj; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    /// <summary>A string, number, true, false or null; its Value is the text.</summary>
    public class JSONData : JSONNode
    {
        readonly string data;
        readonly bool quoted;

        public JSONData(string aData) : this(aData, true) { }
        internal JSONData(string aData, bool quoted) { data = aData; this.quoted = quoted; }

        public override string Value { get { return data; } }

        internal override void Write(StringBuilder sb)
        {
            // Parsed numbers, booleans and null are written bare; SimpleJSON's JSONData quotes
            // every value.
            sb.Append(data == null ? "null" : quoted ? Quote(data) : data);
        }
    }

    /// <summary>What a missing key or index gives: equal to null, Value empty, AsInt 0.</summary>
    public class JSONLazyCreator : JSONNode
    {
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }
}
