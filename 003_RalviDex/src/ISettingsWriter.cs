/*
 * Write side of named settings: writers for scalars, colors, dates, time spans, decimals, GUIDs
 * and untyped objects, plus nested IEntityWriter objects and lists, with optional encryption on
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public interface ISettingsWriter
{
	void WriteObject(string name, IEntityWriter entity);

	void WriteObjectList<T>(string name, IList<T> list) where T : IEntityWriter;

	void WriteStringList(string name, IList<string> list);

	void WriteString(string name, string value, bool encrypt = false);

	/// <summary>
	/// force is the only defaulted flag here, so encrypt must always be passed.
	/// </summary>
	void WriteStringIfNotEmpty(string name, string value, bool encrypt, bool force = false);

	void WriteInt(string name, int value, bool optional = false);

	void WriteUInt(string name, uint value, bool optional = false);

	void WriteLong(string name, long value, bool optional = false);

	/// <summary>
	/// WriteDouble's optional flag has no default, unlike the int, uint and long writers.
	/// </summary>
	void WriteDouble(string name, double value, bool optional);

	void WriteBool(string name, bool value);

	void WriteColor(string name, Color value);

	void WriteDateTime(string name, System.DateTime value);

	void WriteDate(string name, System.DateTime value);

	void WriteTimeSpan(string name, System.TimeSpan value);

	void WriteObjectValue(string name, object value);

	void WriteDecimal(string name, decimal value);

	void WriteGuid(string name, Guid value);
}
