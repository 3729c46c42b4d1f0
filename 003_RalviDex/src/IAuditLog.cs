/// <summary>
/// Request pipeline loaded by repository and name, exposing a command, text values and a result
/// sink.
/// </summary>
internal interface IAuditLog : IRequestPipeline
{
	void Load(IMongoRepository repository, string name);

	ChangeNotifier ExportCommand();

	StringValue CollectionText();

	StringListValue SelectedItem();

	StringValue PipelineText();

	IDocumentSink ResultsPanel();
}
