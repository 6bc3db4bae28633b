/*
 * Computes a 16-bit checksum straight from unmanaged memory with no bounds check, so length bytes
 * must be readable at address; a length of 0 returns the start value 0xFFFF.
 */
using System;

namespace VALDATEC_Debug_Tool
{
    public static class CRC_Check
    {
        /// <summary>
        /// CRC-16/MODBUS (reflected polynomial 0xA001, start 0xFFFF) of length bytes at address.
        /// </summary>
        public static unsafe ushort calc_crc16(UIntPtr address, uint length)
        {
            byte* p = (byte*)address.ToPointer();
            ushort crc = 0xFFFF;
            for (uint i = 0; i < length; i++)
            {
                crc ^= p[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    // Shift right once per bit, folding in 0xA001 when the dropped bit was 1.
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
