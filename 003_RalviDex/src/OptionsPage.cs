/// <summary>
/// Pages of the options dialog that MongoOptionsForm.ShowOptionsPage can select.
/// </summary>
public enum OptionsPage
{
	General,
	CollectionEditor,
	Shell,
	MongoUtilities,
	ExternalTools,
	DataView,
	OperationMonitor
}
