/*
 * Paged document editor built on IColorSource. Load takes an IMongoStore, and Reload, Save and
 * Commit each pair with a bool query (IsReloaded, IsSaved, IsCommitted) that reports that step's
 * state. A position, a dirty flag, an active page and a selected index each have a getter and a
 * setter. Many layout parts are exposed as documents, brushes, ints and choices. Add/remove pairs
 * let callers subscribe to page and index changes, saving, loading and commits.
 */
using SolbeDex.MongoDB.Common;
using System;
using System.Collections.Generic;

internal interface IDocumentPager : IColorSource
{
	void Load(IMongoStore store);

	void Reload();

	bool IsReloaded();

	void Save();

	bool IsSaved();

	void Commit();

	bool IsCommitted();

	/// <summary>
	/// SetPage takes a page number, but the only page query declared is HasPage, which returns a
	/// bool.
	/// </summary>
	void SetPage(int page);

	bool HasPage();

	bool IsBusy();

	bool IsReady2();

	IDocument Grid();

	IDocument Column();

	IDocument Row();

	IntValue Cell();

	IDocument Tile();

	IDocument Span();

	IDocument Slot();

	IDocument Gap();

	IDocument Lane();

	ColorBrush Heading();

	IDocument Divider();

	ColorBrush Separator();

	IDocument Fill();

	IDocument Hatch();

	ColorBrush Overlay();

	ChoiceProperty Scroll();

	ChoiceProperty Wheel();

	IMapperFeed Document();

	IPipelineRunner Session();

	ColorBrush Rule();

	ColorBrush Guide();

	ColorBrush Marker();

	IDocument Caret();

	IDocument Cursor();

	ColorBrush Selector();

	IntValue Stroke();

	IntValue Hue();

	int Position();

	void SetPosition(int position);

	/// <summary>
	/// IsDirtyFlag and SetDirtyFlag form one bool property, with no event declared for changes to
	/// it.
	/// </summary>
	bool IsDirtyFlag();

	void SetDirtyFlag(bool dirty);

	/// <summary>
	/// Names returns only a sequence to enumerate, while NameSet returns an ICollection, whose
	/// standard interface also offers Add, Remove and Contains.
	/// </summary>
	IEnumerable<string> Names();

	ICollection<string> NameSet();

	IEnumerable<TableEditorIndex> Indexes();

	/// <summary>
	/// The active page and the selected index each have an event pair below: AddPageChanged and
	/// AddIndexChanged.
	/// </summary>
	TableEditorActivePage ActivePage();

	void SetActivePage(TableEditorActivePage page);

	TableEditorIndex SelectedIndex();

	void SetSelectedIndex(TableEditorIndex index);

	IBulkWriter Pager();

	IResultSet Toolbar();

	void AddPageChanged(ActivePageChangedHandler handler);

	void RemovePageChanged(ActivePageChangedHandler handler);

	void AddIndexChanged(IndexChangedHandler handler);

	void RemoveIndexChanged(IndexChangedHandler handler);

	/// <summary>
	/// Subscribers to saving use the IndexProgressHandler2 delegate type.
	/// </summary>
	void AddSaving(IndexProgressHandler2 handler);

	void RemoveSaving(IndexProgressHandler2 handler);

	void AddLoading(LoadingHandler handler);

	void RemoveLoading(LoadingHandler handler);

	void AddCommitted(CommittedHandler handler);

	void RemoveCommitted(CommittedHandler handler);
}
