/// <summary>
/// Validation page of the collection editor: wait, error and result pages, the two scan options,
/// the validate command and the result viewer.
/// </summary>
internal interface ICollectionValidationView
{
	void ShowWaitPage();

	void ShowErrorPage(string message);

	void ShowResultPage();

	ICheckBinding GetFullModeOption();

	ICheckBinding GetScanDataModeOption();

	IColumnView GetValidateAction();

	IDocumentWriter GetDataViewer();
}
