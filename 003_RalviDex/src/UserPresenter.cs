/// <summary>
/// Keeps a field model and an account view in step. When the model changes, its field values are
/// loaded into the view and the OK button is re-evaluated; when the view's server, database or flag
/// binding changes, the new value is written back to the model and the OK button is re-evaluated
/// again. The button's state always comes from the model's IsRequired.
/// </summary>
internal class UserPresenter : BasePresenter<IFieldMetadata, IAccountView>, IPairSource<IFieldMetadata, IAccountView>, IItemPresenter {
	public UserPresenter(IFieldMetadata fieldMetadata, IAccountView accountView) : base(fieldMetadata, accountView) {
		Second.GetTargetServerBinding().ValueChanged += new ValueChangedHandler6<string>(OnTargetServerChanged);
		Second.GetTargetDatabaseBinding().ValueChanged += new ValueChangedHandler6<string>(OnTargetDatabaseChanged);
		Second.GetSlaveOkBinding().ValueChanged += new ValueChangedHandler6<bool>(OnSlaveOkChanged);
	}
	
	protected override void OnModelChanged() {
		LoadFromModel();
		UpdateOkButton();
	}
	
	private void UpdateOkButton() {
		// Recomputed after every edit, since any field written to the model can change IsRequired.
		Second.GetOkButtonBinding().Enabled = First.IsRequired();
	}
	
	private void LoadFromModel() {
		Second.SetDatabaseName(First.GetFieldName());
		Second.GetTargetServerBinding().Value = First.GetFieldType();
		// The binding's value is set before its list of choices is supplied.
		Second.GetTargetServerBinding().imethod_15(First.GetFieldNames());
		Second.GetTargetDatabaseBinding().Value = First.GetFieldLabel();
		Second.GetSlaveOkBinding().Value = First.GetIsIndexed();
	}
	
	private void OnTargetServerChanged(IValueHolder<string> holder) {
		// The holder argument is ignored; the value is read from the binding itself.
		First.SetFieldType(Second.GetTargetServerBinding().Value);
		UpdateOkButton();
	}
	
	private void OnTargetDatabaseChanged(IValueHolder<string> holder) {
		First.SetFieldLabel(Second.GetTargetDatabaseBinding().Value);
		UpdateOkButton();
	}
	
	private void OnSlaveOkChanged(IValueHolder<bool> holder) {
		First.SetIsIndexed(Second.GetSlaveOkBinding().Value);
		UpdateOkButton();
	}
}
