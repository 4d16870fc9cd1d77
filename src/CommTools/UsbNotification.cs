/*
 * Registers a window to receive USB device-interface change messages and keeps the returned handle
 * for unregistering. The filter struct is copied into unmanaged memory for the Win32 call and
 * freed right after. On non-NT platforms registration does nothing and the handle stays zero.
 */
using System;
using System.Runtime.InteropServices;

namespace CommTools
{
    /// <summary>
    /// 注册 USB 设备插拔通知（WM_DEVICECHANGE）。没有 Win32 调用的系统（Mono）上什么也不做。
    /// </summary>
    public static class UsbNotification
    {
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        private static readonly Guid GuidDevinterfaceUSBDevice = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");
        private static IntPtr notificationHandle;

        /// <summary>
        /// The sequential layout matches the DEV_BROADCAST_DEVICEINTERFACE layout that the Win32
        /// call reads. Name is only the first character of a variable-length name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DevBroadcastDeviceinterface
        {
            internal int Size;
            internal int DeviceType;
            internal int Reserved;
            internal Guid ClassGuid;
            internal short Name;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);

        [DllImport("user32.dll")]
        private static extern bool UnregisterDeviceNotification(IntPtr handle);

        public static void RegisterUsbDeviceNotification(IntPtr windowHandle)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            DevBroadcastDeviceinterface dbi = new DevBroadcastDeviceinterface
            {
                DeviceType = DBT_DEVTYP_DEVICEINTERFACE,
                ClassGuid = GuidDevinterfaceUSBDevice
            };
            // Size is filled in after the struct exists, because Marshal.SizeOf measures its
            // marshaled layout.
            dbi.Size = Marshal.SizeOf(dbi);
            IntPtr buffer = Marshal.AllocHGlobal(dbi.Size);
            Marshal.StructureToPtr(dbi, buffer, true);
            // Flags 0 tells Windows that the recipient is a window handle. A zero return means
            // registration failed, and unregistering then skips the call.
            notificationHandle = RegisterDeviceNotification(windowHandle, buffer, 0);
            Marshal.FreeHGlobal(buffer);
        }

        public static void UnregisterUsbDeviceNotification()
        {
            if (notificationHandle != IntPtr.Zero)
                UnregisterDeviceNotification(notificationHandle);
            notificationHandle = IntPtr.Zero;
        }
    }
}
