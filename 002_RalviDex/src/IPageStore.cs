/*
 * Settings dialog layout. It sets the title mode and list items, shows and hides a busy panel, and
 * switches the active page and the advanced and source pages. It exposes bindings for names,
 * paths, codes, prefixes, suffixes, options, a limit, and three IPageSet lists.
 */
using System.Collections.Generic;

internal interface IPageStore : IFormLayout
{
	/// <summary>
	/// Takes a bool rather than text, so the title wording itself is chosen by the implementer.
	/// </summary>
	void SetDialogTitle(bool value);

	void SetListItems(IEnumerable<string> items);

	void ShowBusyPanel();

	void HideBusyPanel();

	void SetActivePage(int index);

	IColumnView Handle();

	IColumnView OwnerHandle();

	TextBinding NameBinding();

	CheckBinding SkipHiddenBinding();

	CheckBinding ScanOnSaveBinding();

	CheckBinding ExtraOptionBinding();

	CheckBinding ShowHintsBinding();

	TextBinding PathBinding();

	TextBinding TitleBinding();

	IPageSet BodyBinding();

	TextBinding SourceBinding();

	TextBinding CodeBinding();

	TextBinding SuffixBinding();

	TextBinding PrefixBinding();

	CheckBinding EnableLoggingBinding();

	SpinBinding LimitBinding();

	IPageSet ListBinding();

	void SetAdvancedPageVisible(bool visible);

	void SetSourcePageVisible(bool visible);

	IPageSet IncludeListBinding();
}
