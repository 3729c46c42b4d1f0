/*
 * Wraps DevExpress editors, DevExpress bar items and WinForms controls in the program's own
 * binding interfaces, so each method returns an interface such as IEditorBinding, INumericBinding,
 * IComboEdit, ICheckBinding, IColorBinding, IButtonEdit or ITextEdit instead of the control.
 * Editor methods take an optional LabelControl that defaults to null. Bar variants take a bar item
 * and no label.
 */
using System.Windows.Forms;

public interface IControlFactory
{
	/// <summary>
	/// Three methods take a BarEditItem, and which one the caller picks sets the binding type
	/// returned: text, numeric or combo.
	/// </summary>
	IEditorBinding CreateBarEdit(DevExpress.XtraBars.BarEditItem item);

	IEditorBinding CreateTextEdit(DevExpress.XtraEditors.TextEdit ctr, DevExpress.XtraEditors.LabelControl label = null);

	IEditorBinding CreateScriptEditor(ScriptEditorControlBase ctr, DevExpress.XtraEditors.LabelControl label = null);

	INumericBinding CreateBarSpinEdit(DevExpress.XtraBars.BarEditItem item);

	INumericBinding CreateSpinEdit(DevExpress.XtraEditors.SpinEdit ctr, DevExpress.XtraEditors.LabelControl label = null);

	IComboEdit CreateComboEdit(DevExpress.XtraEditors.ComboBoxEdit ctr, DevExpress.XtraEditors.LabelControl label = null);

	IComboEdit CreateBarComboEdit(DevExpress.XtraBars.BarEditItem item);

	ICheckBinding CreateCheckEdit(DevExpress.XtraEditors.CheckEdit ctr, DevExpress.XtraEditors.LabelControl label = null);

	/// <summary>
	/// CreateControlHost accepts any WinForms Control and returns an ILabelHandle, not an editor
	/// binding.
	/// </summary>
	ILabelHandle CreateControlHost(Control ctr);

	IColorBinding CreateColorEdit(DevExpress.XtraEditors.ColorEdit ctr, DevExpress.XtraEditors.LabelControl label = null);

	IButtonEdit CreateButtonEdit(DevExpress.XtraEditors.ButtonEdit ctr, DevExpress.XtraEditors.LabelControl label = null);

	ITextEdit CreateBarItem(DevExpress.XtraBars.BarItem btnCtr);

	/// <summary>
	/// Same input as CreateBarItem, with an extra bool named color.
	/// </summary>
	ITextEdit CreateBarItemWithState(DevExpress.XtraBars.BarItem btnCtr, bool color);

	ITextEdit CreateSimpleButton(DevExpress.XtraEditors.SimpleButton ctr);

	ITextEdit CreateLinkLabel(LinkLabel ctr);
}
