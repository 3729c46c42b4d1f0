/// <summary>
/// IFormSettings in its accessor-method form (as QueryViewBase calls it), over the editor's
/// properties and events.
/// </summary>
internal abstract partial class FavoriteScriptsEditor
{
	string IFormSettings.ScriptText()
	{
		return this.ScriptText;
	}

	void IFormSettings.ScriptText(string value)
	{
		this.ScriptText = value;
	}

	int IFormSettings.SelectedIndex()
	{
		return this.SelectedIndex;
	}

	void IFormSettings.SelectedIndex(int value)
	{
		this.SelectedIndex = value;
	}

	bool IFormSettings.IsExecuting()
	{
		return this.IsExecuting;
	}

	System.TimeSpan IFormSettings.ExecutionTime()
	{
		return this.ExecutionTime;
	}

	IToggleControl IFormSettings.ExecuteCommand()
	{
		return this.ExecuteCommand;
	}

	IToggleControl IFormSettings.ExecuteSelectionCommand()
	{
		return this.ExecuteSelectionCommand;
	}

	IToggleControl IFormSettings.ExecuteStatementCommand()
	{
		return this.ExecuteStatementCommand;
	}

	IToggleControl IFormSettings.OpenCommand()
	{
		return this.OpenCommand;
	}

	IToggleControl IFormSettings.SaveCommand()
	{
		return this.SaveCommand;
	}

	IToggleControl IFormSettings.StopCommand()
	{
		return this.StopCommand;
	}

	IToggleControl IFormSettings.NewCommand()
	{
		return this.NewCommand;
	}

	IToggleControl IFormSettings.RemoveCommand()
	{
		return this.RemoveCommand;
	}

	IToggleControl IFormSettings.AddFavoriteCommand()
	{
		return this.AddFavoriteCommand;
	}

	IToggleControl IFormSettings.RemoveFavoriteCommand()
	{
		return this.RemoveFavoriteCommand;
	}

	IToggleControl IFormSettings.ResetCommand()
	{
		return this.ResetCommand;
	}

	bool IFormSettings.HasSelection()
	{
		return this.HasSelection;
	}

	string IFormSettings.Title()
	{
		return this.Title;
	}

	int IFormSettings.CaretPosition()
	{
		return this.CaretPosition;
	}

	int IFormSettings.EditorFontSize()
	{
		return this.EditorFontSize;
	}

	void IFormSettings.EditorFontSize(int value)
	{
		this.EditorFontSize = value;
	}

	void IFormSettings.ExecutionStarted(ExecutionStartedHandler handler)
	{
		this.ExecutionStarted += handler;
	}

	void IFormSettings.RemoveExecutionStarted(ExecutionStartedHandler handler)
	{
		this.ExecutionStarted -= handler;
	}

	void IFormSettings.ExecutionFinished(ExecutionFinishedHandler handler)
	{
		this.ExecutionFinished += handler;
	}

	void IFormSettings.RemoveExecutionFinished(ExecutionFinishedHandler handler)
	{
		this.ExecutionFinished -= handler;
	}

	void IFormSettings.TextChanged(QueryTextChangedHandler handler)
	{
		this.TextChanged += handler;
	}

	void IFormSettings.RemoveTextChanged(QueryTextChangedHandler handler)
	{
		this.TextChanged -= handler;
	}

	void IFormSettings.StatusChanged(StatusTextHandler handler)
	{
		this.StatusChanged += handler;
	}

	void IFormSettings.RemoveStatusChanged(StatusTextHandler handler)
	{
		this.StatusChanged -= handler;
	}

	void IFormSettings.MessageRaised(MessageRaisedHandler handler)
	{
		this.MessageRaised += handler;
	}

	void IFormSettings.RemoveMessageRaised(MessageRaisedHandler handler)
	{
		this.MessageRaised -= handler;
	}

	void IFormSettings.SelectionChanged(SelectionChangedHandler2 handler)
	{
		this.SelectionChanged += handler;
	}

	void IFormSettings.RemoveSelectionChanged(SelectionChangedHandler2 handler)
	{
		this.SelectionChanged -= handler;
	}

	void IFormSettings.FavoriteAdded(FavoriteAddedHandler handler)
	{
		this.FavoriteAdded += handler;
	}

	void IFormSettings.RemoveFavoriteAdded(FavoriteAddedHandler handler)
	{
		this.FavoriteAdded -= handler;
	}

	void IFormSettings.ScriptRemoved(ScriptRemovedHandler handler)
	{
		this.ScriptRemoved += handler;
	}

	void IFormSettings.RemoveScriptRemoved(ScriptRemovedHandler handler)
	{
		this.ScriptRemoved -= handler;
	}

	void IFormSettings.FavoriteLoaded(FavoriteLoadedHandler handler)
	{
		this.FavoriteLoaded += handler;
	}

	void IFormSettings.RemoveFavoriteLoaded(FavoriteLoadedHandler handler)
	{
		this.FavoriteLoaded -= handler;
	}

	void IFormSettings.FavoriteDeleted(FavoriteDeletedHandler handler)
	{
		this.FavoriteDeleted += handler;
	}

	void IFormSettings.RemoveFavoriteDeleted(FavoriteDeletedHandler handler)
	{
		this.FavoriteDeleted -= handler;
	}

	void IFormSettings.FavoriteStateChanged(FavoriteStateChangedHandler handler)
	{
		this.FavoriteStateChanged += handler;
	}

	void IFormSettings.RemoveFavoriteStateChanged(FavoriteStateChangedHandler handler)
	{
		this.FavoriteStateChanged -= handler;
	}

	void IFormSettings.ContentChanged(ContentChangedHandler2 handler)
	{
		this.ContentChanged += handler;
	}

	void IFormSettings.RemoveContentChanged(ContentChangedHandler2 handler)
	{
		this.ContentChanged -= handler;
	}
}
