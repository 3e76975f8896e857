/*
 * String helpers that split on a whole substring, keeping empty entries, and test whether text
 * parses as a 32-bit integer.
 */
using System;

namespace Utility
{
    public class StringManage
    {
        public static string[] splitByPattern(string str, string pattern)
        {
            return str.Split(new string[] { pattern }, StringSplitOptions.None);
        }

        public static bool isInteger(string str)
        {
            int value;
            // Null, empty or out-of-range text returns false.
            return int.TryParse(str, out value);
        }
    }
}
