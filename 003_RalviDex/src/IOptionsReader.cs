using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Reads named settings back (PropertyReader). Absent entries give the default passed in, or
/// throw where no default is taken.
/// </summary>
public interface IOptionsReader
{
	void imethod_0(IItemVisitor item, string name, bool required = false);

	void imethod_1<T>(IList<T> items, string name) where T : IItemVisitor, new();

	void imethod_2(IList<string> items, string name);

	bool imethod_3(string name, ref string value, bool decrypt = false);

	string imethod_4(string name, string defaultValue, bool decrypt = false);

	string imethod_5(string name, bool decrypt = false);

	bool imethod_6(string name, ref int value);

	int imethod_7(string name, int defaultValue);

	int imethod_8(string name);

	uint imethod_9(string name, uint defaultValue);

	long imethod_10(string name, long defaultValue);

	bool imethod_11(string name, ref double value);

	bool imethod_12(string name);

	bool imethod_13(string name, ref bool value);

	bool imethod_14(string name, bool defaultValue);

	Color imethod_15(string name, Color defaultValue);

	bool imethod_16(string name, ref DateTime value);

	DateTime imethod_17(string name, DateTime defaultValue);

	DateTime imethod_18(string name, DateTime defaultValue);

	DateTime imethod_19(string name);

	TimeSpan imethod_20(string name, TimeSpan defaultValue);

	int imethod_21(string name, Type enumType);

	T imethod_22<T>(string name, T defaultValue);

	T imethod_23<T>(string name);

	decimal imethod_24(string name);

	short imethod_25(string name, short defaultValue);

	Guid imethod_26(string name);

	byte imethod_27(string name, byte defaultValue);
}

/// <summary>The names other settings classes read with, handed on to the reader's own.</summary>
internal static class OptionsReaderExtensions
{
	public static void ReadObject(this IOptionsReader reader, IItemVisitor item, string name, bool required = false) => reader.imethod_0(item, name, required);

	public static void ReadList<T>(this IOptionsReader reader, IList<T> items, string name) where T : IItemVisitor, new() => reader.imethod_1(items, name);

	public static void ReadObjectList<T>(this IOptionsReader reader, IList<T> items, string name) where T : IItemVisitor, new() => reader.imethod_1(items, name);

	public static void GetList<T>(this IOptionsReader reader, IList<T> items, string name) where T : IItemVisitor, new() => reader.imethod_1(items, name);

	public static void GetList(this IOptionsReader reader, IList<string> items, string name) => reader.imethod_2(items, name);

	public static void ReadStrings(this IOptionsReader reader, IList<string> items, string name) => reader.imethod_2(items, name);

	public static string GetString(this IOptionsReader reader, string name, string defaultValue, bool decrypt = false) => reader.imethod_4(name, defaultValue, decrypt);

	public static string GetString(this IOptionsReader reader, string name, bool decrypt = false) => reader.imethod_5(name, decrypt);

	public static string ReadString(this IOptionsReader reader, string name, string defaultValue, bool decrypt = false) => reader.imethod_4(name, defaultValue, decrypt);

	public static string Read(this IOptionsReader reader, string name, string defaultValue, bool decrypt = false) => reader.imethod_4(name, defaultValue, decrypt);

	public static string Read(this IOptionsReader reader, string name, bool decrypt) => reader.imethod_5(name, decrypt);

	public static int Read(this IOptionsReader reader, string name, int defaultValue) => reader.imethod_7(name, defaultValue);

	public static int GetInt(this IOptionsReader reader, string name, int defaultValue) => reader.imethod_7(name, defaultValue);

	public static int GetInt(this IOptionsReader reader, string name) => reader.imethod_8(name);

	public static int ReadInt(this IOptionsReader reader, string name, int defaultValue) => reader.imethod_7(name, defaultValue);

	public static bool GetBool(this IOptionsReader reader, string name, bool defaultValue) => reader.imethod_14(name, defaultValue);

	public static bool ReadBool(this IOptionsReader reader, string name, bool defaultValue) => reader.imethod_14(name, defaultValue);

	public static Color GetColor(this IOptionsReader reader, string name, Color defaultValue) => reader.imethod_15(name, defaultValue);
}
