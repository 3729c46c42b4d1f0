using System;
using System.Runtime.InteropServices;

// The operating-system calls and platform value PlatformInfo and RuntimeInfoStrings
// (RalviDex.merged.7.cs) use, written from their calls.

/// <summary>
/// An operating-system platform by name; this build runs as Windows (smethod_2), and smethod_4
/// compares two platforms by name, ignoring case.
/// </summary>
internal struct Struct9
{
	private readonly string name;

	private Struct9(string name)
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		this.name = name;
	}

	internal static Struct9 smethod_2()
	{
		return new Struct9("WINDOWS");
	}

	internal static bool smethod_4(Struct9 left, Struct9 right)
	{
		return string.Equals(left.name, right.name, StringComparison.OrdinalIgnoreCase);
	}
}

internal static class Class692
{
	/// <summary>
	/// The OS description: "Microsoft Windows" and the version Windows reports.
	/// </summary>
	internal static class Class693
	{
		internal static string smethod_0()
		{
			return "Microsoft Windows " + Environment.OSVersion.Version.ToString();
		}
	}

	/// <summary>
	/// kernel32's system information (the processor architecture is its first field).
	/// </summary>
	internal static class Class695
	{
		internal enum Enum69 : ushort
		{
			const_0 = 0,
			const_1 = 5,
			const_2 = 6,
			const_3 = 9,
			const_4 = 12
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct Struct8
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
		internal static extern void GetSystemInfo(out Struct8 lpSystemInfo);

		[DllImport("kernel32.dll")]
		internal static extern void GetNativeSystemInfo(out Struct8 lpSystemInfo);
	}
}

/// <summary>
/// Marks the assembly resources RuntimeInfoStrings reads its texts from.
/// </summary>
internal sealed class Class696
{
}
