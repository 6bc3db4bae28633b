/*
 * Wraps a native USB I/O library behind static methods that share one device handle. IOInit opens
 * device 1 and configures pins 10, 3 and 5. VBRTON, VBRTOFF and ReadPins then act on that handle,
 * and IOClose releases it. ReadPins stores its readings in the public fields PinValue_IO3 and
 * PinValue_IO5 instead of returning them.
 */
using System;
using System.Runtime.InteropServices;

namespace PriteFen
{
    public static class IOoperation
    {
        /// <summary>
        /// Only IOInit sets this handle, so call IOInit first. Apart from IOClose, the methods use
        /// it without checking whether IOInit ran or succeeded.
        /// </summary>
        private static IntPtr USB2IO_Handle;

        public static int PinValue_IO3, PinValue_IO5;

        [DllImport("USB2IO.dll")]
        public static extern int USB2IO_SetIoCfg(IntPtr USB2IO_hdl, int IoNbr, int IoCfg);

        [DllImport("USB2IO.dll")]
        public static extern int USB2IO_RdPin(IntPtr USB2IO_hdl, int IoNbr, ref int PinValue);

        [DllImport("USB2IO.dll")]
        public static extern IntPtr USB2IO_Open(int Nbr);

        [DllImport("USB2IO.dll")]
        public static extern int USB2IO_SetIoOut(IntPtr USB2IO_hdl, int IoNbr, int IoOut);

        [DllImport("USB2IO.dll")]
        public static extern int USB2IO_Close(IntPtr USB2IO_hdl);

        public static bool IOInit()
        {
            USB2IO_Handle = USB2IO_Open(1);
            // An open failure is recognised only by the value -1. IOInit then returns false and
            // leaves every pin unconfigured.
            if ((int)USB2IO_Handle == -1)
            {
                return false;
            }

            // VBRT_ON: Set to 0, reset
            USB2IO_SetIoCfg(USB2IO_Handle, 10, 3);
            USB2IO_SetIoOut(USB2IO_Handle, 10, 0);

            // IO3: Input, pull-up
            USB2IO_SetIoCfg(USB2IO_Handle, 3, 2);
            USB2IO_SetIoOut(USB2IO_Handle, 3, 1);

            // IO5: Input, pull-up
            USB2IO_SetIoCfg(USB2IO_Handle, 5, 2);
            USB2IO_SetIoOut(USB2IO_Handle, 5, 1);

            return true;
        }

        public static void VBRTON()
        {
            USB2IO_SetIoOut(USB2IO_Handle, 10, 0);         // 设置IO=0
        }

        public static void VBRTOFF()
        {
            USB2IO_SetIoOut(USB2IO_Handle, 10, 1);         // 设置IO=1
        }

        public static void ReadPins()
        {
            // Callers read the results from PinValue_IO3 and PinValue_IO5, and the return codes
            // are not checked.
            USB2IO_RdPin(USB2IO_Handle, 3, ref PinValue_IO3);
            USB2IO_RdPin(USB2IO_Handle, 5, ref PinValue_IO5);
        }

        public static void IOClose()
        {
            // Only a positive handle is closed. After closing, both cached readings are reset to
            // 0, but the handle field keeps its old value.
            if (((int)USB2IO_Handle) > 0)
            {
                USB2IO_Close(USB2IO_Handle);
                PinValue_IO3 = 0;
                PinValue_IO5 = 0;
            }
        }
    }
}
