/*
 * Pipeline item that reports four boolean states, takes ServerProperties through Configure, and
 * exposes typed value holders (StringValue, IntSetting, BooleanValue), two toggle controls and a
 * string sequence.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface ILockableItem : IRequestPipeline
{
	bool IsLocked();

	bool IsHidden();

	[SpecialName]
	bool IsPinned();

	[SpecialName]
	bool IsFrozen();

	void Configure(ServerProperties properties);

	[SpecialName]
	IEnumerable<string> Ribbons();

	[SpecialName]
	StringValue Glyph();

	[SpecialName]
	IntSetting Emblem();

	[SpecialName]
	BooleanValue Mark();

	[SpecialName]
	StringValue Stamp();

	[SpecialName]
	IntSetting Seal();

	[SpecialName]
	StringValue Sticker();

	[SpecialName]
	StringValue Tag();

	/// <summary>
	/// Caption and Signature are the two members here with both a getter and a setter overload;
	/// every other accessor is read-only.
	/// </summary>
	[SpecialName]
	string Caption();

	[SpecialName]
	void Caption(string value);

	[SpecialName]
	BooleanValue Gutter();

	[SpecialName]
	StringValue Outline();

	[SpecialName]
	StringValue Rim();

	[SpecialName]
	string Signature();

	[SpecialName]
	void Signature(string value);

	[SpecialName]
	IToggleControl Corner();

	[SpecialName]
	IToggleControl Edge();
}
