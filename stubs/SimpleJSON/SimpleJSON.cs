// Stand-in for the SimpleJSON library (not the original): JSON.Parse and the JSONNode indexers and
// string conversion that src/ calls, handing the parsing on to System.Text.Json.
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string text) => new JSONNode(JsonDocument.Parse(text).RootElement);
    }

    // A missing key or index gives a node that holds nothing: its indexers give nothing again, and it reads as null.
    public class JSONNode
    {
        readonly JsonElement? element;

        internal JSONNode(JsonElement? element)
        {
            this.element = element;
        }

        public JSONNode this[string key] =>
            new JSONNode(element?.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty(key, out var value) ? value : null);

        public JSONNode this[int index]
        {
            get
            {
                if (element?.ValueKind == JsonValueKind.Array && index >= 0 && index < element.Value.GetArrayLength())
                    return new JSONNode(element.Value[index]);
                if (element?.ValueKind == JsonValueKind.Object)
                    return new JSONNode(element.Value.EnumerateObject().Select(p => (JsonElement?)p.Value).ElementAtOrDefault(index));
                return new JSONNode(null);
            }
        }

        public static implicit operator string(JSONNode node)
        {
            if (node?.element == null || node.element.Value.ValueKind == JsonValueKind.Null)
                return null;
            return node.element.Value.ValueKind == JsonValueKind.String ? node.element.Value.GetString() : node.element.Value.GetRawText();
        }

        public override string ToString() => (string)this;
    }
}
