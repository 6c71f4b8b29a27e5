// Stand-in for YijieSDK: SFJSONObject, a JSON object of strings and nested objects; parsing is handed to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;

public class SFJSONObject
{
    readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public SFJSONObject() { }

    /// <summary>Nested objects become SFJSONObject; numbers and booleans are kept as their text.</summary>
    public SFJSONObject(string json)
    {
        using (JsonDocument doc = JsonDocument.Parse(json))
        {
            foreach (JsonProperty p in doc.RootElement.EnumerateObject()) values[p.Name] = From(p.Value);
        }
    }

    static object From(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object: return new SFJSONObject(e.GetRawText());
            case JsonValueKind.String: return e.GetString();
            case JsonValueKind.Null: return null;
            default: return e.GetRawText();
        }
    }

    /// <summary>Null for a missing key.</summary>
    public object get(string key)
    {
        object v;
        return values.TryGetValue(key, out v) ? v : null;
    }

    public void put(string key, object value)
    {
        values[key] = value;
    }

    public string toString()
    {
        var parts = new List<string>();
        foreach (KeyValuePair<string, object> kv in values)
        {
            string v = kv.Value is SFJSONObject o ? o.toString() : kv.Value == null ? "null" : JsonSerializer.Serialize(kv.Value.ToString());
            parts.Add(JsonSerializer.Serialize(kv.Key) + ":" + v);
        }
        return "{" + string.Join(",", parts) + "}";
    }
}
