/*
 * Builds a JSON object from a dictionary in one pass, writing each key as a quoted string, then a
 * colon and the value, with commas between entries; non-null values that aren't strings use
 * invariant-culture conversion, so numbers never get locale separators.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace RalneVan.Events
{
    /// <summary>
    /// Writes a flat JSON object of strings, numbers and nulls.
    /// </summary>
    internal static class LightJson
    {
        public static string ToJson(IDictionary<string, object> values)
        {
            var json = new StringBuilder("{");
            foreach (var pair in values)
            {
                // A length above one means an entry already follows the brace: for the second pair
                // the builder holds {"a":1, so a comma goes first.
                if (json.Length > 1) json.Append(',');
                AppendString(json, pair.Key);
                json.Append(':');
                if (pair.Value == null) json.Append("null");
                else if (pair.Value is string) AppendString(json, (string) pair.Value);
                else json.Append(Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            return json.Append('}').ToString();
        }

        private static void AppendString(StringBuilder json, string value)
        {
            json.Append('"');
            foreach (var c in value)
            {
                if (c == '"' || c == '\\') json.Append('\\').Append(c);
                else if (c < ' ') json.AppendFormat("\\u{0:x4}", (int) c);
                else json.Append(c);
            }
            json.Append('"');
        }
    }
}
