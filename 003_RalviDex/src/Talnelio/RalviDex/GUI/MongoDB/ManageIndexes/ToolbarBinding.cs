/*
 * Edits a user account through a form. UpdateView sets the view's modes, attaches change handlers
 * and then loads the model's values into the form. OnReset detaches the same handlers. Any change,
 * and the OK veto check, copies every form value into the model and enables OK from CanSave. The
 * loadingValues flag stops the model from being overwritten while the form is being filled.
 */
using System.Windows.Forms;


namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class ToolbarBinding : PresenterBase<IUserAccount, IFilterOptions>, IPairedSource<IUserAccount, IFilterOptions>, IToolbarBinding
    {
        /// <summary>
        /// True only inside LoadValues. OnTextValueChanged returns at once while it is set, so the
        /// SetValue calls there do not write half-loaded form values back into the model.
        /// </summary>
        private bool loadingValues;

        public ToolbarBinding(IUserAccount model, IFilterOptions view) : base(model, view)
        {
        }
        
        /// <summary>
        /// Removes the handlers UpdateView adds. The role-user group is removed only when
        /// IsRoleUser returns true at this call, the same condition UpdateView used when adding it.
        /// </summary>
        protected override void OnReset()
        {
            base.OnReset();
            base.Provider().UserNameBinding().RemoveValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            base.Provider().PasswordBinding().RemoveValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            base.Provider().ConfirmPasswordBinding().RemoveValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            if (base.Subject().IsRoleUser())
            {
                base.Provider().UsePasswordBinding().ValueChanged -= new ValueChangedHandler6<bool>(this.OnBoolValueChanged);
                base.Provider().UseUserSourceBinding().ValueChanged -= new ValueChangedHandler6<bool>(this.OnBoolValueChanged);
                base.Provider().UserSourceBinding().RemoveValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            }
            base.Provider().GetOkBinding().RemoveVetoHandler(new VetoHandler(this.OnSaveActivated));
        }
        
        protected override void UpdateView()
        {
            base.Provider().SetUserSourceMode(base.Subject().IsRoleUser());
            base.Provider().SetEditMode(base.Subject().IsEditing());
            base.Provider().UserNameBinding().AddValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            base.Provider().PasswordBinding().AddValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            base.Provider().ConfirmPasswordBinding().AddValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
            // Role users also get the password and user-source toggles, the user-source editor and
            // a role list loaded from the model.
            if (base.Subject().IsRoleUser())
            {
                base.Provider().UsePasswordBinding().ValueChanged += new ValueChangedHandler6<bool>(this.OnBoolValueChanged);
                base.Provider().UseUserSourceBinding().ValueChanged += new ValueChangedHandler6<bool>(this.OnBoolValueChanged);
                base.Provider().UserSourceBinding().AddValueChanged(new ValueChangedHandler2<string>(this.OnTextValueChanged));
                base.Provider().LoadRoles(base.Subject().RoleNames());
            }
            // All handlers are attached before LoadValues runs, so the loadingValues flag is what
            // keeps the filling of the form from triggering a write-back.
            base.Provider().GetOkBinding().AddVetoHandler(new VetoHandler(this.OnSaveActivated));
            this.LoadValues();
        }

        /// <summary>
        /// Copies the form into the model once more before saving. Cancel is left as passed in, so
        /// this handler does not veto by itself.
        /// </summary>
        private void OnSaveActivated(IColumnView sender, ref bool cancel)
        {
            this.OnTextValueChanged(null);
        }
        
        /// <summary>
        /// The arguments are ignored, which lets the bool and veto handlers pass null. Every field
        /// is reread on each change, not just the one that changed.
        /// </summary>
        private void OnTextValueChanged(IValueChangedArgs<string> args)
        {
            if (this.loadingValues)
            {
                return;
            }
            base.Subject().SetUserName(base.Provider().UserNameBinding().GetValue());
            base.Subject().SetPassword(base.Provider().PasswordBinding().GetValue());
            base.Subject().SetConfirmPassword(base.Provider().ConfirmPasswordBinding().GetValue());
            base.Subject().SetUseCustomRoles(base.Provider().ReadOnlyBinding().Value);
            base.Subject().SetHasCustomRoleName(base.Provider().UseUserSourceBinding().Value);
            base.Subject().SetCustomRoleName(base.Provider().UserSourceBinding().GetValue());
            base.Subject().SetSelectedRoles(base.Provider().SelectedRoles());
            this.UpdateSaveState();
        }
        
        private void OnBoolValueChanged(IValueHolder<bool> sender)
        {
            this.OnTextValueChanged(null);
        }
        
        private void UpdateSaveState()
        {
            base.Provider().GetOkBinding().SetEnabled(base.Subject().CanSave());
        }
        
        private void LoadValues()
        {
            this.loadingValues = true;
            base.Provider().UserNameBinding().SetValue(base.Subject().UserName());
            base.Provider().PasswordBinding().SetValue(base.Subject().Password());
            base.Provider().ConfirmPasswordBinding().SetValue(base.Subject().ConfirmPassword());
            base.Provider().ReadOnlyBinding().Value = base.Subject().UseCustomRoles();
            // The two toggles are loaded as opposites: a true HasCustomRoleName gives UsePassword
            // false and UseUserSource true, and false gives the reverse.
            base.Provider().UsePasswordBinding().Value = !base.Subject().HasCustomRoleName();
            base.Provider().UseUserSourceBinding().Value = base.Subject().HasCustomRoleName();
            base.Provider().UserSourceBinding().SetValue(base.Subject().CustomRoleName());
            base.Provider().SelectedRoles(base.Subject().SelectedRoles());
            // Cleared before UpdateSaveState so that later edits write through again; OK is then
            // enabled from the model's CanSave.
            this.loadingValues = false;
            this.UpdateSaveState();
        }
    }
}
