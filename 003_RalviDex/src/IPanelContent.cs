/*
 * Widget contract for a panel laid out from an ImportPage and loaded with CSV field definitions,
 * labels and string-row grids, exposing column views, bindings, and pairs of handler-taking
 * methods.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IPanelContent : IWidget
{
	void SetLayout(ImportPage page);

	void Clear();

	void Show(string name, bool visible);

	void Hide(string name);

	/// <summary>
	/// LoadMatrix and LoadGrid both take rows as lists of string lists.
	/// </summary>
	void LoadMatrix(List<List<string>> rows);

	void LoadLabels(IEnumerable<string> labels);

	void LoadItems(List<CsvFieldDefinition> fields);

	void LoadGrid(List<List<string>> rows);

	/// <summary>
	/// InsertItem places one CsvFieldDefinition at a given index, next to LoadItems which takes a
	/// whole list.
	/// </summary>
	void InsertItem(int index, CsvFieldDefinition field);

	[SpecialName]
	IColumnView Leading();

	[SpecialName]
	IColumnView Trailing();

	[SpecialName]
	IColumnView Center();

	[SpecialName]
	IColumnView Spacer();

	/// <summary>
	/// Mode is the one getter/setter pair in this interface and uses FileKind.
	/// </summary>
	[SpecialName]
	FileKind Mode();

	[SpecialName]
	void Mode(FileKind kind);

	[SpecialName]
	ITextBinding Content();

	[SpecialName]
	ITaggable Lower();

	[SpecialName]
	ITaggable Upper();

	[SpecialName]
	ITaggable Middle();

	[SpecialName]
	INumericBinding Anchor();

	[SpecialName]
	ICheckBinding Hint();

	[SpecialName]
	ITaggable Inner();

	[SpecialName]
	ICheckBinding Outer();

	[SpecialName]
	ITextBinding Wrapper();

	[SpecialName]
	ICheckBinding Base();

	[SpecialName]
	ITaggable Extra();

	[SpecialName]
	ITaggable Overlay();

	/// <summary>
	/// Opened and Opened2 take DetailsHandler2 while Closed and Closed2 take DetailsAddedHandler,
	/// so each handler type has two methods.
	/// </summary>
	[SpecialName]
	void Opened(DetailsHandler2 handler);

	[SpecialName]
	void Opened2(DetailsHandler2 handler);

	[SpecialName]
	void Closed(DetailsAddedHandler handler);

	[SpecialName]
	void Closed2(DetailsAddedHandler handler);
}
