/*
 * Extends the option dialog binder to cover the full settings form. UpdateView runs the base copy,
 * then moves the sort order, query limit, selected key and three hide flags into the view, sets
 * item lists, binds many editors and subscribes three model events and one view event.
 * PushViewToModel runs the base push and writes the same limit, key and hide flags back, so these
 * values reach the settings only on a push. A version token travels both ways: model pauses send
 * it to the view, and view refreshes send it back.
 */
using System;

internal class SettingsFormBinder : ControlBinderBase<IThemeSet, IScheduleView>, IPagedBinder<IThemeSet, IScheduleView>, IProvider<IThemeSet, IScheduleView>, ISettingsPresenter
{
    public SettingsFormBinder(IThemeSet subject, IScheduleView provider) : base(subject, provider)
    {
    }

    protected override void UpdateView()
    {
        // The base call copies the two shared check values and the active selection first; the
        // base constructor has already bound four list and bool editors.
        base.UpdateView();
        // Category is mapped one to one through ToSortOrder; a kind it does not list throws before
        // any later line runs.
        Provider().Status(ToSortOrder(Subject().Category()));
        // The query limit and the three hide flags are copied by value here and read back in
        // PushViewToModel, unlike the editors bound further down.
        Provider().Range().Value = Subject().Settings().GetTableEditorOptions().QueryDocsLimit;
        Provider().Slot().SetItems(Subject().Entries());
        Provider().Slot().Value = Subject().Key();
        Provider().Index().Value = Subject().Settings().GetAppSettings().HideSystemObjects;
        BindingExtensions2.BindTextEditor(Subject().Icon(), Provider().Bounds());
        BindingExtensions2.BindTextEditor(Subject().Logo(), Provider().Span());
        BindingExtensions2.BindTextEditor(Subject().Badge(), Provider().Extent());
        Provider().Cursor2().Value = Subject().Settings().GetAppSettings().HideShards;
        Provider().Pointer().Value = Subject().Settings().GetAppSettings().HideReplicaSets;
        BindingExtensions2.BindBoolEditor(Subject().Shade(), Provider().Stop());
        BindingExtensions2.BindBoolEditor(Subject().Hue(), Provider().Begin());
        BindingExtensions2.BindBoolEditor(Subject().Tone(), Provider().End());
        BindingExtensions2.BindBoolEditor(Subject().Glow(), Provider().Finish());
        BindingExtensions2.BindTextEditor(Subject().Cover(), Provider().Minimum());
        Provider().Maximum().SetItems(Subject().Keywords());
        BindingExtensions2.BindTextEditor(Subject().Poster(), Provider().Maximum());
        Provider().Lowest().SetItems(Subject().Aliases2());
        BindingExtensions2.BindTextEditor(Subject().Thumbnail(), Provider().Lowest());
        BindingExtensions2.BindListEditor(Subject().Texture(), Provider().Floor());
        BindingExtensions2.BindListEditor(Subject().Atlas(), Provider().Ceiling());
        Provider().Highest().SetItems(Subject().Summaries());
        BindingExtensions2.BindTextEditor(Subject().Preview(), Provider().Highest());
        BindingExtensions2.BindBoolEditor(Subject().Weight(), Provider().Offset());
        BindingExtensions2.BindBoolEditor(Subject().Height(), Provider().Shift());
        BindingExtensions2.BindBoolEditor(Subject().Scale(), Provider().Stride());
        BindingExtensions2.BindListEditor(Subject().Frame(), Provider().Sector());
        BindingExtensions2.BindListEditor(Subject().Sprite(), Provider().Region());
        Provider().Import(Subject().Lines());
        Provider().Token(Subject().Version());
        BindingExtensions.BindTo(Subject().Anchor1(), Provider().Grade());
        BindingExtensions.BindTo(Subject().Anchor2(), Provider().Rank());
        BindingExtensions2.BindBoolEditor(Subject().Depth(), Provider().Step());
        Subject().Paused(OnSaved);
        Subject().Started(OnSortChanged);
        Subject().Stopped(OnTitleChanged);
        Provider().Refreshed(OnPageRefreshed);
        BindingExtensions2.BindIntegerEditor(Subject().Palette(), Provider().Zone());
    }

    /// <summary>
    /// Maps each SortKind to the SortOrder of the same name; for example, SortKind.Size gives
    /// SortOrder.Size.
    /// </summary>
    private static SortOrder ToSortOrder(SortKind kind)
    {
        switch (kind)
        {
            case SortKind.None:
                return SortOrder.None;
            case SortKind.Name:
                return SortOrder.Name;
            case SortKind.Size:
                return SortOrder.Size;
            case SortKind.Count:
                return SortOrder.Count;
            case SortKind.Created:
                return SortOrder.Created;
            case SortKind.Modified:
                return SortOrder.Modified;
            case SortKind.Type:
                return SortOrder.Type;
            default:
                throw new ArgumentOutOfRangeException("modelPage");
        }
    }

    protected override void PushViewToModel()
    {
        base.PushViewToModel();
        // The view's range value is converted with an explicit int cast before it is stored as the
        // query document limit.
        Subject().Settings().GetTableEditorOptions().QueryDocsLimit = (int)Provider().Range().Value;
        Subject().Key(Provider().Slot().Value);
        Subject().Settings().GetAppSettings().HideSystemObjects = Provider().Index().Value;
        Subject().Settings().GetAppSettings().HideShards = Provider().Cursor2().Value;
        Subject().Settings().GetAppSettings().HideReplicaSets = Provider().Pointer().Value;
    }

    private void OnSaved()
    {
        // Pauses resend the model's version to the view's Token, matching the copy made in
        // UpdateView.
        Provider().Token(Subject().Version());
    }

    private void OnSortChanged(string value)
    {
        Provider().Export(value);
    }

    private void OnTitleChanged(string value)
    {
        Provider().Transfer(value);
    }

    private void OnPageRefreshed()
    {
        // A view refresh sends the token back to the model, the reverse of OnSaved.
        Subject().Version(Provider().Token());
    }
}
