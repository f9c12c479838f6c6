// Stands in for the game server's request-signature check: recomputes the HMAC the SDK's OAUTH.cs puts in the "signature" header.
using System.Collections;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using LitJson;

namespace BackendServer
{
    internal static class Signature
    {
        /// <summary>
        /// Lower-case hex HMAC-SHA256 (ASCII key) of
        /// pct(osVersion)&amp;pct(METHOD)&amp;pct(url)&amp;pct(k=v&amp;k=v...)&amp;pct(device), the
        /// parameters being the body's keys in SortedList order with values written as the SDK
        /// writes them: strings raw, bools lower-case, arrays and maps as unescaped JSON, numbers invariant.
        /// </summary>
        public static string Compute(string key, string method, string url, JsonData body, string osVersion, string device)
        {
            string parameters = ParameterString(body);
            string baseString = Encode(osVersion) + "&" + Encode(method) + "&" + Encode(url) + "&"
                + Encode(parameters) + "&" + Encode(device);
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.ASCII.GetBytes(key)))
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }

        private static string ParameterString(JsonData body)
        {
            if (body == null || !body.IsObject)
            {
                return "";
            }
            SortedList sorted = new SortedList();
            foreach (string name in body.Keys)
            {
                sorted[name] = body[name];
            }
            StringBuilder result = new StringBuilder();
            foreach (DictionaryEntry entry in sorted)
            {
                if (result.Length > 0)
                {
                    result.Append('&');
                }
                result.Append((string)entry.Key).Append('=').Append(Value((JsonData)entry.Value));
            }
            return result.ToString();
        }

        private static string Value(JsonData value)
        {
            if (value == null)
            {
                return "";
            }
            if (value.IsArray || value.IsObject)
            {
                return Regex.Unescape(Store.Json(value));
            }
            if (value.IsString)
            {
                return (string)value;
            }
            if (value.IsBoolean)
            {
                return (bool)value ? "true" : "false";
            }
            if (value.IsInt)
            {
                return ((int)value).ToString();
            }
            if (value.IsLong)
            {
                return ((long)value).ToString();
            }
            return ((double)value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>UTF-8 bytes, all but A-Z a-z 0-9 - _ . ~ as %XX in upper-case hex.</summary>
        private static string Encode(string input)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(input ?? ""))
            {
                char c = (char)b;
                if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '-' || c == '_' || c == '.' || c == '~')
                {
                    builder.Append(c);
                }
                else
                {
                    builder.Append('%').Append(b.ToString("X2"));
                }
            }
            return builder.ToString();
        }
    }
}
