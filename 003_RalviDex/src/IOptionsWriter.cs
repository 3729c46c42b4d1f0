using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Writes named settings (PropertyWriter). The skip flags leave an empty or zero value out, so
/// the reader gives its default.
/// </summary>
public interface IOptionsWriter
{
	void imethod_0(string name, IItemVisitor item);

	void imethod_1<T>(string name, IList<T> items) where T : IItemVisitor;

	void imethod_2(string name, IList<string> items);

	void imethod_3(string name, string value, bool encrypt = false);

	void imethod_4(string name, string value, bool skipEmpty, bool encrypt = false);

	void imethod_5(string name, int value, bool skipZero);

	void imethod_6(string name, uint value, bool skipZero);

	void imethod_7(string name, long value, bool skipZero);

	void imethod_8(string name, double value, bool skipZero);

	void imethod_9(string name, bool value);

	void imethod_10(string name, Color value);

	void imethod_11(string name, DateTime value);

	void imethod_12(string name, DateTime value);

	void imethod_13(string name, TimeSpan value);

	void imethod_14(string name, object value);

	void imethod_15(string name, decimal value);

	void imethod_16(string name, Guid value);
}

/// <summary>The names other settings classes write with, handed on to the writer's own.</summary>
internal static class OptionsWriterExtensions
{
	public static void WriteObject(this IOptionsWriter writer, string name, IItemVisitor item) => writer.imethod_0(name, item);

	public static void WriteList<T>(this IOptionsWriter writer, string name, IList<T> items) where T : IItemVisitor => writer.imethod_1(name, items);

	public static void WriteObjectList<T>(this IOptionsWriter writer, string name, IList<T> items) where T : IItemVisitor => writer.imethod_1(name, items);

	public static void SetList<T>(this IOptionsWriter writer, string name, IList<T> items) where T : IItemVisitor => writer.imethod_1(name, items);

	public static void SetList(this IOptionsWriter writer, string name, IList<string> items) => writer.imethod_2(name, items);

	public static void WriteStrings(this IOptionsWriter writer, string name, IList<string> items) => writer.imethod_2(name, items);

	public static void SetString(this IOptionsWriter writer, string name, string value, bool encrypt = false) => writer.imethod_3(name, value, encrypt);

	public static void SetString(this IOptionsWriter writer, string name, string value, bool skipEmpty, bool encrypt) => writer.imethod_4(name, value, skipEmpty, encrypt);

	public static void WriteString(this IOptionsWriter writer, string name, string value, bool encrypt = false) => writer.imethod_3(name, value, encrypt);

	public static void Write(this IOptionsWriter writer, string name, string value, bool encrypt) => writer.imethod_3(name, value, encrypt);

	public static void Write(this IOptionsWriter writer, string name, string value, bool skipEmpty, bool encrypt) => writer.imethod_4(name, value, skipEmpty, encrypt);

	public static void Write(this IOptionsWriter writer, string name, int value, bool skipZero) => writer.imethod_5(name, value, skipZero);

	public static void Write(this IOptionsWriter writer, string name, bool value) => writer.imethod_9(name, value);

	public static void SetInt(this IOptionsWriter writer, string name, int value, bool skipZero) => writer.imethod_5(name, value, skipZero);

	public static void WriteInt(this IOptionsWriter writer, string name, int value, bool skipZero) => writer.imethod_5(name, value, skipZero);

	public static void SetBool(this IOptionsWriter writer, string name, bool value) => writer.imethod_9(name, value);

	public static void SetColor(this IOptionsWriter writer, string name, Color value) => writer.imethod_10(name, value);
}
