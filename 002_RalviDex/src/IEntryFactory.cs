/// <summary>
/// Creates an IToolbarView each time CreateToolbar is called.
/// </summary>
internal interface IEntryFactory
{
	IToolbarView CreateToolbar();
}
