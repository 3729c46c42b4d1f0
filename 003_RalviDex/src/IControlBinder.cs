using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

/// <summary>
/// Makes the binding for a control. The Create...Binding methods follow IControlFactory's order; the named
/// methods are the same bindings under the names their callers use. The label may be null.
/// </summary>
public interface IControlBinder
{
	ITextBinding CreateBarEditBinding(BarEditItem item);

	ITextBinding CreateTextEditBinding(TextEdit edit, Control label);

	IScriptEditorBinding CreateScriptEditorBinding(ScriptEditorControlBase editor, Control label);

	INumericBinding CreateBarSpinEditBinding(BarEditItem item);

	INumericBinding CreateSpinEditBinding(SpinEdit edit, Control label);

	ITaggable CreateComboEditBinding(ComboBoxEdit edit, Control label);

	ITaggable CreateBarComboEditBinding(BarEditItem item);

	ICheckBinding CreateCheckBinding(CheckEdit edit, Control label);

	IControlBinding CreateControlHostBinding(Control control);

	IColorBinding CreateColorEditBinding(ColorEdit edit, Control label);

	ITextBinding CreateButtonEditBinding(ButtonEdit edit, Control label);

	IColumnView CreateBarItemBinding(BarItem item);

	IColumnView CreateBarItemBindingWithState(BarItem item, bool hideWhenDisabled);

	IColumnView CreateSimpleButtonBinding(SimpleButton button);

	IColumnView CreateLinkLabelBinding(LinkLabel link);

	IColumnView Bind(BarItem item);

	IColumnView BindBarItem(BarItem item);

	IColumnView BindButton(SimpleButton button);

	ICheckBinding BindCheck(CheckEdit edit, Control label);

	ICheckBinding BindCheckEdit(CheckEdit edit, Control label);

	ITaggable BindComboBox(ComboBoxEdit edit, Control label);

	INumericBinding BindNumeric(SpinEdit edit, Control label);

	ITextBinding BindTextEdit(TextEdit edit, Control label);

	INumericBinding CreateAutoRefreshControl(SpinEdit edit, Control label);

	IColumnView CreateBarButtonItemBinding(BarItem item);

	IColumnView CreateButtonBinding(SimpleButton button);

	ICheckBinding CreateCheckEditBinding(CheckEdit edit, Control label);

	ITextBinding CreateControlBinding(TextEdit edit, Control label);

	IColumnView CreateExceptionForm(SimpleButton button);

	ITaggable CreateItemsControl(ComboBoxEdit edit, Control label);

	IControlBinding CreateLastRefreshControl(Control control);

	ICheckBinding CreateLiveRefreshControl(CheckEdit edit, Control label);

	IColumnView GetBarItem(BarItem item);

	ICheckBinding GetCheckBinding(CheckEdit edit, Control label);

	ITextBinding GetTextBinding(TextEdit edit, Control label);

	IColumnView GetViewProperties(BarItem item);

	ITextBinding RegisterEdit(TextEdit edit, Control label);

	ICheckBinding SetCheckBoxControlHandler(CheckEdit edit, Control label);

	ITaggable SetComboBoxControlHandler(ComboBoxEdit edit, Control label);

	IColumnView SetCommandHandler(BarItem item);

	ITextBinding SetFileControlHandler(TextEdit edit, Control label);

	INumericBinding SetSpinControlHandler(SpinEdit edit, Control label);
}
