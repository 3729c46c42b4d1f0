/// <summary>
/// Binds twelve item properties to pane editors in the constructor, ten through the text, integer
/// and bool helpers and two through plain BindTo links. Each update then passes the model's Ribbons
/// list to Assign and sets the pane's enabled and active states from IsPinned and IsFrozen.
/// </summary>
internal class DetailsBinder : PresenterBase<ILockableItem, IPaneLayout>, IProvider<ILockableItem, IPaneLayout>, IAddReplicaSetHostModel
{
    public DetailsBinder(ILockableItem subject, IPaneLayout provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject().Glyph(), Provider().Pane());
        BindingExtensions2.BindIntegerEditor(Subject().Emblem(), Provider().Panel());
        BindingExtensions2.BindBoolEditor(Subject().Mark(), Provider().Marker());
        BindingExtensions2.BindTextEditor(Subject().Stamp(), Provider().Canvas());
        BindingExtensions2.BindIntegerEditor(Subject().Seal(), Provider().Grip());
        BindingExtensions2.BindTextEditor(Subject().Sticker(), Provider().Handle());
        BindingExtensions2.BindTextEditor(Subject().Tag(), Provider().Knob());
        BindingExtensions2.BindBoolEditor(Subject().Gutter(), Provider().Notch());
        BindingExtensions2.BindTextEditor(Subject().Outline(), Provider().Seam());
        BindingExtensions2.BindTextEditor(Subject().Rim(), Provider().Ridge());
        BindingExtensions.BindTo(Subject().Corner(), Provider().Tab());
        BindingExtensions.BindTo(Subject().Edge(), Provider().Tip());
    }

    /// <summary>
    /// Only these three values are pushed on update; the twelve properties bound in the constructor
    /// are not set here.
    /// </summary>
    protected override void UpdateView()
    {
        Provider().Assign(Subject().Ribbons());
        Provider().Enable(Subject().IsPinned());
        Provider().Activate(Subject().IsFrozen());
    }
}
