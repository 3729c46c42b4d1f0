/*
 * Declares a script editor surface with an int-indexed list of scripts and favorites, the current
 * text, selection and caret, and execution state with elapsed time. It also exposes a set of
 * IToggleControl commands, a font size and twelve events. Unlike most interfaces here, it uses C#
 * properties and events rather than SpecialName methods.
 */
using System;

/// <summary>
/// Inherits IStyledControl, so it also carries Execute, GetContext and the Completed, Executed and
/// NameChanged subscriptions.
/// </summary>
internal interface IFormSettings : IStyledControl
{
	/// <summary>
	/// RemoveScript and OpenFavorite both take an int index, the same type as SelectedIndex.
	/// </summary>
	void RemoveScript(int index);

	void OpenFavorite(int index);

	void SetSelectedText(string text);

	/// <summary>
	/// The line number and CaretPosition are plain ints; the interface does not state whether they
	/// count from zero or one.
	/// </summary>
	void SetSelectedLine(int line);

	void AddScript(string text);

	/// <summary>
	/// ScriptText and SelectedIndex are read and write properties.
	/// </summary>
	string ScriptText { get; set; }

	int SelectedIndex { get; set; }

	/// <summary>
	/// IsExecuting and ExecutionTime are get-only, so only the implementation changes them.
	/// </summary>
	bool IsExecuting { get; }

	TimeSpan ExecutionTime { get; }

	/// <summary>
	/// Each command is a get-only IToggleControl, so callers use the control they are given rather
	/// than replacing it.
	/// </summary>
	IToggleControl ExecuteCommand { get; }

	IToggleControl ExecuteSelectionCommand { get; }

	IToggleControl ExecuteStatementCommand { get; }

	IToggleControl OpenCommand { get; }

	IToggleControl SaveCommand { get; }

	IToggleControl StopCommand { get; }

	IToggleControl NewCommand { get; }

	IToggleControl RemoveCommand { get; }

	IToggleControl AddFavoriteCommand { get; }

	IToggleControl RemoveFavoriteCommand { get; }

	IToggleControl ResetCommand { get; }

	/// <summary>
	/// HasSelection, Title and CaretPosition are get-only views of the editor state.
	/// </summary>
	bool HasSelection { get; }

	string Title { get; }

	int CaretPosition { get; }

	/// <summary>
	/// EditorFontSize is read and write.
	/// </summary>
	int EditorFontSize { get; set; }

	/// <summary>
	/// Each event takes its own handler type.
	/// </summary>
	event ExecutionStartedHandler ExecutionStarted;

	event ExecutionFinishedHandler ExecutionFinished;

	event QueryTextChangedHandler TextChanged;

	event ScriptStatusChangedHandler StatusChanged;

	event MessageRaisedHandler MessageRaised;

	event ScriptSelectionChangedHandler SelectionChanged;

	event FavoriteAddedHandler FavoriteAdded;

	event ScriptRemovedHandler ScriptRemoved;

	event FavoriteLoadedHandler FavoriteLoaded;

	event FavoriteDeletedHandler FavoriteDeleted;

	event FavoriteStateChangedHandler FavoriteStateChanged;

	event ContentChangedHandler2 ContentChanged;
}
