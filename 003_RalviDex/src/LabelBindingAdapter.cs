/// <summary>
/// IControlBinding over a control that only shows a text. The three flags go to enabled,
/// visible and read-only in that order.
/// </summary>
public class LabelBindingAdapter : IControlBinding
{
	private readonly IObservable control;

	public LabelBindingAdapter(IObservable control)
	{
		this.control = control;
	}

	public void SetLabel(string text) { control.Text = text; }

	public void SetVisible(bool enabled) { control.Enabled = enabled; }

	public void SetReadOnly(bool visible) { control.Visible = visible; }

	public void SetRequired(bool readOnly) { control.ReadOnly = readOnly; }

	public void Refresh() { control.Focus2(); }

	public void Reset() { control.Focus2(); }

	public string GetName() { return control.Text; }

	public void SetName(string text) { control.Text = text; }

	public bool IsEnabled() { return control.Enabled; }

	public void SetEnabled(bool enabled) { control.Enabled = enabled; }

	public bool IsHidden() { return control.Visible; }

	public void SetHidden(bool visible) { control.Visible = visible; }

	public bool IsLocked() { return control.ReadOnly; }

	public void SetLocked(bool readOnly) { control.ReadOnly = readOnly; }

	private VisibilityChangedHandler visibilityChanged;

	// The control reports its state with a sender; handlers get this binding.
	public void AddHandler(VisibilityChangedHandler handler) { control.StateChanged -= OnStateChanged; control.StateChanged += OnStateChanged; visibilityChanged += handler; }

	public void RemoveHandler(VisibilityChangedHandler handler) { visibilityChanged -= handler; }

	private void OnStateChanged(object sender) { visibilityChanged?.Invoke(this); }
}
