/// <summary>
/// Copies an editor state's locked flag, its selection (as the hidden flag) and any non-empty text
/// onto a column view, then mirrors later changes through handlers, and any view change resets the
/// source.
/// </summary>
internal static class BindingExtensions22
{
    public static void BindOptions(this IEditorState source, IColumnView target)
    {
        target.SetLocked(source.IsLocked());
        target.SetHidden(source.IsSelected());
        if (source.GetText() != string.Empty)
        {
            target.SetText(source.GetText());
        }
        source.AddBoolHandler(value => target.SetLocked(value));
        source.AddEnterHandler(value => target.SetHidden(value));
        source.AddStringHandler(text => target.SetText(text));
        target.AddChangeHandler(view => source.Reset());
    }
}
