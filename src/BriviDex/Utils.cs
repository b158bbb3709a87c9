/*
 * Converts JSON tokens and text into strings and doubles, falling back to an empty string or a
 * caller-given default when a value is absent or not numeric. The list helpers reuse the
 * single-value conversions, and the string parsers accept either a comma or a dot as the decimal
 * mark.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BriviDex
{
    public class Utils
    {
        /// <summary>
        /// The token is serialized and parsed again as an object before the key lookup; a null
        /// token or an absent key yields "".
        /// </summary>
        public static string GetJTokenValue(JToken jToken, string key)
        {
            
            if (null != jToken)
            {
                JObject jo = JObject.Parse(jToken.ToString());
                if (null != jo)
                {
                    JToken obj = jo.GetValue(key);
                    if (null != obj)
                    {
                        return obj.ToString();
                    }
                }
                
            }
            return "";
        }

        public static double ConvertJTokenToDouble(JToken jt, double defaultValue)
        {
            double value = defaultValue;
            // Only JSON numbers convert; a string token such as "3.5" still returns defaultValue.
            if (jt.Type == JTokenType.Float || jt.Type == JTokenType.Integer)
            {
                value = jt.ToObject<double>();
            }
            return value;
        }
        public static double ConvertJTokenToDoubleAtIndex(JToken[] jArray, int index, double defaultValue = 0.0)
        {
            double value = defaultValue;
            int count = jArray.Length;

            // An index outside 0 to Length-1 returns defaultValue instead of throwing.
            if (index < 0 || index >= count)
            {
                return defaultValue;
            }

            if(jArray[index].Type == JTokenType.Float || jArray[index].Type == JTokenType.Integer)
            {
                value = jArray[index].ToObject<double>();
            }
            return value;
        }

        public static List<double> ConvertJTokenToDoubleArray(JToken[] jArray, int startIndex, double defaultValue = 0.0)
        {
            List<double> values = new List<double>();
            int count = jArray.Length;
            // Non-numeric tokens are skipped, not replaced, so the list can be shorter than Length
            // minus startIndex: tokens ["a", 1, "x", 2.5] read from index 1 give [1, 2.5].
            for (int i = startIndex; i < count; i++)
            {
                if (jArray[i].Type == JTokenType.Float || jArray[i].Type == JTokenType.Integer)
                {
                    values.Add(ConvertJTokenToDouble(jArray[i], defaultValue));
                }
            }
            return values;
        }
        public static List<double> ConvertJTokenToDoubleArray(JToken jt, int startIndex, double defaultValue=0.0)
        {
            
            // ToArray takes the token's direct children, so for a JSON array these are its
            // elements.
            return ConvertJTokenToDoubleArray(jt.ToArray(), startIndex, defaultValue);
        }

        public static double ConvertStringToDouble(string strValue, double defaultValue = 0.0)
        {
            double value = 0.0;
            try
            {
                // Every comma becomes a dot before the invariant parse, so "3,5" gives 3.5, but
                // "1,234.5" becomes "1.234.5" and falls back to defaultValue.
                string change = strValue.Replace(',', '.');
                value = Convert.ToDouble(change, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                value = defaultValue;
            }
            catch
            {
                // Any other failure, including a null string reaching Replace, also returns
                // defaultValue.
                value = defaultValue;
            }
            return value;
        }

        public static List<double> ConvertStringToDoubleArray(string strValueArray, double defaultValue = 0.0)
        {
            List<double> convertedDoubleArray = new List<double>();
            // Commas are turned into dots before splitting, so only ';' separates values:
            // "1,5;2;x" gives [1.5, 2, defaultValue], with each element keeping its position.
            strValueArray = strValueArray.Replace(',', '.');

            string[] punctuation = { ";" };
            string[] strArray = strValueArray.Split(punctuation, StringSplitOptions.None);
            int strLength = strArray.Length;

            for (int strCount = 0; strCount < strLength; strCount++)
            {
                convertedDoubleArray.Add(ConvertStringToDouble(strArray[strCount], defaultValue));
            }
            return convertedDoubleArray;
        }
    }
}
