/*
 * Page controller that is both an IPageEditor and an IDataNode. It loads from either an IUserStore
 * or an IDocumentEntry, enumerates child and item names, and offers completions for a text and
 * prefix. It also exposes its host, four panes, preferences and a report cache. Progress, finish,
 * refresh, status and item events are subscribed through Add and Remove pairs.
 */
using System.Collections.Generic;

internal interface IPageController : IPageEditor, IDataNode
{
	/// <summary>
	/// The two Load overloads let the same controller start from a whole store or from a single
	/// document entry.
	/// </summary>
	void Load(IUserStore store);

	void Load(IDocumentEntry entry);

	IEnumerable<string> EnumerateChildNames();

	IEnumerable<string> EnumerateItemNames();

	IEnumerable<TemplateInfo> GetCompletions(string text, string prefix);

	IPageDocumentStore Host();

	IEditorState ResultsPane();

	IEditorState ToolbarPane();

	IEditorState ErrorPane();

	IEditorState StatusPane();

	BoolSetting PreferenceStore();

	TextObservable ReportCache();

	BoolSetting ContextPreferences();

	void AddProgressChanged(LevelCallback handler);

	void RemoveProgressChanged(LevelCallback handler);

	void AddFinished(ToggleHandler2 handler);

	void RemoveFinished(ToggleHandler2 handler);

	void AddRefreshed(PageResetHandler handler);

	void RemoveRefreshed(PageResetHandler handler);

	void AddStatusChanged(PairHandler handler);

	void RemoveStatusChanged(PairHandler handler);

	void AddItemChanged(FlagsHandler handler);

	void RemoveItemChanged(FlagsHandler handler);

	void AddItemStarting(IntPairHandler handler);

	void RemoveItemStarting(IntPairHandler handler);
}
