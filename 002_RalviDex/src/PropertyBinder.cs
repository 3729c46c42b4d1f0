/// <summary>
/// Two-way binding between a connection item's controls and a settings view, set up once in the
/// constructor.
/// </summary>
internal sealed class PropertyBinder2 : BindingBase<IConnectionItem, ISettingsView>, IPropertyBinder2, IHandlePair<IConnectionItem, ISettingsView>
{
    public PropertyBinder2(IConnectionItem item, ISettingsView view) : base(item, view)
    {
        BindingExtensions3.BindEditor(this.GetFirst().__n5891b1b962f1e61bc6c6bebb(), this.GetSecond().GetDocumentFirst());
        BindingExtensions3.BindEditor(this.GetFirst().GetSecondBox(), this.GetSecond().GetDocumentPrevious());
        BindingExtensions3.BindEditor(this.GetFirst().GetThirdBox(), this.GetSecond().GetDocumentNext());
        BindingExtensions3.BindEditor(this.GetFirst().__n82f01cece6b28a9b072e8016(), this.GetSecond().__n81f0dd1045dade57320c5b95());
        BindingExtensions3.BindEditor(this.GetFirst().GetFirstLabelText(), this.GetSecond().GetDocumentAt());
        BindingExtensions3.BindEditor(this.GetFirst().GetSecondMenu(), this.GetSecond().GetDocumentIndex());
    }

    /// <summary>
    /// Copies the item's names to the view's document fields.
    /// </summary>
    protected override void PushToView()
    {
        this.GetSecond().SetDocumentFields(this.GetFirst().GetNames());
    }
}
