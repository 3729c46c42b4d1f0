using System;

/// <summary>
/// Contract for a script editor form: script text, selection, execution commands, favourites and
/// font size.
/// </summary>
internal interface IFormSettings : IStyledControl
{
	/// <summary>
	/// Script and favourite indices refer to positions in the form's list; removing a script shifts
	/// later indices.
	/// </summary>
	void RemoveScript(int index);

	void OpenFavorite(int index);

	/// <summary>
	/// SetSelectedText and SetSelectedLine drive what the selection and statement execute commands
	/// run.
	/// </summary>
	void SetSelectedText(string text);

	void SetSelectedLine(int line);

	void AddScript(string text);

	/// <summary>
	/// ScriptText and SelectedIndex are read and write pairs exposed as separate accessor methods.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	string ScriptText();

	[System.Runtime.CompilerServices.SpecialName]
	void ScriptText(string value);

	[System.Runtime.CompilerServices.SpecialName]
	int SelectedIndex();

	[System.Runtime.CompilerServices.SpecialName]
	void SelectedIndex(int value);

	/// <summary>
	/// IsExecuting and ExecutionTime describe the current or last run; the Stop command is relevant
	/// only while running.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	bool IsExecuting();

	[System.Runtime.CompilerServices.SpecialName]
	TimeSpan ExecutionTime();

	/// <summary>
	/// Each command is a toggle control so its enabled state can follow the form's state, such as
	/// HasSelection.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl ExecuteCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl ExecuteSelectionCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl ExecuteStatementCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl OpenCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl SaveCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl StopCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl NewCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl RemoveCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl AddFavoriteCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl RemoveFavoriteCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl ResetCommand();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasSelection();

	[System.Runtime.CompilerServices.SpecialName]
	string Title();

	/// <summary>
	/// CaretPosition is read-only here; moving the caret is done through the selection setters.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	int CaretPosition();

	/// <summary>
	/// EditorFontSize has a getter and setter.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	int EditorFontSize();

	[System.Runtime.CompilerServices.SpecialName]
	void EditorFontSize(int value);

	/// <summary>
	/// Event subscription members here lack an Add prefix but still pair with a Remove member of
	/// the same handler type.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void ExecutionStarted(ExecutionStartedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveExecutionStarted(ExecutionStartedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void ExecutionFinished(ExecutionFinishedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveExecutionFinished(ExecutionFinishedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void TextChanged(QueryTextChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveTextChanged(QueryTextChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void StatusChanged(StatusTextHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveStatusChanged(StatusTextHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void MessageRaised(MessageRaisedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveMessageRaised(MessageRaisedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void SelectionChanged(SelectionChangedHandler2 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveSelectionChanged(SelectionChangedHandler2 handler);

	/// <summary>
	/// Favourite events cover add, load, delete and state change separately; a listener tracking
	/// favourites needs all four.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void FavoriteAdded(FavoriteAddedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveFavoriteAdded(FavoriteAddedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void ScriptRemoved(ScriptRemovedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveScriptRemoved(ScriptRemovedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void FavoriteLoaded(FavoriteLoadedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveFavoriteLoaded(FavoriteLoadedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void FavoriteDeleted(FavoriteDeletedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveFavoriteDeleted(FavoriteDeletedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void FavoriteStateChanged(FavoriteStateChangedHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveFavoriteStateChanged(FavoriteStateChangedHandler handler);

	/// <summary>
	/// ContentChanged is a separate event from TextChanged and takes its own handler type.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void ContentChanged(ContentChangedHandler2 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveContentChanged(ContentChangedHandler2 handler);
}
