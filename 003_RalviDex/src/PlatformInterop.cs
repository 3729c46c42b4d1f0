using System;
using System.Runtime.InteropServices;

// The operating-system calls and platform value PlatformInfo and RuntimeInfoStrings
// (RalviDex.merged.7.cs) use, written from their calls.

/// <summary>
/// An operating-system platform by name; this build runs as Windows (the Windows platform), and AreEqual
/// compares two platforms by name, ignoring case.
/// </summary>
internal struct OsPlatform
{
	private readonly string name;

	private OsPlatform(string name)
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		this.name = name;
	}

	internal static OsPlatform Windows()
	{
		return new OsPlatform("WINDOWS");
	}

	internal static bool AreEqual(OsPlatform left, OsPlatform right)
	{
		return string.Equals(left.name, right.name, StringComparison.OrdinalIgnoreCase);
	}
}

internal static class PlatformInterop
{
	/// <summary>
	/// The OS description: "Microsoft Windows" and the version Windows reports.
	/// </summary>
	internal static class OsVersion
	{
		internal static string GetDescription()
		{
			return "Microsoft Windows " + Environment.OSVersion.Version.ToString();
		}
	}

	/// <summary>
	/// kernel32's system information (the processor architecture is its first field).
	/// </summary>
	internal static class Kernel32
	{
		internal enum ProcessorArchitecture : ushort
		{
			const_0 = 0,
			const_1 = 5,
			const_2 = 6,
			const_3 = 9,
			const_4 = 12
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct SystemInfo
		{
			internal ushort ushort_0;
			internal ushort ushort_1;
			internal uint uint_0;
			internal IntPtr intptr_0;
			internal IntPtr intptr_1;
			internal IntPtr intptr_2;
			internal uint uint_1;
			internal uint uint_2;
			internal uint uint_3;
			internal ushort ushort_2;
			internal ushort ushort_3;
		}

		[DllImport("kernel32.dll")]
		internal static extern void GetSystemInfo(out SystemInfo lpSystemInfo);

		[DllImport("kernel32.dll")]
		internal static extern void GetNativeSystemInfo(out SystemInfo lpSystemInfo);
	}
}

/// <summary>
/// Marks the assembly resources RuntimeInfoStrings reads its texts from.
/// </summary>
internal sealed class Class696
{
}
