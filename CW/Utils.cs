/*
 * Key-press helpers for text boxes. OkTal returns true only for the digits 0 to 9. OkChar returns
 * true for keys to reject: anything outside its list of sendable characters, and line breaks.
 */
using System;
using System.Windows.Forms;

namespace CW
{
    public class Utils
    {
        public static bool OkTal(KeyPressEventArgs e)
        {
            bool b = false;
            String s = "1234567890";

            if (s.IndexOf(e.KeyChar) >= 0)
            {
                b = true;
            }

            return b;
        }

        public static bool OkChar(KeyPressEventArgs e)
        {
            bool b = false;
            String s = " ABCDEFGHIJKLMNOPQRSTUVWXYZÆØÅ12434567890/#?,.-:()=<>$!;\"_\'ÉÜÑ@";

            // The key is upper-cased first, so lower-case letters match the upper-case list.
            if (s.IndexOf(e.KeyChar.ToString().ToUpper()) < 0) b = true;
            // Backspace and the Ctrl-C, Ctrl-V and Ctrl-X shortcuts are let through, while line
            // breaks are rejected.
            if (e.KeyChar == 3) b = false;
            if (e.KeyChar == 8) b = false;
            if (e.KeyChar == '\n') b = true;
            if (e.KeyChar == '\r') b = true;
            if (e.KeyChar == 22) b = false;
            if (e.KeyChar == 24) b = false;

            return b;
        }
    }
}
