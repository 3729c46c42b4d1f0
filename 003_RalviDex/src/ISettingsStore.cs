/*
 * Read side of named settings. TryRead methods return a bool and fill a ref argument,
 * default-taking reads take a fallback from the caller, and name-only reads take none. Objects and
 * object lists are read through IEntityWriter into instances and lists the caller supplies.
 */
using System.Collections.Generic;
using System.Drawing;

public interface ISettingsStore
{
	void ReadObject(IEntityWriter entity, string name, bool optional = false);

	/// <summary>
	/// The new() constraint lets the store construct each T before filling it.
	/// </summary>
	void ReadObjectList<T>(IList<T> list, string name) where T : IEntityWriter, new();

	void ReadStringList(IList<string> list, string name);

	bool TryReadString(string name, ref string value, bool encrypted = false);

	string ReadStringOrDefault(string name, string defaultValue, bool encrypted = false);

	string ReadString(string name, bool encrypted = false);

	bool TryReadInt(string name, ref int value);

	int ReadInt32(string name, int defaultValue);

	int ReadInt(string name);

	uint ReadUInt32(string name, uint defaultValue);

	long ReadInt64(string name, long defaultValue);

	bool TryReadDouble(string name, ref double value);

	bool ReadBool(string name);

	bool TryReadBool(string name, ref bool value);

	bool ReadBoolOrDefault(string name, bool defaultValue);

	Color ReadColor(string name, Color defaultValue);

	bool TryReadDateTime(string name, ref System.DateTime value);

	System.DateTime ReadDateTimeOrDefault(string name, System.DateTime defaultValue);

	/// <summary>
	/// Date reads and date-time reads are separate methods.
	/// </summary>
	System.DateTime ReadDateOrDefault(string name, System.DateTime defaultValue);

	System.DateTime ReadDateTime(string name);

	System.TimeSpan ReadTimeSpan(string name, System.TimeSpan defaultValue);

	/// <summary>
	/// ReadEnumInt returns an int for an enum type given at run time; the generic forms return T
	/// directly.
	/// </summary>
	int ReadEnumInt(string name, System.Type enumType);

	T ReadEnumOrDefault<T>(string name, T defaultValue);

	T ReadEnum<T>(string name);

	decimal ReadDecimal(string name);

	short ReadInt16(string name, short defaultValue);

	System.Guid ReadGuid(string name);

	byte ReadByte(string name, byte defaultValue);
}
