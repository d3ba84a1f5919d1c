/*
 * Finds the COM port names of present serial-port devices whose USB vendor and product IDs match,
 * using the Windows SetupAPI through P/Invoke. FindComPorts opens a device information set for the
 * ports class and walks it by index. For each device it reads the hardware IDs, optionally the
 * bus-reported description, and then the friendly name, from which the "COMn" part is cut out.
 * Each helper uses the two-call pattern: first a call without a buffer to learn the size, then a
 * call into a buffer of that size. The set is destroyed in a finally block, including when a
 * helper throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;

public static class UsbComFinder
{
    /// <summary>
    /// Passed by reference to SetupAPI; cbSize must hold the struct's marshalled size before each
    /// enumeration call.
    /// </summary>
    private struct SP_DEVINFO_DATA
    {
        public int cbSize;
        public Guid ClassGuid;
        public int DevInst;
        public IntPtr Reserved;
    }

    /// <summary>
    /// A property key made of a format GUID and a property id, used here to request the
    /// bus-reported description.
    /// </summary>
    private struct DEVPROPKEY
    {
        public Guid fmtid;
        public uint pid;
    }

    private const uint DIGCF_PRESENT = 0x00000002;
    private const uint SPDRP_HARDWAREID = 0x00000001;
    private const uint SPDRP_FRIENDLYNAME = 0x0000000C;
    private const uint DEVPROP_TYPE_STRING = 0x00000012;
    private const uint REG_MULTI_SZ = 0x00000007;

    private static readonly Guid PortsGuid = new Guid("4D36E978-E325-11CE-BFC1-08002BE10318");
    private static readonly DEVPROPKEY BusReportedDescKey = new DEVPROPKEY
    {
        fmtid = new Guid("540B947E-8B40-45BC-A8A2-6A0B894CBDA2"),
        pid = 4
    };

    [DllImport("setupapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern IntPtr SetupDiGetClassDevs(
        ref Guid ClassGuid, string Enumerator, IntPtr hwndParent, uint Flags);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern bool SetupDiEnumDeviceInfo(
        IntPtr DeviceInfoSet, uint MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern bool SetupDiGetDeviceRegistryProperty(
        IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property,
        out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize);

    [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDevicePropertyW", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetupDiGetDeviceProperty(
        IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, ref DEVPROPKEY PropertyKey,
        out uint PropertyType, IntPtr PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize, uint Flags);

    [DllImport("setupapi.dll", SetLastError = true)]
    private static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

    /// <summary>
    /// Reads a string registry property of the device. The declaration has no CharSet, so the ANSI
    /// entry point is bound, which is why the bytes are decoded as ASCII; trailing NUL terminators
    /// are trimmed. Returns null when the property is absent (size 0) or the second call fails.
    /// </summary>
    private static string GetRegistryString(IntPtr set, ref SP_DEVINFO_DATA data, uint property)
    {
        uint regType, size;
        SetupDiGetDeviceRegistryProperty(set, ref data, property, out regType, null, 0, out size);
        if (size == 0) return null;

        byte[] buffer = new byte[size];
        if (!SetupDiGetDeviceRegistryProperty(set, ref data, property, out regType, buffer, (uint)buffer.Length, out size))
            return null;

        string s = Encoding.ASCII.GetString(buffer);
        s = s.TrimEnd('\0');
        return s;
    }

    private static string[] GetHardwareIds(IntPtr set, ref SP_DEVINFO_DATA data)
    {
        uint type, size;
        SetupDiGetDeviceRegistryProperty(set, ref data, SPDRP_HARDWAREID, out type, null, 0, out size);
        if (size == 0) return new string[0];

        byte[] buffer = new byte[size];
        if (!SetupDiGetDeviceRegistryProperty(set, ref data, SPDRP_HARDWAREID, out type, buffer, (uint)buffer.Length, out size))
            return new string[0];

        // Hardware IDs must be a multi-string. Any other type throws, and the exception leaves
        // FindComPorts after its finally block has run.
        if (type != REG_MULTI_SZ)
            throw new InvalidOperationException("Неожиданный тип Hardware IDs: " + type);

        string s = Encoding.ASCII.GetString(buffer);
        // A multi-string is NUL-separated and ends with an extra NUL; for example, "A\0B\0\0"
        // splits into A and B, and RemoveEmptyEntries drops the empty tail.
        return s.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Returns the bus-reported device description as a UTF-16 string, or null when the device has
    /// none or the property is not a string.
    /// </summary>
    private static string GetBusReportedDeviceDesc(IntPtr set, ref SP_DEVINFO_DATA data)
    {
        uint propType, reqSize;
        DEVPROPKEY key = BusReportedDescKey;

        SetupDiGetDeviceProperty(set, ref data, ref key, out propType, IntPtr.Zero, 0, out reqSize, 0);
        // The sizing call is expected to fail with ERROR_INSUFFICIENT_BUFFER; any other outcome,
        // including a zero size, is treated as no description.
        if (reqSize == 0 || Marshal.GetLastWin32Error() != 122 /*ERROR_INSUFFICIENT_BUFFER*/)
            return null;

        // The Unicode property call takes an IntPtr, so the buffer is unmanaged; the finally block
        // frees it on every path, including the early null returns.
        IntPtr ptr = Marshal.AllocHGlobal((int)reqSize);
        try
        {
            if (!SetupDiGetDeviceProperty(set, ref data, ref key, out propType, ptr, reqSize, out reqSize, 0))
                return null;

            if (propType != DEVPROP_TYPE_STRING) return null;
            return Marshal.PtrToStringUni(ptr);
        }
        finally
        {
            Marshal.FreeHGlobal(ptr);
        }
    }

    /// <summary>
    /// Returns distinct port names such as COM7, in enumeration order. vid and pid are inserted as
    /// given into VID_…&amp;PID_… and matched as a substring of any hardware ID, ignoring case. A
    /// null or empty busDescription turns off the description filter; otherwise the bus-reported
    /// description must contain it, ignoring case.
    /// </summary>
    public static List<string> FindComPorts(string vid, string pid, string busDescription)
    {
        var result = new List<string>();
        string pattern = "VID_" + vid + "&PID_" + pid;
        string pattern1 = pattern.ToUpperInvariant();

        Guid g = PortsGuid;
        IntPtr set = SetupDiGetClassDevs(ref g, null, IntPtr.Zero, DIGCF_PRESENT);
        // A handle of -1 is the invalid-handle result, turned into a Win32Exception carrying the
        // last error code.
        if (set == new IntPtr(-1))
            throw new Win32Exception(Marshal.GetLastWin32Error());

        try
        {
            uint i = 0;
            SP_DEVINFO_DATA data;
            while (true)
            {
                data = new SP_DEVINFO_DATA();
                data.cbSize = Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
                // Enumeration ends at the first index for which the call fails, which includes
                // stepping past the last device.
                if (!SetupDiEnumDeviceInfo(set, i++, ref data)) break;
               

                string[] hwIds = GetHardwareIds(set, ref data);
                bool vidMatch = false;
                foreach (var hw in hwIds)
                {
                    if (hw.IndexOf(pattern1, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        vidMatch = true;
                        break;
                    }
                }
                if (!vidMatch) continue;

                // opisanie generec

                string busDesc = GetBusReportedDeviceDesc(set, ref data);
                if (!string.IsNullOrEmpty(busDescription) &&
                    (busDesc == null || busDesc.IndexOf(busDescription, StringComparison.OrdinalIgnoreCase) < 0))
                    continue;

                // poluchit polniy port

                string friendly = GetRegistryString(set, ref data, SPDRP_FRIENDLYNAME);
                if (friendly == null) continue;

                // Uses the last "(COM", so earlier parentheses in the name are ignored. For
                // example, "USB Serial Device (COM7)" puts idx at the '(' and yields "COM7".
                int idx = friendly.LastIndexOf("(COM", StringComparison.OrdinalIgnoreCase);
                if (idx < 0) continue;
                int close = friendly.IndexOf(')', idx);
                if (close < 0) continue;

                string port = friendly.Substring(idx + 1, close - idx - 1);

                if (!result.Contains(port)) result.Add(port);
            }
        }
        finally
        {
            SetupDiDestroyDeviceInfoList(set);
        }

        return result;
    }
}
