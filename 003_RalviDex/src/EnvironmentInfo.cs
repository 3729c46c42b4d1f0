/*
 * Gathers facts about the running process, such as its name, its main module's product version and
 * its bitness. It also offers small helpers for directories and exception messages. Each method
 * stands alone and keeps no state.
 */
using System;
using System.Diagnostics;
using System.Text;

public class EnvironmentInfo
{
	[System.Runtime.CompilerServices.SpecialName]
	public static bool IsVisualStudioHost()
	{
		using (Process currentProcess = Process.GetCurrentProcess())
		{
			// Ordinal, case-sensitive search for the ".vshost" marker anywhere in the process
			// name.
			return currentProcess.ProcessName.IndexOf(".vshost", StringComparison.Ordinal) != -1;
		}
	}

	public static Version GetProductVersion()
	{
		FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName);
		return new Version(versionInfo.ProductMajorPart, versionInfo.ProductMinorPart, versionInfo.ProductBuildPart, versionInfo.ProductPrivatePart);
	}

	public static bool Is64Bit()
	{
		return Environment.Is64BitProcess;
	}

	public static void EnsureDirectoryExists(string filePath)
	{
		string directoryName = System.IO.Path.GetDirectoryName(filePath);
		// A bare file name or a root path has no directory name, so nothing is created.
		if (!string.IsNullOrEmpty(directoryName) && !System.IO.Directory.Exists(directoryName))
		{
			System.IO.Directory.CreateDirectory(directoryName);
		}
	}

	public static string GetBaseDirectory()
	{
		return AppDomain.CurrentDomain.BaseDirectory;
	}

	public static string CollectMessages(AggregateException aggregateException)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// The predicate always returns true, so Handle treats every inner exception as handled and
		// does not rethrow.
		aggregateException.Handle((Exception exception) => EnvironmentInfo.AppendMessage(exception, stringBuilder));
		return stringBuilder.ToString();
	}

	private static bool AppendMessage(Exception exception, StringBuilder messages)
	{
		string text = exception.Message;
		if (exception.InnerException != null)
		{
			text = text + "\r\n" + exception.InnerException.Message;
		}
		messages.AppendLine(text);
		return true;
	}
}
