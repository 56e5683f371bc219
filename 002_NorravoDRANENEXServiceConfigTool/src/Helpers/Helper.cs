/*
 * Static helpers for the config tool: turning a second count into day, hour, minute and second
 * text, formatting numbers and times, MD5 hashing of text or streams, building a Windows edition
 * description from Win32 version calls, and mapping DatabaseMode to and from its setting strings.
 * The number formatters read Helpers.CultureManager.Culture, so their output follows whatever
 * culture it holds at call time, while the date formatters mostly use the thread's current
 * culture. The methods here keep no state of their own.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Norravo.DRANENEX.ServiceConfigTool.Utils;

namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
  /// <summary>
  /// GoToUrl, OpenInDefaultApp, SecureStringToString and CreateSecureString come from the shared Helper
  /// (Norravo.DRANENEX.Shared.Common).
  /// </summary>
  public class Helper : Norravo.DRANENEX.Shared.Common.Helper {
    [Obsolete]
    public static string MakeSureSubdirExists(string relativePath) {
      // Resolves relativePath against the folder that holds the executing assembly, not the
      // working directory; CreateDirectory also creates any missing parent folders.
      string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), relativePath);
      if (!Directory.Exists(path)) {
        Directory.CreateDirectory(path);
      }
      return path;
    }

    public static string SecondsToTimeSpan(int seconds) {
      // Uses a single space between units.
      return SecondsToTimeSpan(seconds, " ");
    }

    public static string SecondsToTimeSpan(int seconds, string separator) {
      // Zero or negative input gives this fixed text rather than an empty string.
      if (seconds <= 0) {
        return "0 seconds";
      }
      TimeSpan span = new TimeSpan(0, 0, seconds);
      StringBuilder builder = new StringBuilder();
      // TotalDays is cast to int, so only whole days count; hours, minutes and seconds come from
      // the span's component properties, e.g. 90061 seconds gives 1 day, 1 hour, 1 minute and 1
      // second.
      if ((int)span.TotalDays == 1) {
        builder.Append("1 day");
      }
      else if ((int)span.TotalDays > 1) {
        builder.Append(((int)span.TotalDays).ToString() + " days");
      }

      // A separator is added only when text is already present and the next unit is non-zero, so
      // 3601 seconds gives "1 hour 1 second" with no empty minute part between.
      if (builder.Length > 0 && span.Hours > 0) {
        builder.Append(separator);
      }
      if (span.Hours == 1) {
        builder.Append("1 hour");
      }
      else if (span.Hours > 1) {
        builder.Append(span.Hours.ToString() + " hours");
      }
      if (builder.Length > 0 && span.Minutes > 0) {
        builder.Append(separator);
      }
      if (span.Minutes == 1) {
        builder.Append("1 minute");
      }
      else if (span.Minutes > 1) {
        builder.Append(span.Minutes.ToString() + " minutes");
      }
      if (builder.Length > 0 && span.Seconds > 0) {
        builder.Append(separator);
      }
      if (span.Seconds == 1) {
        builder.Append("1 second");
      }
      else if (span.Seconds > 1) {
        builder.Append(span.Seconds.ToString() + " seconds");
      }

      return builder.ToString().Trim();
    }

    public static string FormatObjectValue(object val, int precision) {
      // Boxed int and long go straight to FormatLong, double and float to FormatDouble; any other
      // type, such as short, decimal or a string, is turned into text and parsed, integer first so
      // "42" keeps no decimals. A null val throws NullReferenceException at ToString.
      if ((val is long) || (val is int)) {
        return FormatLong(Convert.ToInt64(val));
      }
      else if ((val is double) || (val is float)) {
        return FormatDouble(Convert.ToDouble(val), precision);
      }
      else {
        long lVal;
        // TryParse without a provider parses by the thread's current culture, which can differ
        // from CultureManager.Culture used for the output.
        if (long.TryParse(val.ToString(), out lVal)) {
          return FormatLong(lVal);
        }
        else {
          double dVal;
          if (double.TryParse(val.ToString(), out dVal)) {
            return FormatDouble(dVal, precision);
          }
          else {
            // Text that parses as neither number comes back unchanged as its ToString form.
            return val.ToString();
          }
        }
      }
    }

    public static string FormatLong(long val) {
      System.Globalization.NumberFormatInfo numberFormat = Helpers.CultureManager.Culture.NumberFormat;
      // N0 adds group separators and no decimals, e.g. 1234567 becomes 1,234,567 under en-US.
      return val.ToString("N0", numberFormat);
    }

    public static string FormatDouble(double val, int precision) {
      // Precision is clamped to 0..10, so -2 formats like N0 and 12 like N10.
      if (precision < 0) {
        precision = 0;
      }
      if (precision > 10) {
        precision = 10;
      }
      System.Globalization.NumberFormatInfo numberFormat = Helpers.CultureManager.Culture.NumberFormat;
      return val.ToString("N" + precision.ToString(), numberFormat);
    }

    public static string FormatDateTime(DateTime time) {
      // No provider is passed, so the ':' placeholder takes the thread's current culture time
      // separator, not CultureManager's.
      return time.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string FormatLastCleanTime(DateTime time) {
      // MMMM writes the full month name in the thread's current culture.
      return time.ToString("HH:mm dd MMMM yyyy");
    }

    public static string FormatFileDateTimeExplorer(DateTime time) {
      // The pattern is CultureManager's short date and short time patterns joined by a space, but
      // ToString applies it under the thread's current culture for names and separators.
      return time.ToString(string.Format(Helpers.CultureManager.Culture.NumberFormat, "{0} {1}", Helpers.CultureManager.Culture.DateTimeFormat.ShortDatePattern, Helpers.CultureManager.Culture.DateTimeFormat.ShortTimePattern));
    }

    public static string FormatTimeSpanSecs(long secs) {
      System.Globalization.NumberFormatInfo numberFormat = Helpers.CultureManager.Culture.NumberFormat;
      // The default format has no group separators, so 12345 stays 12345.
      string result = secs.ToString(numberFormat);
      return result;
    }

    public static string FormatTimeSpanSecs(Single secs) {
      System.Globalization.NumberFormatInfo numberFormat = Helpers.CultureManager.Culture.NumberFormat;
      // F3 always shows three decimals, e.g. 1.5 becomes 1.500.
      string result = secs.ToString("F3", numberFormat);
      return result;
    }

    /// <summary>
    /// Returns the MD5 hash of the text as an upper-case hex string.
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string MD5(string text) {
      // Null or empty text gives an empty string, not the hash of zero bytes.
      if (string.IsNullOrEmpty(text)) return string.Empty;
      MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
      // Text is hashed as UTF-16 little-endian bytes, so the result differs from a hash of the
      // same string's UTF-8 bytes.
      byte[] b = System.Text.Encoding.Unicode.GetBytes(text);
      byte[] hashedBytes = md5Hasher.ComputeHash(b);
      md5Hasher.Clear();
      // The hyphens BitConverter puts between bytes are removed, leaving 32 upper-case hex
      // characters.
      return BitConverter.ToString(hashedBytes).Replace("-", "").ToUpper();
    }

    public static string MD5(Stream inputStream) {
      MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
      // Hashes from the stream's current position to its end and leaves the stream there.
      byte[] hashedBytes = md5Hasher.ComputeHash(inputStream);
      md5Hasher.Clear();
      return BitConverter.ToString(hashedBytes).Replace("-", "").ToUpper();
    }

    public static string GetFullOsInfoString() {
      var osVersionInfo = new NativeServices.OSVERSIONINFOEX();
      var winOsVersionInfo = new NativeServices.OSVERSIONINFO();
      // The size fields must be filled before the native calls so the API knows which structure
      // layout it was given.
      osVersionInfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeServices.OSVERSIONINFOEX));
      winOsVersionInfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(typeof(NativeServices.OSVERSIONINFO));

      // call GetVersionEx which doesn't require manifest entries
      if (NativeServices.GetVersionEx(ref osVersionInfo) == 0) {
        // A zero return from GetVersionEx means the call failed, and the method gives an empty
        // string.
        return string.Empty;
      }

      NativeServices.SYSTEM_INFO sysInfo = new NativeServices.SYSTEM_INFO();
      // GetNativeSystemInfo reports the real processor architecture even to a 32-bit process on
      // 64-bit Windows, which the bitness and x64 edition tests below depend on.
      if ((System.Environment.OSVersion.Version.Major > 5) || ((System.Environment.OSVersion.Version.Major == 5) && (System.Environment.OSVersion.Version.Minor >= 1))) {
        // call GetNativeSystemInfo if supported or GetSystemInfo otherwise
        NativeServices.GetNativeSystemInfo(ref sysInfo);
      }
      else {
        NativeServices.GetSystemInfo(ref sysInfo);
      }

      // Only NT-family systems of major version 5 or later get a description; anything else
      // returns empty.
      if ((osVersionInfo.dwPlatformId != NativeServices.VER_PLATFORM_WIN32_NT) || (osVersionInfo.dwMajorVersion <= 4)) {
        return string.Empty;
      }

      // define the OS display string
      StringBuilder sb = new StringBuilder();
      sb.Append("Microsoft ");

      // test for the specific product family
      if (osVersionInfo.dwMajorVersion == 6) {
        if (osVersionInfo.dwMinorVersion == 0) {
          if (osVersionInfo.wProductType == NativeServices.OSVERSION_WORKSTATION) {
            sb.Append("Windows Vista ");
          }
          else {
            sb.Append("Windows Server 2008 ");
          }
        }

        if (osVersionInfo.dwMinorVersion == 1) {
          if (osVersionInfo.wProductType == NativeServices.OSVERSION_WORKSTATION) {
            sb.Append("Windows 7 ");
          }
          else {
            sb.Append("Windows Server 2008 R2 ");
          }
        }
        int intProductType;

        // The product type from GetProductInfo picks the edition suffix; a value that matches no
        // case appends nothing.
        NativeServices.GetProductInfo((int)osVersionInfo.dwMajorVersion, (int)osVersionInfo.dwMinorVersion, 0, 0, out intProductType);
        switch (intProductType) {
          case NativeServices.PRODUCT_ULTIMATE:
            sb.Append("Ultimate Edition");
            break;
          case NativeServices.PRODUCT_PROFESSIONAL:
            sb.Append("Professional");
            break;
          case NativeServices.PRODUCT_HOME_PREMIUM:
            sb.Append("Home Premium Edition");
            break;
          case NativeServices.PRODUCT_HOME_BASIC:
            sb.Append("Home Basic Edition");
            break;
          case NativeServices.PRODUCT_ENTERPRISE:
            sb.Append("Enterprise Edition");
            break;
          case NativeServices.PRODUCT_BUSINESS:
            sb.Append("Business Edition");
            break;
          case NativeServices.PRODUCT_STARTER:
            sb.Append("Starter Edition");
            break;
          case NativeServices.PRODUCT_CLUSTER_SERVER:
            sb.Append("Cluster Server Edition");
            break;
          case NativeServices.PRODUCT_DATACENTER_SERVER:
            sb.Append("Datacenter Edition");
            break;
          case NativeServices.PRODUCT_DATACENTER_SERVER_CORE:
            sb.Append("Datacenter Edition (core installation)");
            break;
          case NativeServices.PRODUCT_ENTERPRISE_SERVER:
            sb.Append("Enterprise Edition");
            break;
          case NativeServices.PRODUCT_ENTERPRISE_SERVER_CORE:
            sb.Append("Enterprise Edition (core installation)");
            break;
          case NativeServices.PRODUCT_ENTERPRISE_SERVER_IA64:
            sb.Append("Enterprise Edition for Itanium-based Systems");
            break;
          case NativeServices.PRODUCT_SMALLBUSINESS_SERVER:
            sb.Append("Small Business Server");
            break;
          case NativeServices.PRODUCT_SMALLBUSINESS_SERVER_PREMIUM:
            sb.Append("Small Business Server Premium Edition");
            break;
          case NativeServices.PRODUCT_STANDARD_SERVER:
            sb.Append("Standard Edition");
            break;
          case NativeServices.PRODUCT_STANDARD_SERVER_CORE:
            sb.Append("Standard Edition (core installation)");
            break;
          case NativeServices.PRODUCT_WEB_SERVER:
            sb.Append("Web Server Edition");
            break;
        }
      }

      // Version 5.2 covers several server variants and XP x64; the first matching test wins, in
      // the order R2 metric, storage suite bit, home server suite bit, then workstation on AMD64.
      if (osVersionInfo.dwMajorVersion == 5 && osVersionInfo.dwMinorVersion == 2) {
        if (NativeServices.GetSystemMetrics(NativeServices.SM_SERVERR2) != 0) {
          sb.Append("Windows Server 2003 R2, ");
        }
        else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_STORAGE_SERVER) == NativeServices.VER_SUITE_STORAGE_SERVER) {
          sb.Append("Windows Storage Server 2003");
        }
        else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_WH_SERVER) == NativeServices.VER_SUITE_WH_SERVER) {
          sb.Append("Windows Home Server");
        }
        else if (osVersionInfo.wProductType == NativeServices.OSVERSION_WORKSTATION && sysInfo.wProcessorArchitecture == NativeServices.PROCESSOR_ARCHITECTURE_AMD64) {
          sb.Append("Windows XP Professional x64 Edition");
        }
        else {
          sb.Append("Windows Server 2003, ");
        }

        // Server editions are then chosen by processor architecture and suite bits; XP x64 has the
        // workstation product type and skips this block.
        if (osVersionInfo.wProductType != NativeServices.OSVERSION_WORKSTATION) {
          if (sysInfo.wProcessorArchitecture == NativeServices.PROCESSOR_ARCHITECTURE_IA64) {
            if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_DATACENTER) == NativeServices.VER_SUITE_DATACENTER) {
              sb.Append("Datacenter Edition for Itanium-based Systems");
            }
            else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_ENTERPRISE) == NativeServices.VER_SUITE_ENTERPRISE) {
              sb.Append("Enterprise Edition for Itanium-based Systems");
            }
          }
          else if (sysInfo.wProcessorArchitecture == NativeServices.PROCESSOR_ARCHITECTURE_AMD64) {
            if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_DATACENTER) == NativeServices.VER_SUITE_DATACENTER) {
              sb.Append("Datacenter x64 Edition");
            }
            else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_ENTERPRISE) == NativeServices.VER_SUITE_ENTERPRISE) {
              sb.Append("Enterprise x64 Edition");
            }
            else {
              sb.Append("Standard x64 Edition");
            }
          }
          else {
            // Suite bits are tested in priority order, so a mask with both the datacenter and
            // enterprise bits reports Datacenter.
            if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_COMPUTE_SERVER) == NativeServices.VER_SUITE_COMPUTE_SERVER) {
              sb.Append("Compute Cluster Edition");
            }
            else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_DATACENTER) == NativeServices.VER_SUITE_DATACENTER) {
              sb.Append("Datacenter Edition");
            }
            else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_ENTERPRISE) == NativeServices.VER_SUITE_ENTERPRISE) {
              sb.Append("Enterprise Edition");
            }
            else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_BLADE) == NativeServices.VER_SUITE_BLADE) {
              sb.Append("Web Edition");
            }
            else {
              sb.Append("Standard Edition");
            }
          }
        }
      }

      if (osVersionInfo.dwMajorVersion == 5 && osVersionInfo.dwMinorVersion == 1) {
        sb.Append("Windows XP ");
        // The personal suite bit separates Home from Professional.
        if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_PERSONAL) == NativeServices.VER_SUITE_PERSONAL) {
          sb.Append("Home Edition");
        }
        else {
          sb.Append("Professional");
        }
      }

      if (osVersionInfo.dwMajorVersion == 5 && osVersionInfo.dwMinorVersion == 0) {
        sb.Append("Windows 2000 ");

        if (osVersionInfo.wProductType == NativeServices.OSVERSION_WORKSTATION) {
          sb.Append("Professional");
        }
        else {
          // Server editions of version 5.0 are told apart by suite bits, datacenter before
          // enterprise, with plain Server as the fallback.
          if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_DATACENTER) == NativeServices.VER_SUITE_DATACENTER) {
            sb.Append("Datacenter Server");
          }
          else if ((osVersionInfo.wSuiteMask & NativeServices.VER_SUITE_ENTERPRISE) == NativeServices.VER_SUITE_ENTERPRISE) {
            sb.Append("Advanced Server");
          }
          else {
            sb.Append("Server");
          }
        }
      }

      // display service pack (if any) and build number
      sb.AppendFormat(" (build {0})", osVersionInfo.dwBuildNumber);
      // The CSD text from the version structure follows the build number only when it is
      // non-empty.
      if (!string.IsNullOrEmpty(osVersionInfo.szCSDVersion)) {
        sb.Append(" ");
        sb.Append(osVersionInfo.szCSDVersion);
      }

      // append the version of the system (32 or 64 bit)
      if (osVersionInfo.dwMajorVersion >= 6) {
        // Bitness is appended only for version 6 and later, and only for AMD64 or x86; other
        // architectures get no suffix.
        if (sysInfo.wProcessorArchitecture == NativeServices.PROCESSOR_ARCHITECTURE_AMD64) {
          sb.Append(" 64-bit");
        }
        else if (sysInfo.wProcessorArchitecture == NativeServices.PROCESSOR_ARCHITECTURE_INTEL) {
          sb.Append(" 32-bit");
        }
      }

      // Example trace: version 6.1, workstation, professional product type and AMD64 yield
      // "Microsoft Windows 7 Professional (build N)", then any CSD text, then " 64-bit".
      return sb.ToString();
    }

    public static DatabaseMode ConvertToDatabaseMode(string dbMode) {
      // Matching is case-insensitive through ToLower, so "MSSQL" and "mssql" both map to
      // SQLServer; any other string gives Unknown, and a null dbMode throws.
      switch (dbMode.ToLower()) {
        case "sqlite": return DatabaseMode.SQLite;
        case "mssql": return DatabaseMode.SQLServer;
        default: return DatabaseMode.Unknown;
      }
    }

    public static string ConvertFromDatabaseMode(DatabaseMode mode) {
      switch (mode) {
        case DatabaseMode.SQLite:
          return "SQLite";
        case DatabaseMode.SQLServer:
          return "MSSQL";
        default:
          // Unknown maps to an empty string, which ConvertToDatabaseMode reads back as Unknown;
          // the two known modes round-trip through both methods.
          return string.Empty;
      }
    }
  }
}
