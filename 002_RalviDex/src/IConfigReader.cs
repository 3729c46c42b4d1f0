/*
 * Typed reader for named configuration values. Nested objects and object lists are read into
 * IRowSink2 targets, and string lists into plain string lists. Scalars come back as strings,
 * integers, booleans, colors, dates, time spans, enums, decimals, GUIDs and bytes. Try variants
 * return a bool and write the value through a ref parameter. Other overloads take a default value
 * or only the name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

internal interface IConfigReader2
{
	void ReadNested(IRowSink2 target, string name, bool option);

	/// <summary>
	/// The new() constraint means T needs a public parameterless constructor, so the reader can
	/// construct list elements itself.
	/// </summary>
	void ReadObjectList<T>(IList<T> list, string name) where T : IRowSink2, new();

	void ReadStringList(IList<string> list, string name);

	bool TryGetString(string name, ref string value, bool option);

	string GetString(string name, string defaultValue, bool option);

	string GetString(string name, bool option);

	bool TryGetInt(string name, ref int value);

	int GetInt(string name, int defaultValue);

	int GetInt(string name);

	uint GetUInt(string name, uint defaultValue);

	long GetLong(string name, long defaultValue);

	bool TryGetDouble(string name, ref double value);

	bool GetBool(string name);

	bool TryGetBool(string name, ref bool value);

	bool GetBool(string name, bool defaultValue);

	Color GetColor(string name, Color defaultValue);

	bool TryGetDateTime(string name, ref DateTime value);

	DateTime GetDateTime(string name, DateTime defaultValue);

	DateTime GetDateTime2(string name, DateTime defaultValue);

	DateTime GetDateTime(string name);

	TimeSpan GetTimeSpan(string name, TimeSpan defaultValue);

	/// <summary>
	/// This non-generic form takes the enum Type at run time and returns the value as an int.
	/// </summary>
	int GetEnumOrDefault(string name, Type enumType);

	TEnum GetEnumOrDefault<TEnum>(string name, TEnum defaultValue);

	TEnum GetEnum<TEnum>(string name);

	decimal GetDecimal(string name);

	short GetShort(string name, short defaultValue);

	Guid GetGuid(string name);

	byte GetByte(string name, byte defaultValue);
}
