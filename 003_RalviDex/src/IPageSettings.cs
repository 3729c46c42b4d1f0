/*
 * Settings contract with Open, Close, Flush and Reset calls plus unsigned count, capacity and
 * version; it extends no other interface.
 */
using System.Runtime.CompilerServices;

internal interface IPageSettings
{
	void Open();

	void Close();

	void Flush();

	void Reset();

	/// <summary>
	/// Count is read-only while Capacity and Version have setter overloads; Path, Name, Prefix and
	/// Suffix are also settable strings, Label is not.
	/// </summary>
	[SpecialName]
	uint Count();

	[SpecialName]
	uint Capacity();

	[SpecialName]
	void Capacity(uint value);

	[SpecialName]
	string Label();

	[SpecialName]
	uint Version();

	[SpecialName]
	void Version(uint value);

	[SpecialName]
	string Path();

	[SpecialName]
	void Path(string value);

	[SpecialName]
	string Name();

	[SpecialName]
	void Name(string value);

	[SpecialName]
	bool IsEnabled();

	[SpecialName]
	void IsEnabled(bool value);

	[SpecialName]
	string Prefix();

	[SpecialName]
	void Prefix(string value);

	[SpecialName]
	string Suffix();

	[SpecialName]
	void Suffix(string value);
}
