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

	public ITextBinding CreateBarEditBinding(BarEditItem item) { return new TextBindingAdapter(factory.CreateBarEdit(item)); }

	public ITextBinding CreateTextEditBinding(TextEdit edit, Control label) { return new TextBindingAdapter(factory.CreateTextEdit(edit, label as LabelControl)); }

	public IScriptEditorBinding CreateScriptEditorBinding(ScriptEditorControlBase editor, Control label) { return new TextBindingAdapter(factory.CreateScriptEditor(editor, label as LabelControl)); }

	public INumericBinding CreateBarSpinEditBinding(BarEditItem item) { return factory.CreateBarSpinEdit(item); }

	public INumericBinding CreateSpinEditBinding(SpinEdit edit, Control label) { return factory.CreateSpinEdit(edit, label as LabelControl); }

	public ITaggable CreateComboEditBinding(ComboBoxEdit edit, Control label) { return new ComboBindingAdapter(factory.CreateComboEdit(edit, label as LabelControl)); }

	public ITaggable CreateBarComboEditBinding(BarEditItem item) { return new ComboBindingAdapter(factory.CreateBarComboEdit(item)); }

	public ICheckBinding CreateCheckBinding(CheckEdit edit, Control label) { return factory.CreateCheckEdit(edit, label as LabelControl); }

	public IControlBinding CreateControlHostBinding(Control control) { return new LabelBindingAdapter(factory.CreateControlHost(control)); }

	public IColorBinding CreateColorEditBinding(ColorEdit edit, Control label) { return factory.CreateColorEdit(edit, label as LabelControl); }

	public ITextBinding CreateButtonEditBinding(ButtonEdit edit, Control label) { return new TextBindingAdapter(factory.CreateButtonEdit(edit, label as LabelControl)); }

	public IColumnView CreateBarItemBinding(BarItem item) { return new CommandBindingAdapter(factory.CreateBarItem(item)); }

	public IColumnView CreateBarItemBindingWithState(BarItem item, bool hideWhenDisabled) { return new CommandBindingAdapter(factory.CreateBarItemWithState(item, hideWhenDisabled)); }

	public IColumnView CreateSimpleButtonBinding(SimpleButton button) { return new CommandBindingAdapter(factory.CreateSimpleButton(button)); }

	public IColumnView CreateLinkLabelBinding(LinkLabel link) { return new CommandBindingAdapter(factory.CreateLinkLabel(link)); }

	public IColumnView Bind(BarItem item) { return CreateBarItemBinding(item); }

	public IColumnView BindBarItem(BarItem item) { return CreateBarItemBinding(item); }

	public IColumnView BindButton(SimpleButton button) { return CreateSimpleButtonBinding(button); }

	public ICheckBinding BindCheck(CheckEdit edit, Control label) { return CreateCheckBinding(edit, label); }

	public ICheckBinding BindCheckEdit(CheckEdit edit, Control label) { return CreateCheckBinding(edit, label); }

	public ITaggable BindComboBox(ComboBoxEdit edit, Control label) { return CreateComboEditBinding(edit, label); }

	public INumericBinding BindNumeric(SpinEdit edit, Control label) { return CreateSpinEditBinding(edit, label); }

	public ITextBinding BindTextEdit(TextEdit edit, Control label) { return CreateTextEditBinding(edit, label); }

	public INumericBinding CreateAutoRefreshControl(SpinEdit edit, Control label) { return CreateSpinEditBinding(edit, label); }

	public IColumnView CreateBarButtonItemBinding(BarItem item) { return CreateBarItemBinding(item); }

	public IColumnView CreateButtonBinding(SimpleButton button) { return CreateSimpleButtonBinding(button); }

	public ICheckBinding CreateCheckEditBinding(CheckEdit edit, Control label) { return CreateCheckBinding(edit, label); }

	public ITextBinding CreateControlBinding(TextEdit edit, Control label) { return CreateTextEditBinding(edit, label); }

	public IColumnView CreateExceptionForm(SimpleButton button) { return CreateSimpleButtonBinding(button); }

	public ITaggable CreateItemsControl(ComboBoxEdit edit, Control label) { return CreateComboEditBinding(edit, label); }

	public IControlBinding CreateLastRefreshControl(Control control) { return CreateControlHostBinding(control); }

	public ICheckBinding CreateLiveRefreshControl(CheckEdit edit, Control label) { return CreateCheckBinding(edit, label); }

	public IColumnView GetBarItem(BarItem item) { return CreateBarItemBinding(item); }

	public ICheckBinding GetCheckBinding(CheckEdit edit, Control label) { return CreateCheckBinding(edit, label); }

	public ITextBinding GetTextBinding(TextEdit edit, Control label) { return CreateTextEditBinding(edit, label); }

	public IColumnView GetViewProperties(BarItem item) { return CreateBarItemBinding(item); }

	public ITextBinding RegisterEdit(TextEdit edit, Control label) { return CreateTextEditBinding(edit, label); }

	public ICheckBinding SetCheckBoxControlHandler(CheckEdit edit, Control label) { return CreateCheckBinding(edit, label); }

	public ITaggable SetComboBoxControlHandler(ComboBoxEdit edit, Control label) { return CreateComboEditBinding(edit, label); }

	public IColumnView SetCommandHandler(BarItem item) { return CreateBarItemBinding(item); }

	public ITextBinding SetFileControlHandler(TextEdit edit, Control label) { return CreateTextEditBinding(edit, label); }

	public INumericBinding SetSpinControlHandler(SpinEdit edit, Control label) { return CreateSpinEditBinding(edit, label); }
}
