/// <summary>
/// Declares ListViews enumerating ViewProperties values and FindView looking one up by its name
/// string.
/// </summary>
internal interface IKeyedProvider
{
	System.Collections.Generic.IEnumerable<ViewProperties> ListViews();

	ViewProperties FindView(string name);
}
