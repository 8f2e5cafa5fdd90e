/*
 * Static helpers for file and stream work: folder copying, a relative-path test, whole-file read
 * and write, file-size text, buffered stream copying, resetting access-rule protection, and
 * finding the next "name (n).ext" index in a folder. The methods share no state. Only the
 * CopyStream overloads call each other: each fills in the 8 KB buffer or the restore-position
 * default and ends in the four-argument version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.Threading;
using Zenrilin.Sys;

namespace Zenrilin.IO {
    public static class FileUtils {
        /// <summary>
        /// Copies one folder into another one.
        /// </summary>
        /// <param name="SourceDirectory">Copy this folder."</param>
        /// <param name="DestinationDirectory">Into this folder."</param>
        public static void Copy(DirectoryInfo SourceDirectory, DirectoryInfo DestinationDirectory, string SourceDirectoryFilter, string SourceFileFilter, bool Overwrite, bool Recursive)
        {
            DirectoryInfo[] sourceDirectories;
            FileInfo[] sourceFiles;

            // A filter is trimmed and used as a search pattern. The same directory filter is
            // applied again at every level, so a subfolder whose name does not match is neither
            // copied nor entered.
            if (SourceFileFilter != null)
                sourceFiles = SourceDirectory.GetFiles(SourceFileFilter.Trim());
            else
                sourceFiles = SourceDirectory.GetFiles();

            if (SourceDirectoryFilter != null)
                sourceDirectories = SourceDirectory.GetDirectories(SourceDirectoryFilter.Trim());
            else
                sourceDirectories = SourceDirectory.GetDirectories();

            if (!DestinationDirectory.Exists)
                DestinationDirectory.Create();

            // Subfolders are copied before this folder's files. Target paths are always joined
            // with a backslash.
            if (Recursive)
                foreach (DirectoryInfo sourceDirectory in sourceDirectories)
                    Copy(sourceDirectory, new DirectoryInfo(DestinationDirectory.FullName + @"\" + sourceDirectory.Name), SourceDirectoryFilter, SourceFileFilter, Overwrite, Recursive);


            // With Overwrite false, an existing target file makes CopyTo throw, which ends the
            // copy partway through.
            foreach (FileInfo sourceFile in sourceFiles)
                sourceFile.CopyTo(DestinationDirectory.FullName + @"\" + sourceFile.Name, Overwrite);

        }

        public static bool IsRelativePath(string path) {
            // On Windows, any path without a colon at index 1 that does not start with the
            // separator counts as relative: "dir\a.txt" is relative and "C:\a" is not. On any
            // platform, a path starting with "./" or "../" (either slash) is relative.
            return
                (SystemSettings.IsWindowsPlatform && path.IndexOf(':') != 1 && !path.StartsWith($"{Path.DirectorySeparatorChar}")) ||
                (path.StartsWith("..") && (path.IndexOf('/') == 2 || path.IndexOf('\\') == 2)) ||
                (path.StartsWith(".") && (path.IndexOf('/') == 1 || path.IndexOf('\\') == 1));
        }

        public static byte[] ReadContent(string aFileName) {
            using (var file = File.OpenRead(aFileName)) {
                // The array is sized from the stream length, so its length equals the file size.
                byte[] buff = new byte[file.Length];
                file.Read(buff, 0, buff.Length);
                return buff;
            }
        }

        public static void WriteContent(string aFileName, byte[] aContent) {
            // File.Create truncates an existing file, so the result holds only aContent.
            using (var file = File.Create(aFileName)) {
                file.Write(aContent, 0, aContent.Length);
                file.Flush();
                file.Close();
            }
        }

        public static string FormatFileSize(long fileSize) {
            long oneKb = 1024;
            // tenKb is 102400, which is 100 KB. Traces: 5000 gives "4.9 KB"; 200000 gives "195 KB"
            // through integer division; 3000000 gives "2.86 MB". The current culture sets the
            // decimal separator.
            long tenKb = oneKb * 100;
            long oneMb = oneKb * 1024;
            long oneGb = oneMb * 1024;

            if (fileSize < oneKb) {
                return string.Format(Thread.CurrentThread.CurrentCulture, "{0} B", fileSize);
            }
            if (fileSize < tenKb) {
                return string.Format(Thread.CurrentThread.CurrentCulture, "{0:F1} KB", ((double)fileSize / oneKb));
            }
            if (fileSize < oneMb) {
                return string.Format(Thread.CurrentThread.CurrentCulture, "{0} KB", fileSize / oneKb);
            }
            if (fileSize < oneGb) {
                return string.Format(Thread.CurrentThread.CurrentCulture, "{0:F2} MB", ((double)fileSize / oneMb));
            }
            return string.Format(Thread.CurrentThread.CurrentCulture, "{0:F2} GB", ((double)fileSize / oneGb));
        }
        public static void CopyStream(Stream input, Stream output) {
            CopyStream(input, output, 8 * 1024);
        }
        public static void CopyStream(Stream input, Stream output, bool rememberPosition) {
            CopyStream(input, output, 8 * 1024, rememberPosition);
        }
        public static void CopyStream(Stream input, Stream output, int buffSize) {
            CopyStream(input, output, buffSize, true);
        }
        public static void CopyStream(Stream input, Stream output, int buffSize, bool rememberPosition) {
            byte[] buffer = new byte[buffSize];
            int read;
            long oldIpos = 0;
            // Reading the input position and setting it back needs a seekable input. The overloads
            // without this flag pass true. The output position is not reset.
            if (rememberPosition)
                oldIpos = input.Position;
            // The loop copies in chunks of up to buffSize bytes until Read returns 0.
            while (true) {
                read = input.Read(buffer, 0, buffer.Length);
                if (read > 0)
                    output.Write(buffer, 0, read);
                else
                    break;
            }
            if (rememberPosition)
                input.Position = oldIpos;
        }

        public static void InheritPermissions(string fileName) {
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists) {
                FileSecurity fs = fi.GetAccessControl();
                // Turning protection off lets the file take inherited rules from its folder again;
                // its explicit rules stay. A missing file is skipped without error.
                fs.SetAccessRuleProtection(false, false);
                fi.SetAccessControl(fs);
            }
        }
        public static void CopyWithInheritPermissions(string sourceFileName, string destFileName, bool overwrite = false) {
            // The copy keeps its own rules and then has its protection turned off, so it also
            // takes inherited rules from the destination folder.
            File.Copy(sourceFileName, destFileName, overwrite);
            FileInfo fi = new FileInfo(destFileName);
            if (fi.Exists) {
                FileSecurity fs = fi.GetAccessControl();
                fs.SetAccessRuleProtection(false, false);
                fi.SetAccessControl(fs);
            }

        }
        /// <summary>
        /// Resolve next usable file index
        /// </summary>
        /// <returns>Returns null if no file with such name exists, otherwise the first free index or, when not looking for the first available one, the current maximum index + 1.</returns>
        public static int? ResolveNextFileIndex(string filePath, bool firstAvailable = true) {
            // The path must be rooted and have a base name; the extension may be empty.
            if (string.IsNullOrWhiteSpace(filePath)) throw new ArgumentException("Argument is empty!", nameof(filePath));
            string dir = Path.GetDirectoryName(filePath);
            if (string.IsNullOrWhiteSpace(dir)) throw new Exception($"Directory of '{filePath}' is undefined!");
            if (!Path.IsPathRooted(dir)) throw new Exception($"Directory '{dir}' of '{filePath}' is not \"rooted\"!");
            string name = Path.GetFileName(filePath);
            if (string.IsNullOrWhiteSpace(name)) throw new Exception($"FileName of '{filePath}' is undefined!");
            string srcName = Path.GetFileNameWithoutExtension(name);
            if (string.IsNullOrWhiteSpace(srcName)) throw new Exception($"FileName without extension of '{filePath}' is undefined!");
            string ext = Path.GetExtension(name);
            // The optional group matches a suffix such as " (3)" before the extension, and group 2
            // captures the digits. For "C:\logs\report.txt", the pattern matches "report.txt" and
            // "REPORT (2).txt" but not "report(2).txt".
            string regexExt = "( \\((\\d+)\\))?";
            string matchPattern = $"^{Regex.Escape(srcName)}{regexExt}{Regex.Escape(ext)}$";
            DirectoryInfo di = new DirectoryInfo(dir);
            int? next = null;
            if (di.Exists) {
                var indexes = di.EnumerateFiles()
                    .Where(fi => Regex.IsMatch(fi.Name, matchPattern, RegexOptions.IgnoreCase))
                    .Select(fi => {
                        // Replacing the whole match with group 2 leaves the digits, or an empty
                        // string for the bare name, which becomes null. OrderBy puts null first.
                        string n = Regex.Replace(fi.Name, matchPattern, "$2");
                        return (!string.IsNullOrWhiteSpace(n)) ? int.Parse(n) : (int?)null;
                    })
                    .Distinct()
                    .OrderBy(it => it)
                    .ToList();
                // If the folder is missing or no file matches, null is returned.
                if (indexes.Any()) {
                    if (firstAvailable) {
                        // next starts as null, so the bare name matches first, and after that the
                        // walk expects 1, 2 and so on until it finds a gap. For example, {null, 1,
                        // 3} gives 2 and {null} gives 1.
                        foreach (int? ind in indexes) {
                            if (ind == next) {
                                next = (next ?? 0) + 1;
                                continue;
                            }
                            break;
                        }
                    }
                    else {
                        // After sorting, Last is the highest index: {null, 1, 5} gives 6, and
                        // {null} alone gives 1.
                        int? max = indexes.Last();
                        next = (max ?? 0) + 1;
                    }
                }
            }
            return next;
        }
    }
}
