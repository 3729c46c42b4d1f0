/*
 * Static queries about the running program: whether its process name marks a Visual Studio hosting
 * process, the product version stamped on its own assembly file, its bitness and its base
 * directory. It also has a helper that creates a file's folder when that folder is missing.
 */
using System;
using System.Diagnostics;
using System.IO;

internal class EnvironmentInfo
{
	public static bool IsVisualStudioHost()
	{
		bool result;
		// Disposing the Process object releases its handle; only the name is read.
		using (Process currentProcess = Process.GetCurrentProcess())
		{
			result = (currentProcess.ProcessName.IndexOf(".vshost") != -1);
		}
		return result;
	}

	/// <summary>
	/// Reads the product version from the program's own file resource (under Mono the process's
	/// main module is the runtime).
	/// </summary>
	public static Version GetProductVersion()
	{
		FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(typeof(EnvironmentInfo).Assembly.Location);
		return new Version(versionInfo.ProductMajorPart, versionInfo.ProductMinorPart, versionInfo.ProductBuildPart, versionInfo.ProductPrivatePart);
	}

	public static bool Is64BitProcess()
	{
		return Environment.Is64BitProcess;
	}

	public static void EnsureDirectoryExists(string filePath)
	{
		string directoryName = Path.GetDirectoryName(filePath);
		// GetDirectoryName gives an empty string for a bare name such as data.csv, so nothing is
		// created. CreateDirectory also builds any missing parent folders.
		if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
		{
			Directory.CreateDirectory(directoryName);
		}
	}

	public static string GetBaseDirectory()
	{
		return AppDomain.CurrentDomain.BaseDirectory;
	}
}
