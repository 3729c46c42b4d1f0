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

	public void imethod_0() { control.Focus2(); }

	public string imethod_1() { return control.Text; }

	public void imethod_2(string text) { control.Text = text; }

	public bool imethod_3() { return control.Enabled; }

	public void imethod_4(bool enabled) { control.Enabled = enabled; }

	public bool imethod_5() { return control.Visible; }

	public void imethod_6(bool visible) { control.Visible = visible; }

	public bool imethod_7() { return control.ReadOnly; }

	public void imethod_8(bool readOnly) { control.ReadOnly = readOnly; }

	public void imethod_9(NotifiedHandler handler) { control.StateChanged += handler; }

	public void imethod_10(NotifiedHandler handler) { control.StateChanged -= handler; }
}
