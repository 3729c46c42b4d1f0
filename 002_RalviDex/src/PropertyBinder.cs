/// <summary>
/// Links a connection item to a settings view. The constructor pairs six item getters with six view
/// getters through BindingExtensions3.BindEditor, first with first and so on down the list.
/// PushToView copies the item's names into the view's document fields. The base class holds both
/// objects and returns them through GetFirst and GetSecond.
/// </summary>
internal sealed class PropertyBinder2 : BindingBase<IConnectionItem, ISettingsView>, IPropertyBinder2, IHandlePair<IConnectionItem, ISettingsView>
{
    public PropertyBinder2(IConnectionItem item, ISettingsView view) : base(item, view)
    {
        BindingExtensions3.BindEditor(this.GetFirst().GetDbStats_Size(), this.GetSecond().GetDocumentFirst());
        BindingExtensions3.BindEditor(this.GetFirst().GetSecondBox(), this.GetSecond().GetDocumentPrevious());
        BindingExtensions3.BindEditor(this.GetFirst().GetThirdBox(), this.GetSecond().GetDocumentNext());
        BindingExtensions3.BindEditor(this.GetFirst().GetConnectionString_AuthenticationDbList(), this.GetSecond().GetDocumentCount());
        BindingExtensions3.BindEditor(this.GetFirst().GetFirstLabelText(), this.GetSecond().GetDocumentAt());
        BindingExtensions3.BindEditor(this.GetFirst().GetSecondMenu(), this.GetSecond().GetDocumentIndex());
    }

    protected override void PushToView()
    {
        this.GetSecond().SetDocumentFields(this.GetFirst().GetNames());
    }
}
