/*
 * Editor contract for a page. It removes and opens items by index, places search and caret ranges,
 * inserts text, and reads and writes the current text, selected index and tab width. It exposes
 * command states, observable text fields, boolean settings, naming and a running timer. Getters
 * and setters share a name and differ only by parameter. Every event subscription has an Add
 * method with a matching Remove.
 */
using System;

internal interface IPageEditor : IDataNode
{
	void RemoveItem(int index);

	void OpenEntry(int index);

	/// <summary>
	/// Position is given as a line plus a start and length within it, along with the text being
	/// searched for.
	/// </summary>
	void SetSearchRange(string text, int line, int start, int length);

	/// <summary>
	/// Takes the same line, start and length triple as SetSearchRange, without the search text.
	/// </summary>
	void SetCaretRange(int line, int start, int length);

	void InsertText(string text);

	string CurrentText();

	/// <summary>
	/// This overload takes a string and sets the text; the parameterless overload above reads it.
	/// </summary>
	void CurrentText(string text);

	int SelectedIndex();

	/// <summary>
	/// This overload takes an index and sets the selection; the parameterless overload above reads
	/// it.
	/// </summary>
	void SelectedIndex(int index);

	/// <summary>
	/// Reports whether an operation is running (Elapsed gives its time).
	/// </summary>
	bool IsRunning();

	TimeSpan Elapsed();

	/// <summary>
	/// Each command accessor returns an IEditorState, which the caller can bind to or query for
	/// that action.
	/// </summary>
	IEditorState SaveCommand();

	IEditorState ReplaceCommand();

	IEditorState FindAtCaretCommand();

	IEditorState FindPreviousCommand();

	IEditorState StopCommand();

	IEditorState ReloadCommand();

	IEditorState SaveFileCommand();

	IEditorState SaveAsCommand();

	IEditorState NewItemCommand3();

	IEditorState DeleteCommand();

	IEditorState AddEntryCommand();

	IEditorState RemoveEntryCommand();

	/// <summary>
	/// InputPath, StatusField and MessageField are TextObservable, while WriteOutput and LockedFlag
	/// are BoolSetting.
	/// </summary>
	TextObservable InputPath();

	BoolSetting WriteOutput();

	TextObservable StatusField();

	BoolSetting LockedFlag();

	TextObservable MessageField();

	IEditorState RevertCommand();

	bool IsNamed();

	string DisplayName();

	int MaxItems();

	int TabWidth();

	/// <summary>
	/// This overload takes an int and sets the tab width; the parameterless overload above reads
	/// it.
	/// </summary>
	void TabWidth(int width);

	/// <summary>
	/// Each event uses its own delegate type, so the handler passed to a Remove method must match
	/// the type its Add method took.
	/// </summary>
	void AddOperationStarted(PathHandler2 handler);

	void RemoveOperationStarted(PathHandler2 handler);

	void AddCompleted(CancelHandler handler);

	void RemoveCompleted(CancelHandler handler);

	void AddContentChanged(ExitHandler3 handler);

	void RemoveContentChanged(ExitHandler3 handler);

	void AddErrorRaised(StringHandler3 handler);

	void RemoveErrorRaised(StringHandler3 handler);

	void AddInfoRaised(StringNotifyHandler handler);

	void RemoveInfoRaised(StringNotifyHandler handler);

	void AddResultFound(ResultHandler2 handler);

	void RemoveResultFound(ResultHandler2 handler);

	void AddProgressChanged(NamedCountHandler handler);

	void RemoveProgressChanged(NamedCountHandler handler);

	void AddIndexChanged(ClosedCallback handler);

	void RemoveIndexChanged(ClosedCallback handler);

	void AddEndMarkerAdded(EndMarkerHandler handler);

	void RemoveEndMarkerAdded(EndMarkerHandler handler);

	void AddItemAdded(PageLogWriter handler);

	void RemoveItemAdded(PageLogWriter handler);

	void AddItemDeleted(PageDeleteHandler handler);

	void RemoveItemDeleted(PageDeleteHandler handler);

	void AddEntryAdded(LogHandler2 handler);

	void RemoveEntryAdded(LogHandler2 handler);

	void AddEntryRemoved(LevelHandler handler);

	void RemoveEntryRemoved(LevelHandler handler);

	void AddItemRenamed(ChangeHandler2 handler);

	void RemoveItemRenamed(ChangeHandler2 handler);

	void AddCleared(ClearedHandler handler);

	void RemoveCleared(ClearedHandler handler);
}
