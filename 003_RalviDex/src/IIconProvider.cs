/// <summary>
/// Node exposing small, large and default icons as editor bindings.
/// </summary>
public interface IIconProvider : INode
{
	IEditorBinding GetSmallIcon();

	IEditorBinding GetLargeIcon();

	IEditorBinding GetDefaultIcon();
}
