/*
 * Internal grid view contract over a styled control. It is bound to a Mongo repository and store,
 * and each column takes a FieldDefinition by index. It exposes four IToggleControl edges, an
 * alignment and a settable orientation. Header, footer and cell content come both as StringValue
 * objects and as name arrays. Row data comes as nested string lists, and several style values are
 * also exposed. Each event takes its handler type through two methods, one with the plain name and
 * one ending in 2.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IGridView : IStyledControl
{
	/// <summary>
	/// Bind receives both the repository and the store together, so an implementation has both on
	/// hand before the columns are set.
	/// </summary>
	void Bind(IMongoRepository repository, IMongoStore store);

	/// <summary>
	/// Columns are addressed by a zero-or-greater int index here but read back as an IList of
	/// FieldDefinition through Columns.
	/// </summary>
	void SetColumn(int index, FieldDefinition field);

	[SpecialName]
	IToggleControl Left();

	[SpecialName]
	IToggleControl Right();

	[SpecialName]
	IToggleControl Top();

	[SpecialName]
	IToggleControl Bottom();

	[SpecialName]
	PageKind Alignment();

	/// <summary>
	/// The Orientation getter and setter are overloads that share one name and differ only in the
	/// StorageKind parameter.
	/// </summary>
	[SpecialName]
	StorageKind Orientation();

	[SpecialName]
	void Orientation(StorageKind kind);

	[SpecialName]
	StringValue Headers();

	[SpecialName]
	StringValue Rows();

	/// <summary>
	/// The headers, footers and cells each come as a StringValue plus a separate string[] of names,
	/// so the value and its names can be read apart.
	/// </summary>
	[SpecialName]
	string[] HeaderNames();

	[SpecialName]
	StringValue Footers();

	[SpecialName]
	string[] FooterNames();

	[SpecialName]
	StringValue Cells();

	[SpecialName]
	string[] CellNames();

	[SpecialName]
	IntSetting Style();

	[SpecialName]
	BooleanValue Format();

	/// <summary>
	/// Matrix and Grid both return List&lt;List&lt;string&gt;&gt;, which gives row-by-row access to
	/// string data as mutable nested lists.
	/// </summary>
	[SpecialName]
	List<List<string>> Matrix();

	[SpecialName]
	IList<FieldDefinition> Columns();

	[SpecialName]
	IEnumerable<string> Labels();

	[SpecialName]
	List<List<string>> Grid();

	[SpecialName]
	StringValue Border();

	[SpecialName]
	string[] Tags2();

	[SpecialName]
	BooleanValue Padding();

	[SpecialName]
	StringValue Margin();

	[SpecialName]
	IEnumerable<string> Notes();

	[SpecialName]
	BooleanValue Spacing();

	[SpecialName]
	StringValue Shadow();

	[SpecialName]
	StringValue Fill();

	[SpecialName]
	IEnumerable<string> Captions();

	/// <summary>
	/// Each handler type is passed to a pair such as Resized/Resized2. Which method of the pair
	/// attaches a handler and which detaches it is decided by the implementation, not by this
	/// interface.
	/// </summary>
	[SpecialName]
	void Resized(RefreshHandler5 handler);

	[SpecialName]
	void Resized2(RefreshHandler5 handler);

	[SpecialName]
	void Clicked(FilterToggledHandler handler);

	[SpecialName]
	void Clicked2(FilterToggledHandler handler);

	[SpecialName]
	void Hovered(EntriesChangedHandler handler);

	[SpecialName]
	void Hovered2(EntriesChangedHandler handler);

	[SpecialName]
	void Focused(ColumnChangedHandler handler);

	[SpecialName]
	void Focused2(ColumnChangedHandler handler);

	[SpecialName]
	void Scrolled(FilterChangedHandler handler);

	[SpecialName]
	void Scrolled2(FilterChangedHandler handler);

	[SpecialName]
	void Dropped(AttributeHandler handler);

	[SpecialName]
	void Dropped2(AttributeHandler handler);

	[SpecialName]
	void Toggled(DeletingHandler handler);

	[SpecialName]
	void Toggled2(DeletingHandler handler);
}
