using System.Collections.Generic;
using System.Drawing;

/// <summary>The names other settings classes write with, handed on to ISettingsWriter's own.</summary>
public static class SettingsWriterExtensions
{
	public static void WriteList<T>(this ISettingsWriter writer, string name, IList<T> items) where T : IEntityWriter => writer.WriteObjectList(name, items);

	public static void SetList<T>(this ISettingsWriter writer, string name, IList<T> items) where T : IEntityWriter => writer.WriteObjectList(name, items);

	public static void SetList(this ISettingsWriter writer, string name, IList<string> items) => writer.WriteStringList(name, items);

	public static void WriteStrings(this ISettingsWriter writer, string name, IList<string> items) => writer.WriteStringList(name, items);

	public static void SetString(this ISettingsWriter writer, string name, string value, bool encrypt = false) => writer.WriteString(name, value, encrypt);

	public static void SetString(this ISettingsWriter writer, string name, string value, bool skipEmpty, bool encrypt) => writer.WriteStringIfNotEmpty(name, value, skipEmpty, encrypt);

	public static void Write(this ISettingsWriter writer, string name, string value, bool encrypt) => writer.WriteString(name, value, encrypt);

	public static void Write(this ISettingsWriter writer, string name, string value, bool skipEmpty, bool encrypt) => writer.WriteStringIfNotEmpty(name, value, skipEmpty, encrypt);

	public static void Write(this ISettingsWriter writer, string name, int value, bool skipZero) => writer.WriteInt(name, value, skipZero);

	public static void Write(this ISettingsWriter writer, string name, bool value) => writer.WriteBool(name, value);

	public static void SetInt(this ISettingsWriter writer, string name, int value, bool skipZero) => writer.WriteInt(name, value, skipZero);

	public static void SetBool(this ISettingsWriter writer, string name, bool value) => writer.WriteBool(name, value);

	public static void SetColor(this ISettingsWriter writer, string name, Color value) => writer.WriteColor(name, value);
}
