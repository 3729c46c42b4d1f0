/// <summary>
/// Edits a model's label, hint, tooltip, values, flags, title and field names through a field
/// selector view. OnModelChanged sets the enabled and required states, subscribes the change
/// handlers and then loads the model's values into the view. Any edit, or the OK button's handler,
/// writes every value back into the model and refreshes the OK button from CanSave. OnViewReset
/// removes the same handlers.
/// </summary>
internal class UserEditorPresenter : BasePresenter<IUserEditor, IFieldSelector>, IPairSource<IUserEditor, IFieldSelector>, IItemRemovalService
{
	/// <summary>
	/// True only while LoadValues fills the view, so that the change events it triggers do not
	/// write half-loaded values back into the model.
	/// </summary>
	private bool loadingValues;

	public UserEditorPresenter(IUserEditor model, IFieldSelector view) : base(model, view)
	{
	}

	protected override void OnViewReset()
	{
		base.OnViewReset();
		Second.Label.ValueChanged -= new ValueChangedHandler6<string>(OnValueChanged);
		Second.Hint.ValueChanged -= new ValueChangedHandler6<string>(OnValueChanged);
		Second.Tooltip.ValueChanged -= new ValueChangedHandler6<string>(OnValueChanged);
		// Defaults, Allowed and Title handlers exist only in advanced mode, so they are removed
		// under the same IsAdvanced check that added them.
		if (First.IsAdvanced())
		{
			Second.Defaults.ValueChanged -= new ValueChangedHandler6<bool>(OnFlagChanged);
			Second.Allowed.ValueChanged -= new ValueChangedHandler6<bool>(OnFlagChanged);
			Second.Title.ValueChanged -= new ValueChangedHandler6<string>(OnValueChanged);
		}
		Second.GetOkButtonBinding().RemoveEditTextChangedHandler(new CancelableClickHandler(OnOkClicked));
	}

	protected override void OnModelChanged()
	{
		Second.SetEnabled(First.IsAdvanced());
		Second.SetRequired(First.IsRequired());
		Second.Label.ValueChanged += new ValueChangedHandler6<string>(OnValueChanged);
		Second.Hint.ValueChanged += new ValueChangedHandler6<string>(OnValueChanged);
		Second.Tooltip.ValueChanged += new ValueChangedHandler6<string>(OnValueChanged);
		if (First.IsAdvanced())
		{
			Second.Defaults.ValueChanged += new ValueChangedHandler6<bool>(OnFlagChanged);
			Second.Allowed.ValueChanged += new ValueChangedHandler6<bool>(OnFlagChanged);
			Second.Title.ValueChanged += new ValueChangedHandler6<string>(OnValueChanged);
			Second.SetFields(First.GetFields());
		}
		Second.GetOkButtonBinding().AddEditTextChangedHandler(new CancelableClickHandler(OnOkClicked));
		LoadValues();
	}

	private void OnOkClicked(ITextEdit edit, ref bool cancel)
	{
		// Both the OK handler and the flag handler pass null because OnValueChanged ignores its
		// argument and always writes every field.
		OnValueChanged(null);
	}

	private void OnValueChanged(IValueHolder<string> holder)
	{
		if (loadingValues)
		{
			return;
		}
		First.SetLabel(Second.Label.Value);
		First.SetHint(Second.Hint.Value);
		First.SetTooltip(Second.Tooltip.Value);
		First.SetValues(Second.Values.Value);
		First.SetAllowed(Second.Allowed.Value);
		First.SetTitle(Second.Title.Value);
		First.SetFieldNames(Second.FieldNames);
		UpdateOkButton();
	}

	private void OnFlagChanged(IValueHolder<bool> holder)
	{
		OnValueChanged(null);
	}

	private void UpdateOkButton()
	{
		Second.GetOkButtonBinding().Enabled = First.CanSave();
	}

	private void LoadValues()
	{
		loadingValues = true;
		Second.Label.Value = First.GetLabel();
		Second.Hint.Value = First.GetHint();
		Second.Tooltip.Value = First.GetTooltip();
		Second.Values.Value = First.GetValues();
		// Defaults always shows the opposite of Allowed: if the model allows, Allowed is true and
		// Defaults is false.
		Second.Defaults.Value = !First.GetAllowed();
		Second.Allowed.Value = First.GetAllowed();
		Second.Title.Value = First.GetTitle();
		Second.FieldNames = First.GetFieldNames();
		loadingValues = false;
		// Runs after the flag is cleared, so the OK button reflects the values just loaded.
		UpdateOkButton();
	}
}
