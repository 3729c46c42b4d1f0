using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

/// <summary>
/// IControlBinder over ControlBinderFactory: each control gets the factory's adapter, wrapped
/// in the binding its callers use.
/// </summary>
public class MenuBuilder : IControlBinder
{
	private readonly ControlBinderFactory factory = new ControlBinderFactory();

	public ITextBinding imethod_0(BarEditItem item) { return new TextBindingAdapter(factory.CreateBarEdit(item)); }

	public ITextBinding imethod_1(TextEdit edit, Control label) { return new TextBindingAdapter(factory.CreateTextEdit(edit, label as LabelControl)); }

	public IScriptEditorBinding imethod_2(ScriptEditorControlBase editor, Control label) { return new TextBindingAdapter(factory.CreateScriptEditor(editor, label as LabelControl)); }

	public INumericBinding imethod_3(BarEditItem item) { return factory.CreateBarSpinEdit(item); }

	public INumericBinding imethod_4(SpinEdit edit, Control label) { return factory.CreateSpinEdit(edit, label as LabelControl); }

	public ITaggable imethod_5(ComboBoxEdit edit, Control label) { return new ComboBindingAdapter(factory.CreateComboEdit(edit, label as LabelControl)); }

	public ITaggable imethod_6(BarEditItem item) { return new ComboBindingAdapter(factory.CreateBarComboEdit(item)); }

	public ICheckBinding imethod_7(CheckEdit edit, Control label) { return factory.CreateCheckEdit(edit, label as LabelControl); }

	public IControlBinding imethod_8(Control control) { return new LabelBindingAdapter(factory.CreateControlHost(control)); }

	public IColorBinding imethod_9(ColorEdit edit, Control label) { return factory.CreateColorEdit(edit, label as LabelControl); }

	public ITextBinding imethod_10(ButtonEdit edit, Control label) { return new TextBindingAdapter(factory.CreateButtonEdit(edit, label as LabelControl)); }

	public IColumnView imethod_11(BarItem item) { return new CommandBindingAdapter(factory.CreateBarItem(item)); }

	public IColumnView imethod_12(BarItem item, bool hideWhenDisabled) { return new CommandBindingAdapter(factory.CreateBarItemWithState(item, hideWhenDisabled)); }

	public IColumnView imethod_13(SimpleButton button) { return new CommandBindingAdapter(factory.CreateSimpleButton(button)); }

	public IColumnView imethod_14(LinkLabel link) { return new CommandBindingAdapter(factory.CreateLinkLabel(link)); }

	public IColumnView Bind(BarItem item) { return imethod_11(item); }

	public IColumnView BindBarItem(BarItem item) { return imethod_11(item); }

	public IColumnView BindButton(SimpleButton button) { return imethod_13(button); }

	public ICheckBinding BindCheck(CheckEdit edit, Control label) { return imethod_7(edit, label); }

	public ICheckBinding BindCheckEdit(CheckEdit edit, Control label) { return imethod_7(edit, label); }

	public ITaggable BindComboBox(ComboBoxEdit edit, Control label) { return imethod_5(edit, label); }

	public INumericBinding BindNumeric(SpinEdit edit, Control label) { return imethod_4(edit, label); }

	public ITextBinding BindTextEdit(TextEdit edit, Control label) { return imethod_1(edit, label); }

	public INumericBinding CreateAutoRefreshControl(SpinEdit edit, Control label) { return imethod_4(edit, label); }

	public IColumnView CreateBarButtonItemBinding(BarItem item) { return imethod_11(item); }

	public IColumnView CreateButtonBinding(SimpleButton button) { return imethod_13(button); }

	public ICheckBinding CreateCheckEditBinding(CheckEdit edit, Control label) { return imethod_7(edit, label); }

	public ITextBinding CreateControlBinding(TextEdit edit, Control label) { return imethod_1(edit, label); }

	public IColumnView CreateExceptionForm(SimpleButton button) { return imethod_13(button); }

	public ITaggable CreateItemsControl(ComboBoxEdit edit, Control label) { return imethod_5(edit, label); }

	public IControlBinding CreateLastRefreshControl(Control control) { return imethod_8(control); }

	public ICheckBinding CreateLiveRefreshControl(CheckEdit edit, Control label) { return imethod_7(edit, label); }

	public IColumnView GetBarItem(BarItem item) { return imethod_11(item); }

	public ICheckBinding GetCheckBinding(CheckEdit edit, Control label) { return imethod_7(edit, label); }

	public ITextBinding GetTextBinding(TextEdit edit, Control label) { return imethod_1(edit, label); }

	public IColumnView GetViewProperties(BarItem item) { return imethod_11(item); }

	public ITextBinding RegisterEdit(TextEdit edit, Control label) { return imethod_1(edit, label); }

	public ICheckBinding SetCheckBoxControlHandler(CheckEdit edit, Control label) { return imethod_7(edit, label); }

	public ITaggable SetComboBoxControlHandler(ComboBoxEdit edit, Control label) { return imethod_5(edit, label); }

	public IColumnView SetCommandHandler(BarItem item) { return imethod_11(item); }

	public ITextBinding SetFileControlHandler(TextEdit edit, Control label) { return imethod_1(edit, label); }

	public INumericBinding SetSpinControlHandler(SpinEdit edit, Control label) { return imethod_4(edit, label); }
}
