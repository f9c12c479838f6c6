/*
 * Computes request signatures. GenerateSignature joins the percent-encoded OS version, HTTP
 * method, URL, a key-ordered parameter string and device name with '&', signs that base string
 * with HMAC-SHA256 under the app secret, and returns lowercase hex. Both ends must build the same
 * base string, so any change to ordering, encoding or value formatting changes every signature.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace BackEnd.Util
{
    internal class OAUTH
    {
        public static string GenerateSignature(string appSecretKey, string method, string _url, SortedList parameterList, string os_version = "", string device = "")
        {
            string baseString = "";

			string encodingMethod = UrlEncode(method);
			string encodingurl = UrlEncode(_url);

			string parameterString = "";
			parameterString = GetStringFromSortedList(parameterString, "", parameterList, os_version, device);

			baseString += UrlEncode(os_version) + "&" + encodingMethod + "&" + encodingurl + "&";
			baseString += UrlEncode(parameterString) + "&" + UrlEncode(device);

            return Encryption(appSecretKey, baseString).ToLower();
        }

        public static string GenerateSignature(string appSecretKey, string method, string _url, string osVersion = "", string device = "")
        {
            SortedList newList = new SortedList();
            return GenerateSignature(appSecretKey, method, _url, newList, osVersion, device);
        }

        private static string ByteToString(byte[] buff)
        {
            string sbinary = "";
            for (int i = 0; i < buff.Length; i++)
            {
                sbinary += buff[i].ToString("X2"); // hex format
            }

            return (sbinary);
        }

        internal static string Encryption(string _key, string _source)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();

            // ASCII encoding turns each non-ASCII character of the key or source into '?' before
            // hashing.
            byte[] secretKeyBytes = encoding.GetBytes(_key);
            byte[] signingBytes = encoding.GetBytes(_source);

            using (HMACSHA256 hmacsha256 = new HMACSHA256(secretKeyBytes))
            {
                byte[] signature = hmacsha256.ComputeHash(signingBytes);
                string signatureBaseString = ByteToString(signature);

                return signatureBaseString;
            }
        }

		private static string GetStringFromSortedList(string tempResult, string newString, SortedList parameters, string os_version = "", string device = "")
        {
            // SortedList enumerates keys in sorted order, so the pairs come out the same whatever
            // the insertion order. Every key must be a string, or the foreach cast throws.
            foreach (string key in parameters.Keys)
            {
                // These assignments change only this method's own copies of os_version and device,
                // and GenerateSignature keeps using the values passed to it.
                if (key.Equals("os_version"))
                {
                    os_version = parameters[key].ToString();
                }

                if (key.Equals("device"))
                {
                    device = parameters[key].ToString();
                }

                if (tempResult.Length > 0)
                {
                    tempResult += "&";
                }

                if (parameters[key] is Array || parameters[key] is SortedList)
                {
                    tempResult += key + "=" + Regex.Unescape(LitJson.JsonMapper.ToJson(parameters[key]));
                }
                else if (parameters[key] is string)
                {
                    tempResult += key + "=" + parameters[key];
                }
				else if(parameters[key] is bool)
				{
					tempResult += key + "=" + parameters[key].ToString().ToLower();
				}
                else
                {
                    tempResult += key + "=" + Convert.ToString(parameters[key], CultureInfo.InvariantCulture);
                }
            }

            return tempResult;
        }

        private static string Encode(string input)
        {
			if (string.IsNullOrEmpty(input))
			{
				return input;
			}

			StringBuilder builder = new StringBuilder();

			foreach (char c in input)
			{
				if (IsReverseChar(c))
				{

					builder.Append("%");

					builder.Append( ((int)c).ToString("X2") );
				}
				else
				{
					builder.Append(c);
				}
			}

			return builder.ToString();
        }

		private static string UrlEncode(string input)
		{
			StringBuilder encodebuilder = new StringBuilder();

			// Works on UTF-8 bytes, not chars. é (C3 A9) becomes %C3%A9 and a space becomes %20,
			// while letters, digits and - _ . ~ pass through unchanged.
			foreach (byte b in Encoding.UTF8.GetBytes(input))
			{
				if (IsReverseChar((char)b))
				{
					encodebuilder.Append('%').Append(ByteToHex(b));
				}
				else
				{
					encodebuilder.Append((char)b);
				}
			}
			return encodebuilder.ToString();
		}

		private static bool IsReverseChar(char c)
		{
			return !(c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '-' || c == '_' || c == '.' || c == '~');
		}

		private static string ByteToHex(byte b)
		{
			return b.ToString("x2").ToUpper();
		}
    }
}
