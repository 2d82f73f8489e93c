// Stand-in for usbcr.dll, the native USB cash-drawer driver whose OpenUSBcr, DrawerOpen and CloseUSBcr
// MyClass.OpenDrawerPosiflex4105 calls. There is no drawer here, so this plain device keeps the driver's
// state: the connection must be open before a drawer can be sent its open pulse, and each pulse sent is
// remembered (drawer number, oldest first).
using System;
using System.Collections.Generic;

namespace UsbCr
{
    public static class CashDrawer
    {
        private static readonly object s_Lock = new object();
        private static bool s_bConnected;
        private static readonly List<Int64> s_OpenedDrawers = new List<Int64>();

        /// <summary>The drawer numbers sent an open pulse, oldest first.</summary>
        public static Int64[] OpenedDrawers
        {
            get { lock (s_Lock) { return s_OpenedDrawers.ToArray(); } }
        }

        /// <summary>Connects to the drawer interface; 1 on success.</summary>
        public static Int64 OpenUSBcr()
        {
            lock (s_Lock)
            {
                s_bConnected = true;
                return 1;
            }
        }

        /// <summary>Disconnects; 1 if it was connected, else 0.</summary>
        public static Int64 CloseUSBcr()
        {
            lock (s_Lock)
            {
                Int64 result = s_bConnected ? 1 : 0;
                s_bConnected = false;
                return result;
            }
        }

        /// <summary>Sends the open pulse to drawer ID (0-7); 1 if sent, 0 when not connected or no such drawer.</summary>
        public static Int64 DrawerOpen(Int64 ID)
        {
            lock (s_Lock)
            {
                if (!s_bConnected || ID < 0 || ID > 7)
                {
                    return 0;
                }
                s_OpenedDrawers.Add(ID);
                return 1;
            }
        }
    }
}
