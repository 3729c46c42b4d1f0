using System.Collections.Generic;
using System.Drawing;

/// <summary>The names other settings classes read with, handed on to ISettingsStore's own.</summary>
public static class SettingsStoreExtensions
{
	public static void ReadList<T>(this ISettingsStore store, IList<T> items, string name) where T : IEntityWriter, new() => store.ReadObjectList(items, name);

	public static void GetList<T>(this ISettingsStore store, IList<T> items, string name) where T : IEntityWriter, new() => store.ReadObjectList(items, name);

	public static void GetList(this ISettingsStore store, IList<string> items, string name) => store.ReadStringList(items, name);

	public static void ReadStrings(this ISettingsStore store, IList<string> items, string name) => store.ReadStringList(items, name);

	public static string GetString(this ISettingsStore store, string name, string defaultValue, bool decrypt = false) => store.ReadStringOrDefault(name, defaultValue, decrypt);

	public static string GetString(this ISettingsStore store, string name, bool decrypt = false) => store.ReadString(name, decrypt);

	public static string ReadString(this ISettingsStore store, string name, string defaultValue, bool decrypt = false) => store.ReadStringOrDefault(name, defaultValue, decrypt);

	public static string Read(this ISettingsStore store, string name, string defaultValue, bool decrypt = false) => store.ReadStringOrDefault(name, defaultValue, decrypt);

	public static string Read(this ISettingsStore store, string name, bool decrypt) => store.ReadString(name, decrypt);

	public static int Read(this ISettingsStore store, string name, int defaultValue) => store.ReadInt32(name, defaultValue);

	public static int GetInt(this ISettingsStore store, string name, int defaultValue) => store.ReadInt32(name, defaultValue);

	public static int GetInt(this ISettingsStore store, string name) => store.ReadInt(name);

	public static int ReadInt(this ISettingsStore store, string name, int defaultValue) => store.ReadInt32(name, defaultValue);

	public static bool GetBool(this ISettingsStore store, string name, bool defaultValue) => store.ReadBoolOrDefault(name, defaultValue);

	public static bool ReadBool(this ISettingsStore store, string name, bool defaultValue) => store.ReadBoolOrDefault(name, defaultValue);

	public static Color GetColor(this ISettingsStore store, string name, Color defaultValue) => store.ReadColor(name, defaultValue);

	public static void ReadNested(this ISettingsStore store, IEntityWriter target, string name, bool optional) => store.ReadObject(target, name, optional);

	public static bool TryGetString(this ISettingsStore store, string name, ref string value, bool decrypt) => store.TryReadString(name, ref value, decrypt);

	public static bool TryGetInt(this ISettingsStore store, string name, ref int value) => store.TryReadInt(name, ref value);

	public static int GetInt32(this ISettingsStore store, string name, int defaultValue) => store.ReadInt32(name, defaultValue);

	public static uint GetUInt(this ISettingsStore store, string name, uint defaultValue) => store.ReadUInt32(name, defaultValue);

	public static long GetLong(this ISettingsStore store, string name, long defaultValue) => store.ReadInt64(name, defaultValue);

	public static bool TryGetDouble(this ISettingsStore store, string name, ref double value) => store.TryReadDouble(name, ref value);

	public static bool GetBool(this ISettingsStore store, string name) => store.ReadBool(name);

	public static bool TryGetBool(this ISettingsStore store, string name, ref bool value) => store.TryReadBool(name, ref value);

	public static bool TryGetDateTime(this ISettingsStore store, string name, ref System.DateTime value) => store.TryReadDateTime(name, ref value);

	public static System.DateTime GetDateTime(this ISettingsStore store, string name, System.DateTime defaultValue) => store.ReadDateTimeOrDefault(name, defaultValue);

	public static System.DateTime GetDateTime2(this ISettingsStore store, string name, System.DateTime defaultValue) => store.ReadDateOrDefault(name, defaultValue);

	public static System.DateTime GetDateTime(this ISettingsStore store, string name) => store.ReadDateTime(name);

	public static System.TimeSpan GetTimeSpan(this ISettingsStore store, string name, System.TimeSpan defaultValue) => store.ReadTimeSpan(name, defaultValue);

	public static int GetEnumOrDefault(this ISettingsStore store, string name, System.Type enumType) => store.ReadEnumInt(name, enumType);

	public static T GetEnumOrDefault<T>(this ISettingsStore store, string name, T defaultValue) => store.ReadEnumOrDefault(name, defaultValue);

	public static T GetEnum<T>(this ISettingsStore store, string name) => store.ReadEnum<T>(name);

	public static decimal GetDecimal(this ISettingsStore store, string name) => store.ReadDecimal(name);

	public static short GetShort(this ISettingsStore store, string name, short defaultValue) => store.ReadInt16(name, defaultValue);

	public static System.Guid GetGuid(this ISettingsStore store, string name) => store.ReadGuid(name);

	public static byte GetByte(this ISettingsStore store, string name, byte defaultValue) => store.ReadByte(name, defaultValue);
}
