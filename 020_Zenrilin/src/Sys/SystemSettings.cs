using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Zenrilin.Sys
{
    /// <summary>
    /// Facts about the running process and platform.
    /// </summary>
    public static class SystemSettings
    {
        private static bool? _DesignMode;

        /// <summary>
        /// True when the code runs inside the Visual Studio designer (the process is devenv, or the
        /// component model reports design time).
        /// </summary>
        public static bool DesignMode
        {
            get
            {
                if (!_DesignMode.HasValue)
                {
                    bool designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
                    if (!designMode)
                    {
                        try
                        {
                            using (Process process = Process.GetCurrentProcess())
                            {
                                designMode = string.Equals(process.ProcessName, "devenv", StringComparison.OrdinalIgnoreCase);
                            }
                        }
                        catch
                        {
                            designMode = false;
                        }
                    }
                    _DesignMode = designMode;
                }
                return _DesignMode.Value;
            }
        }

        /// <summary>
        /// Folder of the application, always ending with a directory separator.
        /// </summary>
        public static string ApplicationBasePath
        {
            get
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()) && !path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                    path += Path.DirectorySeparatorChar;
                return path;
            }
        }

        public static bool IsWindowsPlatform
        {
            get
            {
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.Win32NT:
                    case PlatformID.Win32S:
                    case PlatformID.Win32Windows:
                    case PlatformID.WinCE:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Code names of the running OS, most general first: "windows" plus the version name
        /// ("windowsxp", "windowsvista", "windows7", "windows8", "windows10"), or "unix" plus
        /// "linux" / "macosx".
        /// </summary>
        public static string[] GetOsCodeNames()
        {
            var result = new List<string>();
            OperatingSystem os = Environment.OSVersion;
            if (IsWindowsPlatform)
            {
                result.Add("windows");
                Version v = os.Version;
                if (os.Platform == PlatformID.Win32NT)
                {
                    if (v.Major == 5 && v.Minor >= 1)
                        result.Add("windowsxp");
                    else if (v.Major == 6 && v.Minor == 0)
                        result.Add("windowsvista");
                    else if (v.Major == 6 && v.Minor == 1)
                        result.Add("windows7");
                    else if (v.Major == 6 && (v.Minor == 2 || v.Minor == 3))
                        result.Add("windows8");
                    else if (v.Major >= 10)
                        result.Add("windows10");
                }
            }
            else
            {
                result.Add("unix");
                if (os.Platform == PlatformID.MacOSX || Directory.Exists("/System/Library/CoreServices"))
                    result.Add("macosx");
                else
                    result.Add("linux");
            }
            return result.ToArray();
        }

        /// <summary>
        /// True when aPlatform (case insensitive; several may be given separated by ';' or ',')
        /// names one of GetOsCodeNames.
        /// </summary>
        public static bool IsMatchPlatform(string aPlatform)
        {
            if (string.IsNullOrEmpty(aPlatform))
                return false;
            string[] osNames = GetOsCodeNames();
            return aPlatform.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Trim())
                .Any(p => osNames.Contains(p, StringComparer.OrdinalIgnoreCase));
        }
    }
}
