/*
 * Creates the adapter objects that bind individual DevExpress and WinForms controls to the
 * interfaces the rest of the program works with, with one factory method for each control kind.
 * Each method only constructs a new adapter and passes its arguments through. Optional label
 * controls default to null and reach the adapter unchanged.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

public class ControlBinderFactory : IControlFactory
{
	public ITextEdit CreateBarItem(BarItem barItem)
	{
		// Equivalent to CreateBarItemWithState with the state argument set to false.
		return new BarItemAdapter(barItem, false);
	}

	public ITextEdit CreateBarItemWithState(BarItem barItem, bool state)
	{
		return new BarItemAdapter(barItem, state);
	}

	public ITextEdit CreateSimpleButton(SimpleButton simpleButton)
	{
		// The returned binding fires its handlers on each button click and exposes the button's
		// tooltip as its text.
		return new ButtonClickBinding(simpleButton);
	}

	public IEditorBinding CreateScriptEditor(ScriptEditorControlBase scriptEditor, LabelControl labelControl = null)
	{
		return new ScriptEditorAdapter(scriptEditor, labelControl);
	}

	public INumericBinding CreateBarSpinEdit(BarEditItem barEditItem)
	{
		return new SpinBarEditItemAdapter(barEditItem);
	}

	public IEditorBinding CreateBarEdit(BarEditItem barEditItem)
	{
		return new TextBarEditItemAdapter(barEditItem);
	}

	public ICheckBinding CreateCheckEdit(CheckEdit checkEdit, LabelControl labelControl = null)
	{
		return new CheckEditAdapter(checkEdit, labelControl);
	}

	public ILabelHandle CreateControlHost(Control control)
	{
		return new NonEditableControlAdapter(control);
	}

	public INumericBinding CreateSpinEdit(SpinEdit spinEdit, LabelControl labelControl = null)
	{
		return new SpinEditAdapter(spinEdit, labelControl);
	}

	public IColorBinding CreateColorEdit(ColorEdit colorEdit, LabelControl labelControl = null)
	{
		return new ColorEditAdapter(colorEdit, labelControl);
	}

	public IEditorBinding CreateTextEdit(TextEdit textEdit, LabelControl labelControl = null)
	{
		return new TextEditBinding(textEdit, labelControl);
	}

	public IComboEdit CreateComboEdit(ComboBoxEdit comboBoxEdit, LabelControl labelControl = null)
	{
		return new ComboBoxEditAdapter(comboBoxEdit, labelControl);
	}

	public IComboEdit CreateBarComboEdit(BarEditItem barEditItem)
	{
		return new ComboBoxBarEditItemAdapter(barEditItem);
	}

	public IButtonEdit CreateButtonEdit(ButtonEdit buttonEdit, LabelControl labelControl = null)
	{
		return new ButtonEditAdapter(buttonEdit, labelControl);
	}

	public ITextEdit CreateLinkLabel(LinkLabel linkLabel)
	{
		return new LinkLabelAdapter(linkLabel);
	}
}
