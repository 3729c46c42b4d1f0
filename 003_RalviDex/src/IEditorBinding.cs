/// <summary>
/// Binding of a text-like editor: a string value plus the shared editor state (TextEditBinding,
/// ScriptEditorAdapter, the combo and button editors).
/// </summary>
public interface IEditorBinding : IValueHolder<string>, IObservable
{
}
