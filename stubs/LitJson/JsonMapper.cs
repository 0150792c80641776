// Stand-in for LitJson: JsonMapper.ToObject parses a JSON text into JsonData, handing the parsing on to
// System.Text.Json. JsonData answers the string indexer and ToString, as the game reads it.
using System.Collections.Generic;
using System.Text.Json;

namespace LitJson
{
    public class JsonData
    {
        readonly JsonElement m_Element;
        internal JsonData(JsonElement e) { m_Element = e; }

        public JsonData this[string key]
        {
            get
            {
                JsonElement v;
                if (m_Element.ValueKind != JsonValueKind.Object || !m_Element.TryGetProperty(key, out v))
                    throw new KeyNotFoundException("The given key '" + key + "' was not present in the JSON object.");
                return new JsonData(v);
            }
        }

        public override string ToString()
        {
            switch (m_Element.ValueKind)
            {
                case JsonValueKind.String: return m_Element.GetString();
                case JsonValueKind.True: return "True";
                case JsonValueKind.False: return "False";
                case JsonValueKind.Null: return "";
                default: return m_Element.GetRawText();
            }
        }
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json)) return new JsonData(doc.RootElement.Clone());
        }
    }
}
