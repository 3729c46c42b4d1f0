/// <summary>
/// The file type of saved map-reduce documents (the edition registers it beside IAppConsts).
/// </summary>
internal interface IDocumentService2
{
	string FileExtension();

	string FileFilter();
}
