// Stand-in for the maker's regex helpers (JlibSystem.JlibRegex), over System.Text.RegularExpressions.
using System.Text.RegularExpressions;

namespace JlibSystem
{
    public static class JlibRegex
    {
        /// <summary>True when pattern matches somewhere in input.</summary>
        public static bool IsExist(string input, string pattern)
        {
            return Regex.IsMatch(input, pattern);
        }

        /// <summary>Input with every match of pattern replaced by replacement.</summary>
        public static string Replace(string input, string pattern, string replacement)
        {
            return Regex.Replace(input, pattern, replacement);
        }
    }
}
