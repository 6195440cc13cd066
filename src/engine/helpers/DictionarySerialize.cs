using System.Collections.Generic;
using System.Text.Json;

namespace engine.helpers
{
    /// <summary>
    /// String-keyed values (numbers, strings, bools) that read and write themselves as one JSON
    /// object. A missing key reads as null.
    /// </summary>
    public sealed class DictionarySerialize
    {
        Dictionary<string, object> _values = new Dictionary<string, object>();

        public DictionarySerialize()
        {
        }

        public object this[string key]
        {
            get
            {
                object retVal;
                _values.TryGetValue(key, out retVal);
                return retVal;
            }
            set { _values[key] = value; }
        }

        public string ToJSON()
        {
            return JsonSerializer.Serialize(_values);
        }

        /// <summary>
        /// Adds the object's properties to the values already held; numbers come back as long or
        /// double.
        /// </summary>
        public void ParseJSON(string json)
        {
            using (var document = JsonDocument.Parse(json))
            {
                foreach (var property in document.RootElement.EnumerateObject())
                    _values[property.Name] = ToValue(property.Value);
            }
        }

        static object ToValue(JsonElement element)
        {
            long number;
            switch (element.ValueKind)
            {
                case JsonValueKind.Number:
                    return element.TryGetInt64(out number) ? (object)number : element.GetDouble();
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return element.GetBoolean();
                default:
                    return null;
            }
        }
    }
}
