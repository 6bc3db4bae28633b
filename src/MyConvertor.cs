using System;

namespace PriteFen
{
    public static class MyConvertor
    {
        public static unsafe uint getaddress(byte[] b)
        {
            fixed (byte* p = b)
            {
                return (uint)p;
            }
        }

        public static int bytetoint(int v)
        {
            // Values from 32767 up are shifted down by 65535, so 65534 becomes -1.
            if (v >= 32767) v -= 65535;
            return v;
        }

        public static string[] tenToHex(byte[] data)
        {
            string[] str = new string[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, so 10 becomes "0A".
                str[i] = Convert.ToString(data[i], 16).PadLeft(2, '0').ToUpper();
            }
            return str;
        }
    }
}
