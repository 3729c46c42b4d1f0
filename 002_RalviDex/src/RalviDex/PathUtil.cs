/*
 * Static helpers for path strings: turning backslashes into forward slashes, replacing characters
 * that are invalid in file names, and creating a file's parent directory.
 */
using System.IO;

namespace RalviDex
{
	internal static class PathUtil
	{
		public static string NormalizeSlashes(string path)
		{
			return path.Replace('\\', '/');
		}

		public static string SanitizeFileName(string name)
		{
			char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
			foreach (char invalid in invalidFileNameChars)
			{
				// On Windows, for example, "a:b?.txt" becomes "a_b_.txt".
				name = name.Replace(invalid, '_');
			}
			return name;
		}

		public static void EnsureDirectoryExists(string path)
		{
			string directoryName = Path.GetDirectoryName(path);
			// Does nothing when the path has no directory part, as with "file.txt";
			// CreateDirectory also builds any missing intermediate folders.
			if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
			{
				Directory.CreateDirectory(directoryName);
			}
		}
	}
}
