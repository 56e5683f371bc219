/*
 * Declares the Win32 version, suite, processor-architecture and product constants, the structs
 * kernel32 fills, and the P/Invoke entry points for reading OS version, processor architecture,
 * product type and system metrics. GetVersionEx wraps the private GetVersionExW import: it turns
 * its bool into 1 or 0, and a missing library or entry point into 0 instead of an exception. The
 * other imports are called directly. As Win32 requires, the caller sets dwOSVersionInfoSize to the
 * struct's marshalled size before the call.
 */
using System;
using System.Runtime.InteropServices;

namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
  /// <summary>
  /// The Win32 calls and constants that Helper.GetFullOsInfoString reads. Where kernel32 or user32
  /// is not there (Mono on Linux), each call fails as Windows reports a failed call: 0.
  /// </summary>
  internal static class NativeServices {
    /// <summary>
    /// dwPlatformId is compared with VER_PLATFORM_WIN32_NT and wProductType with
    /// OSVERSION_WORKSTATION; SM_SERVERR2 is an index passed to GetSystemMetrics.
    /// </summary>
    public const int VER_PLATFORM_WIN32_NT = 2;
    public const int OSVERSION_WORKSTATION = 1;
    public const int SM_SERVERR2 = 89;

    /// <summary>
    /// Bits of wSuiteMask, tested with a bitwise AND: a mask of 0x0082 has both ENTERPRISE (0x0002)
    /// and DATACENTER (0x0080) set.
    /// </summary>
    public const int VER_SUITE_ENTERPRISE = 0x0002;
    public const int VER_SUITE_DATACENTER = 0x0080;
    public const int VER_SUITE_PERSONAL = 0x0200;
    public const int VER_SUITE_BLADE = 0x0400;
    public const int VER_SUITE_STORAGE_SERVER = 0x2000;
    public const int VER_SUITE_COMPUTE_SERVER = 0x4000;
    public const int VER_SUITE_WH_SERVER = 0x8000;

    /// <summary>
    /// Values of SYSTEM_INFO.wProcessorArchitecture.
    /// </summary>
    public const int PROCESSOR_ARCHITECTURE_INTEL = 0;
    public const int PROCESSOR_ARCHITECTURE_IA64 = 6;
    public const int PROCESSOR_ARCHITECTURE_AMD64 = 9;

    /// <summary>
    /// Values GetProductInfo writes to productType.
    /// </summary>
    public const int PRODUCT_ULTIMATE = 0x01;
    public const int PRODUCT_HOME_BASIC = 0x02;
    public const int PRODUCT_HOME_PREMIUM = 0x03;
    public const int PRODUCT_ENTERPRISE = 0x04;
    public const int PRODUCT_BUSINESS = 0x06;
    public const int PRODUCT_STANDARD_SERVER = 0x07;
    public const int PRODUCT_DATACENTER_SERVER = 0x08;
    public const int PRODUCT_SMALLBUSINESS_SERVER = 0x09;
    public const int PRODUCT_ENTERPRISE_SERVER = 0x0A;
    public const int PRODUCT_STARTER = 0x0B;
    public const int PRODUCT_DATACENTER_SERVER_CORE = 0x0C;
    public const int PRODUCT_STANDARD_SERVER_CORE = 0x0D;
    public const int PRODUCT_ENTERPRISE_SERVER_CORE = 0x0E;
    public const int PRODUCT_ENTERPRISE_SERVER_IA64 = 0x0F;
    public const int PRODUCT_WEB_SERVER = 0x11;
    public const int PRODUCT_CLUSTER_SERVER = 0x12;
    public const int PRODUCT_SMALLBUSINESS_SERVER_PREMIUM = 0x19;
    public const int PRODUCT_PROFESSIONAL = 0x30;

    /// <summary>
    /// Sequential layout with the Unicode charset makes the 128-char ByValTStr field match the
    /// native wide-char array, so the field order must stay as it is.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OSVERSIONINFO {
      public uint dwOSVersionInfoSize;
      public uint dwMajorVersion;
      public uint dwMinorVersion;
      public uint dwBuildNumber;
      public uint dwPlatformId;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
      public string szCSDVersion;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OSVERSIONINFOEX {
      public uint dwOSVersionInfoSize;
      public uint dwMajorVersion;
      public uint dwMinorVersion;
      public uint dwBuildNumber;
      public uint dwPlatformId;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
      public string szCSDVersion;
      public ushort wServicePackMajor;
      public ushort wServicePackMinor;
      public ushort wSuiteMask;
      /// <summary>
      /// wProductType and wReserved are bytes, matching the native BYTE fields; widening them would
      /// shift the struct's size.
      /// </summary>
      public byte wProductType;
      public byte wReserved;
    }

    /// <summary>
    /// The IntPtr and UIntPtr fields make this struct's size follow the process's pointer width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEM_INFO {
      public ushort wProcessorArchitecture;
      public ushort wReserved;
      public uint dwPageSize;
      public IntPtr lpMinimumApplicationAddress;
      public IntPtr lpMaximumApplicationAddress;
      public UIntPtr dwActiveProcessorMask;
      public uint dwNumberOfProcessors;
      public uint dwProcessorType;
      public uint dwAllocationGranularity;
      public ushort wProcessorLevel;
      public ushort wProcessorRevision;
    }

    public static int GetVersionEx(ref OSVERSIONINFOEX osVersionInfo) {
      try {
        return GetVersionExW(ref osVersionInfo) ? 1 : 0;
      }
      catch (DllNotFoundException) {
        return 0;
      }
      catch (EntryPointNotFoundException) {
        return 0;
      }
    }

    /// <summary>
    /// The explicit W name together with CharSet.Unicode binds the wide entry point, matching the
    /// Unicode struct.
    /// </summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern bool GetVersionExW(ref OSVERSIONINFOEX osVersionInfo);

    [DllImport("kernel32.dll")]
    public static extern void GetSystemInfo(ref SYSTEM_INFO systemInfo);

    /// <summary>
    /// In a 32-bit process on 64-bit Windows this reports the machine's real architecture, where
    /// GetSystemInfo reports the emulated one.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern void GetNativeSystemInfo(ref SYSTEM_INFO systemInfo);

    [DllImport("kernel32.dll")]
    public static extern bool GetProductInfo(int osMajorVersion, int osMinorVersion, int spMajorVersion, int spMinorVersion, out int productType);

    [DllImport("user32.dll")]
    public static extern int GetSystemMetrics(int index);
  }
}
