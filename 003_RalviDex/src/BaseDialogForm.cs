using System.Windows.Forms;

/// <summary>
/// Base of the dialog and editor forms (DialogForm, BaseEditorForm, BaseWizardForm).
/// </summary>
public class BaseDialogForm : BaseForm
{
}
