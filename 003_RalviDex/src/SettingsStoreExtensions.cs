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
}
