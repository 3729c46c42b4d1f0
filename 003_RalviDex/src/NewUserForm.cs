/*
 * Drives a dialog for creating or editing a user, tying its editors to value bindings made by the
 * parent binder and exposing them through IFilterOptions. Two layouts share the form:
 * SetUserSourceMode shows either the simple password and read-only panel or the panel offering a
 * password or credentials-database choice plus roles, and picks which password editors back
 * PasswordBinding and ConfirmPasswordBinding. Both radio-style check boxes route their changes
 * into UpdateUIForUseUserSourceOption, which keeps them opposite and enables only the editors of
 * the chosen option. PasswordBinding and ConfirmPasswordBinding stay unset until SetUserSourceMode
 * runs.
 */
#region Using directives

using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

internal partial class NewUserForm : DialogForm, IFilterOptions, IAccessible
{
    /// <summary>
    /// Kept after construction because SetUserSourceMode creates the password bindings later
    /// through the same binder.
    /// </summary>
    private readonly IControlBinder parentForm;

    public NewUserForm(IControlBinder parentForm, Form form) :
        base(parentForm, form)
    {
        this.parentForm = parentForm;
        // Must run before the bindings below, since they wrap editors that InitializeComponent
        // creates.
        InitializeComponent();

        UserNameBinding = parentForm.GetTextBinding(edUserName, null);
        ReadOnlyBinding = parentForm.GetCheckBinding(ceReadOnly22, null);
        UsePasswordBinding = parentForm.GetCheckBinding(cbUsePassword, null);
        UsePasswordBinding.ValueChanged += new ValueChangedHandler6<bool>(HandleUsePasswordAfterSetValueEvent);
        UseUserSourceBinding = parentForm.GetCheckBinding(cbUseUserSource, null);
        UseUserSourceBinding.ValueChanged += new ValueChangedHandler6<bool>(HandleUseUserSourceAfterSetValueEvent);
        UserSourceBinding = parentForm.GetTextBinding(edUserSource, null);
        // Brings the check boxes and enabled states in line with the initial value of the
        // user-source binding.
        UpdateUIForUseUserSourceOption(UseUserSourceBinding.Value);
    }

    /// <summary>
    /// Both boxes are set so they always differ. For example, true clears Use password, disables
    /// both password editors and labels, and enables the user source editor.
    /// </summary>
    private void UpdateUIForUseUserSourceOption(bool useUserSource)
    {
        cbUsePassword.Checked = !useUserSource;
        laPassword24.Enabled = !useUserSource;
        edPassword24.Enabled = !useUserSource;
        laConfirmPassword24.Enabled = !useUserSource;
        edConfirmPassword24.Enabled = !useUserSource;
        cbUseUserSource.Checked = useUserSource;
        laUserSource.Enabled = useUserSource;
        edUserSource.Enabled = useUserSource;
    }

    public override void ShowForm()
    {
        // Re-applied on every show so the editors match the binding's current value each time the
        // dialog opens.
        UpdateUIForUseUserSourceOption(UseUserSourceBinding.Value);

        edUserName.Focus();
        edUserName.Select();

        base.ShowForm();
    }


    private bool isMongoDB;

    public void SetUserSourceMode(bool value)
    {
        isMongoDB = value;

        pa22Features.Visible = !isMongoDB;
        pa24Features.Visible = isMongoDB;

        // Shrinks the form by the hidden panel's height. From 517, true hides the 90-high panel,
        // giving 427; false hides the 342-high panel, giving 175. Each call subtracts again.
        Height = Height - (isMongoDB ? pa22Features.Height : pa24Features.Height);

        if (isMongoDB)
        {
            PasswordBinding = parentForm.GetTextBinding(edPassword24, null);
            ConfirmPasswordBinding = parentForm.GetTextBinding(edConfirmPassword24, null);
        }
        else
        {
            PasswordBinding = parentForm.GetTextBinding(edPassword22, null);
            ConfirmPasswordBinding = parentForm.GetTextBinding(edConfirmPassword22, null);
        }
    }

    public void LoadRoles(string[] roles)
    {
        // Clearing first also drops any earlier check states. Each role is added as both the item
        // value and its shown text.
        cbRoles.Items.Clear();
        foreach (var role in roles)
            cbRoles.Items.Add(role, role);
    }

    public void SetEditMode(bool editMode)
    {
        // In edit mode the user name cannot be changed.
        laUserName.Enabled = !editMode;
        edUserName.Enabled = !editMode;

        Text = editMode ? "Edit user" : "Create new user";
    }

    public string[] SelectedRoles
    {
        get
        {
            var roles = new List<string>();
            // Only items whose state is fully Checked are returned, in list order.
            foreach (CheckedListBoxItem item in cbRoles.Items)
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    roles.Add((string)item.Value);

            return roles.ToArray();
        }
        set
        {
            // This only checks the given roles. Items that are already checked stay checked.
            foreach (var role in value)
                cbRoles.Items[role].CheckState = System.Windows.Forms.CheckState.Checked;
        }
    }

    public ITextBinding UserNameBinding { get; private set; }
    public ITextBinding PasswordBinding { get; private set; }
    public ITextBinding ConfirmPasswordBinding { get; private set; }
    public ICheckBinding ReadOnlyBinding { get; private set; }
    public ICheckBinding UsePasswordBinding { get; private set; }
    public ICheckBinding UseUserSourceBinding { get; private set; }
    public ITextBinding UserSourceBinding { get; private set; }

    // IFilterOptions reads the bindings and the role selection as methods.
    string[] IFilterOptions.SelectedRoles() => SelectedRoles;
    void IFilterOptions.SelectedRoles(string[] roles) => SelectedRoles = roles;
    ITextBinding IFilterOptions.UserNameBinding() => UserNameBinding;
    ITextBinding IFilterOptions.PasswordBinding() => PasswordBinding;
    ITextBinding IFilterOptions.ConfirmPasswordBinding() => ConfirmPasswordBinding;
    ICheckBinding IFilterOptions.ReadOnlyBinding() => ReadOnlyBinding;
    ICheckBinding IFilterOptions.UsePasswordBinding() => UsePasswordBinding;
    ICheckBinding IFilterOptions.UseUserSourceBinding() => UseUserSourceBinding;
    ITextBinding IFilterOptions.UserSourceBinding() => UserSourceBinding;

    private void HandleUsePasswordAfterSetValueEvent(IValueHolder<bool> e)
    {
        // Use password on means user source off, so the value is negated before calling the shared
        // routine.
        UpdateUIForUseUserSourceOption(!UsePasswordBinding.Value);
    }

    private void HandleUseUserSourceAfterSetValueEvent(IValueHolder<bool> e)
    {
        UpdateUIForUseUserSourceOption(UseUserSourceBinding.Value);
    }
}
