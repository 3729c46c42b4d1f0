using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

/// <summary>
/// DialogContext over the adapter classes: each editor or bar item gets the binding that wraps its
/// kind of control.
/// </summary>
internal sealed class ControlFactory : DialogContext
{
	public TextBinding CreateBarEditValue(BarEditItem item) => new TextEditBarBinding(item);

	public TextBinding CreateTextAdapter(TextEdit edit, LabelControl label) => new TextBoxEditor(edit, label);

	public TextBinding CreateLabeledValueAdapter(CodeEditor editor, LabelControl label) => new TextEditorAdapter(editor, label);

	public SpinBinding CreateBarEditCommand(BarEditItem item) => new DecimalSpinEditor(item);

	public SpinBinding CreateSpinAdapter(SpinEdit edit, LabelControl label) => new DecimalSpinBinding(edit, label);

	public IFieldList CreateComboAdapter(ComboBoxEdit edit, LabelControl label) => new ComboItemsBinder(edit, label);

	public IFieldList CreateBarEditSelector(BarEditItem item) => new ComboBoxAdapter(item);

	public CheckBinding CreateCheckAdapter(CheckEdit edit, LabelControl label) => new CheckEditWrapper(edit, label);

	public ButtonSet CreateControlWrapper(Control control) => new ControlHost(control);

	public ColorEditorModel CreateColorAdapter(ColorEdit edit, LabelControl label) => new ColorEditBinding(edit, label);

	public IRoleSelector CreateButtonEditAdapter(ButtonEdit edit, LabelControl label) => new ButtonEditPicker(edit, label);

	public IColumnView CreateBarItemAdapter(BarItem item) => new BarItemAdapter2(item);

	public IColumnView CreateBarItemAdapterWithFlag(BarItem item, bool flag) => new BarItemAdapter2(item, flag);

	public IColumnView CreateSimpleButtonAdapter(SimpleButton button) => new ActionButton(button);

	public IColumnView CreateLinkLabelAdapter(LinkLabel label) => new LinkActionButton(label);

	public IColumnView CreateHyperlinkAdapter(HyperlinkLabelControl label) => new ClickableLink(label);
}

/// <summary>
/// Binds a ColorEdit, with an optional label, to a Color value through the shared edit-binding base.
/// </summary>
internal sealed class ColorEditBinding : EditBinding<Color>, ColorEditorModel, IValueHolder4<Color>, IPageFlags
{
	public ColorEditBinding(ColorEdit colorEdit, LabelControl label = null) : base(colorEdit, label) { }
}
