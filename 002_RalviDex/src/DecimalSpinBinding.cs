/// <summary>
/// Binds a decimal value to a spin editor and an optional label through the shared base behavior.
/// </summary>
internal sealed class DecimalSpinBinding : EditBinding<decimal>, SpinBinding, IValueHolder4<decimal>, IPageFlags
{
    public DecimalSpinBinding(DevExpress.XtraEditors.SpinEdit editor, DevExpress.XtraEditors.LabelControl label = null) : base(editor, label)
    {
    }
}
