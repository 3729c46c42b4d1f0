/// <summary>
/// Catalog of text entries offered by CodeAutocompleteProvider and highlighted through
/// OperatorCatalog.GetAllOperators. Its rows stand nowhere in the source, so it starts empty.
/// </summary>
internal static class LocalizedTexts
{
	internal static readonly LinkDescriptor[] Entries = new LinkDescriptor[0];
}
