/*
 * Options dialog view that takes a SortOrder through Status and exposes a large set of numeric,
 * check, text, taggable and column-view bindings, plus import, export and transfer calls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IScheduleView : IOptionsDialogView
{
	void Status(SortOrder order);

	[SpecialName]
	INumericBinding Range();

	[SpecialName]
	ITaggable Slot();

	[SpecialName]
	ICheckBinding Index();

	[SpecialName]
	ICheckBinding Cursor2();

	[SpecialName]
	ICheckBinding Pointer();

	[SpecialName]
	ITextBinding Bounds();

	[SpecialName]
	ITextBinding Span();

	[SpecialName]
	ITextBinding Extent();

	[SpecialName]
	ICheckBinding Start();

	[SpecialName]
	ICheckBinding Stop();

	[SpecialName]
	ICheckBinding Begin();

	[SpecialName]
	ICheckBinding End();

	[SpecialName]
	ICheckBinding Finish();

	/// <summary>
	/// Minimum through Ceiling are six read-only ITaggable accessors.
	/// </summary>
	[SpecialName]
	ITaggable Minimum();

	[SpecialName]
	ITaggable Maximum();

	[SpecialName]
	ITaggable Lowest();

	[SpecialName]
	ITaggable Highest();

	[SpecialName]
	ITaggable Floor();

	[SpecialName]
	ITaggable Ceiling();

	[SpecialName]
	ICheckBinding Offset();

	[SpecialName]
	ICheckBinding Shift();

	[SpecialName]
	ICheckBinding Step();

	[SpecialName]
	ICheckBinding Stride();

	/// <summary>
	/// Import takes a string sequence, Export a path and Transfer a target string.
	/// </summary>
	void Import(IEnumerable<string> items);

	void Export(string path);

	void Transfer(string target);

	[SpecialName]
	INumericBinding Zone();

	[SpecialName]
	ITaggable Sector();

	[SpecialName]
	ITaggable Region();

	[SpecialName]
	IColumnView Grade();

	[SpecialName]
	IColumnView Rank();

	/// <summary>
	/// Token is the one getter/setter pair in this interface.
	/// </summary>
	[SpecialName]
	string Token();

	[SpecialName]
	void Token(string value);

	/// <summary>
	/// Refreshed and Refreshed2 both take a ChangeHandler.
	/// </summary>
	[SpecialName]
	void Refreshed(ChangeHandler handler);

	[SpecialName]
	void Refreshed2(ChangeHandler handler);
}
