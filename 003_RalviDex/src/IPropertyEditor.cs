/*
 * Extends IGroupedItems with many getters for an editor that Apply binds to an IServer. Most
 * members return a ColorBrush, IDocument, IntValue, BoolSetting or string sequence. Only the
 * label, selection and count have setters. Two flags report active and selected state, and
 * add/remove pairs cover picked and resized handlers.
 */
using System.Collections.Generic;

internal interface IPropertyEditor : IGroupedItems
{
	void Apply(IServer entity);

	void SetLabel(string label);

	bool IsActive();

	bool IsSelected();

	ColorBrush Selection();

	/// <summary>
	/// Selection is the one ColorBrush member with a setter, so callers can replace it, unlike
	/// every other brush here.
	/// </summary>
	void SetSelection(ColorBrush selection);

	IEnumerable<string> Keys();

	IEnumerable<string> Values();

	IDocument Header();

	IDocument Footer();

	IEnumerable<string> Tags();

	ColorBrush Content();

	IntValue Border();

	ColorBrush Margin();

	ColorBrush Padding();

	ColorBrush Prefix();

	ColorBrush Suffix();

	BoolSetting Layout();

	BoolSetting Template();

	ColorBrush Caption();

	ColorBrush Description();

	ColorBrush Summary();

	BoolSetting Wrapper();

	ColorBrush Banner();

	IDocument Footnote();

	IntValue Tint();

	IntValue Shade();

	ColorBrush Frame();

	ColorBrush Gutter();

	IEnumerable<string> Aliases();

	ColorBrush Sections();

	ColorBrush Groups();

	BoolSetting Anchor();

	/// <summary>
	/// Pivot is the only member typed ColorValue rather than ColorBrush.
	/// </summary>
	ColorValue Pivot();

	ColorBrush Handle();

	IEnumerable<string> Categories();

	BoolSetting Mark();

	ColorBrush Ribbon();

	IntValue Stripe();

	ColorBrush Cover();

	ColorBrush Plate();

	BoolSetting Badge();

	ColorBrush Seal();

	ColorBrush Stamp();

	/// <summary>
	/// The only array-typed member; nothing in this signature ties the array's length to Count.
	/// </summary>
	ServerSettings[] Cells();

	int Count();

	/// <summary>
	/// Count has both a getter and a setter, so callers can change it directly.
	/// </summary>
	void SetCount(int count);

	IDocument Icon();

	IDocument Glyph();

	IDocument Symbol();

	IDocument Emblem();

	IDocument Crest();

	void AddPicked(ChangedHandler handler);

	void RemovePicked(ChangedHandler handler);

	void AddResized(ResizedHandler handler);

	void RemoveResized(ResizedHandler handler);
}
