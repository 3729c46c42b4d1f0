/// <summary>
/// A script editor bound to a text value.
/// </summary>
public interface IScriptEditorBinding : ITextBinding
{
}
