/*
 * Pipeline contract that also extends IExtendedPipeline, holding a SortKind category and
 * ApplicationOptions plus many typed value holders, string collections and toggle controls, with
 * paired methods for three handler types.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IThemeSet : IRequestPipeline, IExtendedPipeline
{
	/// <summary>
	/// The Category setter is declared before its getter; the two overloads differ by parameter and
	/// return type.
	/// </summary>
	void Category(SortKind kind);

	[SpecialName]
	SortKind Category();

	[SpecialName]
	ApplicationOptions Settings();

	/// <summary>
	/// Key and Version are string getter/setter pairs; Category is the SortKind pair.
	/// </summary>
	[SpecialName]
	string Key();

	[SpecialName]
	void Key(string value);

	[SpecialName]
	IEnumerable<string> Entries();

	[SpecialName]
	StringValue Icon();

	[SpecialName]
	StringValue Logo();

	[SpecialName]
	StringValue Badge();

	[SpecialName]
	BooleanValue Tint();

	[SpecialName]
	BooleanValue Shade();

	[SpecialName]
	BooleanValue Hue();

	[SpecialName]
	BooleanValue Tone();

	[SpecialName]
	BooleanValue Glow();

	[SpecialName]
	StringValue Cover();

	[SpecialName]
	StringValue Poster();

	/// <summary>
	/// Keywords and Aliases2 return ICollection&lt;string&gt;, Lines returns IList&lt;string&gt;,
	/// and Entries and Summaries return plain string sequences.
	/// </summary>
	[SpecialName]
	ICollection<string> Keywords();

	[SpecialName]
	StringValue Thumbnail();

	[SpecialName]
	ICollection<string> Aliases2();

	[SpecialName]
	StringValue Preview();

	[SpecialName]
	IEnumerable<string> Summaries();

	[SpecialName]
	BooleanValue Weight();

	[SpecialName]
	BooleanValue Height();

	[SpecialName]
	BooleanValue Depth();

	[SpecialName]
	BooleanValue Scale();

	[SpecialName]
	IList<string> Lines();

	[SpecialName]
	IToggleControl Anchor1();

	[SpecialName]
	IToggleControl Anchor2();

	[SpecialName]
	string Version();

	[SpecialName]
	void Version(string value);

	/// <summary>
	/// Frame, Sprite, Texture and Atlas all return StringListValue holders.
	/// </summary>
	[SpecialName]
	StringListValue Frame();

	[SpecialName]
	StringListValue Sprite();

	[SpecialName]
	StringListValue Texture();

	[SpecialName]
	StringListValue Atlas();

	[SpecialName]
	IntSetting Palette();

	/// <summary>
	/// Started and Started2 take SortChangedHandler2, Stopped and Stopped2 take
	/// TitleChangedHandler2, and Paused and Paused2 take SaveHandler; each handler type has two
	/// methods.
	/// </summary>
	[SpecialName]
	void Started(SortChangedHandler2 handler);

	[SpecialName]
	void Started2(SortChangedHandler2 handler);

	[SpecialName]
	void Stopped(TitleChangedHandler2 handler);

	[SpecialName]
	void Stopped2(TitleChangedHandler2 handler);

	[SpecialName]
	void Paused(SaveHandler handler);

	[SpecialName]
	void Paused2(SaveHandler handler);
}
