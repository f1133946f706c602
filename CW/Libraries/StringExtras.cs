/*
 * Reverses a string character by character from last to first; "abc" gives "cba", and empty stays
 * empty.
 */
using System.Linq;
using System.Text;

namespace Libraries
{
    public class StringExtras
    {
        public static string Reverse(string s)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = s.Length - 1; i >= 0; i--)
            {
                sb.Append(s[i]);
            }

            return sb.ToString();
        }
    }
}
