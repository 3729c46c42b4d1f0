/*
 * Widget that shows a list of operations passed to RefreshOperations, with a focused operation id
 * that can be read and set. It exposes editors for message, document, locks and filter text, two
 * option checks and several buttons. Its filter panel's visibility can be toggled, and Add/Remove
 * pairs handle focus and recent-filter events.
 */
using System.Collections.Generic;

internal interface IDocumentSet : IWidget
{
	void RefreshOperations(IEnumerable<OperationInfo> operations);

	void SetRecentFilters(IEnumerable<string> filters);

	IColumnView GetRefreshButton();

	IColumnView GetKillButton();

	int GetFocusedOperationId();

	void SetFocusedOperationId(int operationId);

	ITextBinding GetMessageEditor();

	ITextBinding GetDocumentEditor();

	ITextBinding GetLocksEditor();

	ITextBinding GetLockStatsEditor();

	ICheckBinding GetShowOwnOnlyCheck();

	ICheckBinding GetShowActiveOnlyCheck();

	ITextBinding GetFilterEditor();

	IColumnView GetApplyFilterButton();

	IColumnView GetDiscardFilterButton();

	IColumnView GetOptionsButton();

	bool IsFilterPanelVisible();

	void SetFilterPanelVisible(bool visible);

	void AddFocusedNodeChanged(FocusedNodeChangedHandler handler);

	void RemoveFocusedNodeChanged(FocusedNodeChangedHandler handler);

	void AddRecentFilterSelected(RecentFilterSelectedHandler handler);

	void RemoveRecentFilterSelected(RecentFilterSelectedHandler handler);
}
