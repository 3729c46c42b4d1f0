using System.Collections.Generic;

/// <summary>
/// Map-reduce script document, identified by its index and name when loaded.
/// </summary>
internal interface ITableView : IStyledControl
{
	void Load(IMongoRepository repository, int index, string name);

	IToggleControl RunButton();

	StringValue MapScript();

	StringValue ReduceScript();

	StringValue FinalizeScript();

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
	/// Subscribers learn when a run starts or stops; unsubscribe with the matching Remove.
	/// </summary>
	void AddStateChanged(ScriptStateChangedHandler handler);

	void RemoveStateChanged(ScriptStateChangedHandler handler);
}
