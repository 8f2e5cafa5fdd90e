using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zenrilin.IO {
	public static class PathUtils {
		public static string TrimEndSlash(string aPath) {
			// Strips every trailing slash of either kind, so "/" becomes an empty string.
			return aPath.TrimEnd(new[] {'\\', '/'});
		}

		public static string ForceEndSlash(this string aPath) {
			String path = TrimEndSlash(aPath);
			return path + Path.DirectorySeparatorChar;
		}

		public static string UrlForceEndSlash(string aPath) {
			return TrimEndSlash(aPath) + "/";
		}

		public static string UrlNormalizeSlash(string aPath) {
			return aPath.Replace('\\', '/');
		}

		/// <summary>
		/// Creates a relative path from one file or folder to another.
		/// </summary>
		/// <param name="fromDirectory">Contains the directory that defines the start of the relative path.</param>
		/// <param name="toPath">Contains the path that defines the endpoint of the relative path.</param>
		/// <returns>The relative path from the start directory to the end path or <c>toPath</c> if the paths are not related.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="fromDirectory"/> is <c>null</c> -or- <paramref name="toPath"/> is <c>null</c>.</exception>
		public static string RelativePathTo(string fromDirectory, string toPath) {
			if (fromDirectory == null) throw new ArgumentNullException("fromDirectory");
			if (toPath == null) throw new ArgumentNullException("toPath");

			if (Path.IsPathRooted(fromDirectory) && Path.IsPathRooted(toPath)) {
				// Different roots, such as two drive letters, have no relative form, so toPath
				// comes back unchanged.
				if (string.Compare(Path.GetPathRoot(fromDirectory), Path.GetPathRoot(toPath), StringComparison.InvariantCultureIgnoreCase) != 0) {
					return toPath;
				}
			}

			List<string> relativePath = new List<string>();
			string[] fromDirectories = fromDirectory.Split(Path.DirectorySeparatorChar);
			string[] toDirectories = toPath.Split(Path.DirectorySeparatorChar);

			int length = Math.Min(fromDirectories.Length, toDirectories.Length);

			int lastCommonRoot = -1;

			// find common root
			for (int x = 0; x < length; x++) {
				if (string.Compare(fromDirectories[x], toDirectories[x], StringComparison.InvariantCultureIgnoreCase) != 0) {
					break;
				}
				lastCommonRoot = x;
			}
			// Without even a shared first segment, toPath is returned as is.
			if (lastCommonRoot == -1) {
				return toPath;
			}

			// add relative folders in from path
			for (int x = lastCommonRoot + 1; x < fromDirectories.Length; x++) {
				// Empty segments, such as one from a trailing separator, add no "..".
				if (fromDirectories[x].Length > 0) {
					relativePath.Add("..");
				}
			}
			// add to folders to path
			for (int x = lastCommonRoot + 1; x < toDirectories.Length; x++) {
				relativePath.Add(toDirectories[x]);
			}

			// create relative path
			string[] relativeParts = new string[relativePath.Count];
			relativePath.CopyTo(relativeParts, 0);

			return string.Join(Path.DirectorySeparatorChar.ToString(), relativeParts);
		}

		public static string NormalizeSlash(string aPath) {
			return NormalizeSlash(aPath, false);
		}

		public static string NormalizeSlash(string aPath, bool aNormalizeSlashToOneOnly) {
			char altSeparator = '/';
			if (Path.DirectorySeparatorChar == '/') {
				altSeparator = '\\';
			}

			string doubleSlash = Path.DirectorySeparatorChar + Path.DirectorySeparatorChar.ToString();
			string aResult = aPath.Replace(altSeparator, Path.DirectorySeparatorChar);

			if (aNormalizeSlashToOneOnly && aResult.Contains(doubleSlash)) {
				StringBuilder sb = new StringBuilder();

				char prewChar = ' ';
				int position = 0;
				foreach (char currChar in aResult) {
					// The first two characters are always kept, so a leading double separator like
					// a UNC prefix survives. Later runs collapse to one, so "\\srv\a\\b" becomes
					// "\\srv\a\b".
					if (currChar != Path.DirectorySeparatorChar || (currChar == Path.DirectorySeparatorChar && prewChar != Path.DirectorySeparatorChar) || (position <= 1)) {
						sb.Append(currChar);
					}
					prewChar = currChar;
					position++;
				}
				return sb.ToString();
			}
			return aResult;
		}
	}
}
