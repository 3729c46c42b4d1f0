/*
 * Declares a tag list widget whose tags can be added, removed, cleared, or read and set through
 * TagNames. Its items can be set from ResourceRequest values. It exposes layout, preview and
 * marker controls and progress and timeline bindings, and raises Selected and Cleared.
 */
using System.Collections.Generic;

public interface ITagList : IWidget
{
	void AddTags(IEnumerable<string> value);

	void RemoveTags(IEnumerable<string> value);

	void ClearTags();

	void SetTagItems(IEnumerable<ResourceRequest> value);

	IEnumerable<string> TagNames { get; set; }

	ITextEdit Layout { get; }

	ITextEdit Preview { get; }

	IComboEdit Badges { get; }

	IComboEdit Markers { get; }

	ICheckBinding Items { get; }

	IComboEdit Highlights { get; }

	IComboEdit Annotations { get; }

	INumericBinding Progress { get; }

	INumericBinding Timeline { get; }

	event DatabaseListRequestHandler Selected;

	event ClearedHandler2 Cleared;
}
