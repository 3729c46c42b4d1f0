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

	public static void SetParameter(this ISettingsWriter writer, string name, IEntityWriter value) => writer.WriteObject(name, value);

	public static void SetStringList(this ISettingsWriter writer, string name, IList<string> items) => writer.WriteStringList(name, items);

	public static void SetStringFlag(this ISettingsWriter writer, string name, string value, bool encrypt) => writer.WriteString(name, value, encrypt);

	public static void SetStringFlags(this ISettingsWriter writer, string name, string value, bool skipEmpty, bool encrypt) => writer.WriteStringIfNotEmpty(name, value, skipEmpty, encrypt);

	public static void SetIntFlag(this ISettingsWriter writer, string name, int value, bool skipZero) => writer.WriteInt(name, value, skipZero);

	public static void SetBoolFlag(this ISettingsWriter writer, string name, bool value) => writer.WriteBool(name, value);

	public static void SetUIntFlag(this ISettingsWriter writer, string name, uint value, bool skipZero) => writer.WriteUInt(name, value, skipZero);

	public static void SetLongFlag(this ISettingsWriter writer, string name, long value, bool skipZero) => writer.WriteLong(name, value, skipZero);

	public static void SetDoubleFlag(this ISettingsWriter writer, string name, double value, bool skipZero) => writer.WriteDouble(name, value, skipZero);

	public static void SetDateTime(this ISettingsWriter writer, string name, System.DateTime value) => writer.WriteDateTime(name, value);

	public static void SetDate(this ISettingsWriter writer, string name, System.DateTime value) => writer.WriteDate(name, value);

	public static void SetTimeSpan(this ISettingsWriter writer, string name, System.TimeSpan value) => writer.WriteTimeSpan(name, value);

	public static void SetObject(this ISettingsWriter writer, string name, object value) => writer.WriteObjectValue(name, value);

	public static void SetDecimal(this ISettingsWriter writer, string name, decimal value) => writer.WriteDecimal(name, value);

	public static void SetGuid(this ISettingsWriter writer, string name, System.Guid value) => writer.WriteGuid(name, value);
}
