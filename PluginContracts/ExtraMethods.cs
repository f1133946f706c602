/*
 * Carries the exercise a plugin sends: its text plus WPM and Farnsworth values, which default to
 * zero when omitted. Also provides a static helper that returns a string reversed.
 */
using System;
using System.Linq;
using System.Text;

namespace PluginContracts
{
    public class ExcerciseEventArgs : EventArgs
    {
        public ExcerciseEventArgs(string tekst, int wpm = 0, int farnsworth = 0)
        {
            Tekst = tekst;
            WPM = wpm;
            Farnsworth = farnsworth;
        }

        public String Tekst { get; set; }
        public int WPM { get; set; }
        public int Farnsworth { get; set; }
    }

    public class StringExtras
    {        
        public static string Reverse(string s) 
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Walks from the last index down to 0, so "abc" yields "cba", and an empty string
            // returns empty.
            for (int i = s.Length - 1; i >= 0; i--)
            {
                sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }
}
