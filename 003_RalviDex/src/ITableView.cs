using System.Collections.Generic;

/// <summary>
/// Map-reduce script document, identified by its index and name when loaded.
/// </summary>
internal interface ITableView : IStyledControl
{
	void Load(IMongoRepository repository, int index, string name);

	IToggleControl ExecuteCommand();

	StringValue MapScript();

	StringValue ReduceScript();

	StringValue FinalizationScript();

	StringValue QueryScript();

	StringValue ScopeScript();

	StringValue SortScript();

	/// <summary>
	/// Limit is read only while UseLimit is set.
	/// </summary>
	BooleanValue UseLimit();

	IntSetting Limit();

	StringValue Output();

	IEnumerable<string> Outputs();

	StringValue DatabaseName();

	IEnumerable<string> DatabaseNames();

	StringValue CollectionName();

	StringValue OutputCollectionName();

	IDocumentBatch Results();

	void Activate();

	void Deactivate();

	string GetScriptFile();

	void SetScriptFile(string fileName);

	string GetCaption();

	/// <summary>
	/// Subscribers learn of a run's results or failure and of a new source collection; unsubscribe
	/// with the matching Remove.
	/// </summary>
	void AddStateChanged(ScriptResultHandler handler);

	void RemoveStateChanged(ScriptResultHandler handler);

	/// <summary>
	/// The scripts can be edited (no run in progress).
	/// </summary>
	bool IsEditable();

	/// <summary>
	/// The output collection and database apply (the output is not inline).
	/// </summary>
	bool CanSetOutput();

	/// <summary>
	/// The text of the last run: its summary, or its error.
	/// </summary>
	string ResultText();

	void Save();

	void Load();
}
