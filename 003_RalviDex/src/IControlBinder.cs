using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

/// <summary>
/// Makes the binding for a control. imethod_0..14 follow IControlFactory's order; the named
/// methods are the same bindings under the names their callers use. The label may be null.
/// </summary>
public interface IControlBinder
{
	ITextBinding imethod_0(BarEditItem item);

	ITextBinding imethod_1(TextEdit edit, Control label);

	IScriptEditorBinding imethod_2(ScriptEditorControlBase editor, Control label);

	INumericBinding imethod_3(BarEditItem item);

	INumericBinding imethod_4(SpinEdit edit, Control label);

	ITaggable imethod_5(ComboBoxEdit edit, Control label);

	ITaggable imethod_6(BarEditItem item);

	ICheckBinding imethod_7(CheckEdit edit, Control label);

	IControlBinding imethod_8(Control control);

	IColorBinding imethod_9(ColorEdit edit, Control label);

	ITextBinding imethod_10(ButtonEdit edit, Control label);

	IColumnView imethod_11(BarItem item);

	IColumnView imethod_12(BarItem item, bool hideWhenDisabled);

	IColumnView imethod_13(SimpleButton button);

	IColumnView imethod_14(LinkLabel link);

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
