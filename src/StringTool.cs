/*
 * Validates and converts hex or integer text. IsHex checks for two-digit hex pairs separated by a
 * space or colon, IsInteger checks for a positive digit string, and strToHexByte turns a separated
 * hex string into bytes.
 */
using System;
using System.Text.RegularExpressions;

namespace PriteFen
{
    public static class StringTool
    {
        public static bool IsHex(string str)
        {
            int i;
            int n = -1;
            string pattern = @"^";

            // A length of 3n−1 means n pairs with no trailing separator, so "0A 1B" (5 characters)
            // gives n = 2. A length of 3n allows one separator after the last pair.
            if (str.Length % 3 == 2)
            {
                n = (str.Length + 1) / 3;
                for (i = 0; i < n - 1; i++)
                {
                    pattern += @"[0-9a-fA-F][0-9a-fA-F][: :]";
                }
                pattern += @"[0-9a-fA-F][0-9a-fA-F]";
            }
            else if (str.Length % 3 == 0)
            {
                n = str.Length / 3;
                for (i = 0; i < n; i++)
                {
                    pattern += @"[0-9a-fA-F][0-9a-fA-F][: :]";
                }
            }
            else
            {
                return false;
            }

            return Regex.IsMatch(str, pattern);
        }

        public static bool IsInteger(string value)
        {
            // At least one nonzero digit is required, so "0" and "" fail while "007" passes.
            string pattern = @"^[0-9]*[1-9][0-9]*$";
            return Regex.IsMatch(value, pattern);
        }

        public static byte[] strToHexByte(string hexString)
        {
            // Separators are removed first, so "0A 1B" and "0A:1B" give the bytes 0x0A and 0x1B.
            hexString = hexString.Replace(" ", "").Replace(":", "");
            if ((hexString.Length % 2) != 0)
            {
                hexString += " ";
            }
            byte[] buffer = new byte[hexString.Length / 2];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return buffer;
        }
    }
}
