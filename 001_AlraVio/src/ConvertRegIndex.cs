/*
 * Turns a register index string into an int, read as hex after a 0x prefix in either case and as
 * decimal otherwise, and throws FormatException if parsing fails.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace AlraVio
{
    public class ConvertRegIndex
    {
        public static int Convert(string str)
        {
            int num; 
            bool check = false;
            if(str.IndexOf("0x", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // The first two characters are dropped before hex parsing, so "0x1F" parses "1F"
                // and gives 31, and "0X10" gives 16.
                check = int.TryParse(str.Substring(2), NumberStyles.HexNumber, null, out num);
            }
            else
            {
                check = int.TryParse(str, out num);
            }

            if (!check)
                throw new FormatException("Invalid register index: " + str);

            return num;
        }
    }
}
