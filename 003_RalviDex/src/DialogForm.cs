/*
 * Base for modal dialogs. It keeps the owner form, can bind the OK and Cancel buttons through a
 * control binder, shows itself with ShowDialog on that owner, and on Load moves both buttons to
 * the right of the button panel.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public partial class DialogForm : 
	BaseDialogForm
{
    protected readonly Form ownerForm;
    private IColumnView m_okBinding;
    private IColumnView m_cancelBinding;

    public DialogForm()
    {
        InitializeComponent();
    }

	public DialogForm(IControlBinder controlBinder, Form parentFormCore)
		:this()
	{
		ownerForm = parentFormCore;

		// Without a binder both bindings stay null, and the two getters return null.
		if (controlBinder != null)
		{
			m_okBinding = controlBinder.BindButton(bOk);
			m_cancelBinding = controlBinder.BindButton(bCancel);
		}
	}

    #region Public methods

    public virtual void ShowForm()
    {
        ShowDialog(ownerForm);
	}

	public virtual void CancelForm()
	{
        DialogResult = DialogResult.Cancel;
	}

    public IColumnView GetOkBinding()
    {
        return m_okBinding;
    }

    public IColumnView GetCancelBinding()
    {
        return m_cancelBinding;
    }
	#endregion

	#region Private methods
    private void DialogForm_Load( object sender, EventArgs e )
    {
        LayoutButtons();
    }

    /// <summary>
    /// For example, a 449-wide panel with 75-wide buttons puts Cancel at 449-75-12=362 and OK at
    /// 362-75-6=281. Derived designer positions are overwritten here.
    /// </summary>
    protected virtual void LayoutButtons()
    {
        bCancel.Left = paButtons.Width - bCancel.Width - 12;
        bOk.Left = bCancel.Left - bOk.Width - 6;
        bOk.Top = bCancel.Top = 15;
	}
	#endregion
}
