using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PriteFen
{
    public static class MyConvertor
    {
        static readonly Dictionary<byte[], GCHandle> pinned = new Dictionary<byte[], GCHandle>();

        // Each buffer is pinned once and stays pinned, so its address holds while native code uses it.
        public static unsafe UIntPtr getaddress(byte[] b)
        {
            GCHandle handle;
            if (!pinned.TryGetValue(b, out handle))
                pinned[b] = handle = GCHandle.Alloc(b, GCHandleType.Pinned);
            return (UIntPtr)(void*)handle.AddrOfPinnedObject();
        }

        public static int bytetoint(int v)
        {
            // 16-bit two's complement: values from 32768 up are shifted down by 65536, so 65535 becomes -1.
            if (v >= 32768) v -= 65536;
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
