/// <summary>
/// CopyValues copies no values itself. It hands nine pairs of a sink value and an editor control to
/// BindingExtensions2 in a fixed order: five as list editors and four as bool editors. The class
/// holds no state.
/// </summary>
internal static class ModelViewBinder
{
    internal static void CopyValues(IDocumentSink sink, ICollationEditor editor)
    {
        BindingExtensions2.BindListEditor(sink.NameOptions()   , editor.NameOptionsBox());
        BindingExtensions2.BindListEditor(sink.RefreshSeconds(), editor.RefreshSecondsBox());
        BindingExtensions2.BindBoolEditor(sink.LocksEnabled()  , editor.LocksEnabledCheck());
        BindingExtensions2.BindListEditor(sink.OutputFormat()  , editor.OutputFormatBox());
        BindingExtensions2.BindBoolEditor(sink.SelectAll()     , editor.SelectAllCheck());
        BindingExtensions2.BindListEditor(sink.SortField()     , editor.SortFieldBox());
        BindingExtensions2.BindListEditor(sink.EncodingMode()  , editor.EncodingModeBox());
        BindingExtensions2.BindBoolEditor(sink.HideEmpty()     , editor.HideEmptyCheck());
        BindingExtensions2.BindBoolEditor(sink.Verbose()       , editor.VerboseCheck());
    }
}
