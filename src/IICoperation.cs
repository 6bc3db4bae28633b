using System;
using System.Runtime.InteropServices;

namespace VALDATEC_Debug_Tool
{
    public static class IICoperation
    {
        /// <summary>
        /// Writes iWriteLength bytes (the chip's address 0xA0 first) to adapter iIndex, then reads
        /// iReadLength bytes into oReadBuffer.
        /// </summary>
        [DllImport("CH341DLL.dll", EntryPoint = "CH341StreamI2C")]
        public static extern bool IICWriteRead(uint iIndex, uint iWriteLength, UIntPtr iWriteBuffer, uint iReadLength, UIntPtr oReadBuffer);
    }
}
