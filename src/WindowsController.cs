/*
 * Turns a RestartOptions value into a Windows request to log off, shut down, reboot, hibernate or
 * suspend. ExitWindows first enables the shutdown privilege on this process's token. It then sends
 * Hibernate and Suspend to SetSuspendState, and sends the other three to ExitWindowsEx as a flag
 * word. The force argument becomes EWX_FORCE for ExitWindowsEx, or the forceCritical argument for
 * SetSuspendState.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AutoShutDown2012
{
    /// <summary>
    /// 关机方式
    /// </summary>
    public enum RestartOptions
    {
        LogOff,
        ShutDown,
        Reboot,
        Hibernate,
        Suspend
    }

    /// <summary>
    /// 关机、重启、注销、休眠、待机
    /// </summary>
    public static class WindowsController
    {
        private const int EWX_LOGOFF = 0;
        private const int EWX_SHUTDOWN = 1;
        private const int EWX_REBOOT = 2;
        private const int EWX_FORCE = 4;
        private const int TOKEN_ADJUST_PRIVILEGES = 0x20;
        private const int TOKEN_QUERY = 0x8;
        private const int SE_PRIVILEGE_ENABLED = 0x2;

        /// <summary>
        /// Pack = 1 puts the 64-bit LUID right after the 4-byte count with no padding, giving the
        /// one-entry privilege list that AdjustTokenPrivileges reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TokenPrivileges
        {
            public int Count;
            public long Luid;
            public int Attributes;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string systemName, string name, ref long luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAll, ref TokenPrivileges newState, int bufferLength, IntPtr previousState, IntPtr returnLength);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(int flags, int reason);

        [DllImport("powrprof.dll", SetLastError = true)]
        private static extern bool SetSuspendState(bool hibernate, bool forceCritical, bool disableWakeEvent);

        /// <summary>
        /// 执行关机操作
        /// </summary>
        /// <param name="how">关机方式</param>
        /// <param name="force">是否强制关闭程序</param>
        public static void ExitWindows(RestartOptions how, bool force)
        {
            // Every action needs SeShutdownPrivilege enabled on the process token.
            IntPtr token = IntPtr.Zero;
            TokenPrivileges tp = new TokenPrivileges();
            // Count = 1 means the list holds one privilege, whose LUID LookupPrivilegeValue fills
            // in below.
            tp.Count = 1;
            tp.Attributes = SE_PRIVILEGE_ENABLED;
            OpenProcessToken(Process.GetCurrentProcess().Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref token);
            LookupPrivilegeValue(null, "SeShutdownPrivilege", ref tp.Luid);
            // A buffer length of 0 with null pointers asks for no copy of the previous privilege
            // state.
            AdjustTokenPrivileges(token, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);

            if (how == RestartOptions.Hibernate || how == RestartOptions.Suspend)
            {
                SetSuspendState(how == RestartOptions.Hibernate, force, false);
                return;
            }
            // Hibernate and Suspend have already returned above, so only Reboot reaches the last
            // branch.
            int flags = how == RestartOptions.LogOff ? EWX_LOGOFF : how == RestartOptions.ShutDown ? EWX_SHUTDOWN : EWX_REBOOT;
            // Force is ORed in, e.g. a forced ShutDown gives 1 | 4 = 5; the reason code is 0.
            ExitWindowsEx(force ? flags | EWX_FORCE : flags, 0);
        }
    }
}
