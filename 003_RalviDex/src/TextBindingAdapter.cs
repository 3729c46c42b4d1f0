using System.Collections.Generic;

/// <summary>
/// ITextBinding over one of ControlBinderFactory's text adapters. The three flags go to the
/// control's enabled, visible and read-only states in that order.
/// </summary>
public class TextBindingAdapter : ITextBinding, IScriptEditorBinding
{
	private readonly IValueHolder<string> editor;

	private readonly Dictionary<ValueChangedHandler2<string>, ValueChangedHandler6<string>> handlers = new Dictionary<ValueChangedHandler2<string>, ValueChangedHandler6<string>>();

	public TextBindingAdapter(IValueHolder<string> editor)
	{
		this.editor = editor;
	}

	protected IValueHolder<string> Editor
	{
		get { return editor; }
	}

	public string Value
	{
		get { return editor.Value; }
		set { editor.Value = value; }
	}

	public string NewValue()
	{
		return editor.Value;
	}

	public string GetValue()
	{
		return editor.Value;
	}

	public void SetValue(string value)
	{
		editor.Value = value;
	}

	public void SetVisible(bool enabled)
	{
		editor.Enabled = enabled;
	}

	public void SetReadOnly(bool visible)
	{
		editor.Visible = visible;
	}

	public void SetRequired(bool readOnly)
	{
		editor.ReadOnly = readOnly;
	}

	public void Refresh()
	{
		editor.Focus2();
	}

	public void AddValueChanged(ValueChangedHandler2<string> handler)
	{
		ValueChangedHandler6<string> inner = value => handler(this);
		handlers[handler] = inner;
		editor.ValueChanged += inner;
	}

	public void RemoveValueChanged(ValueChangedHandler2<string> handler)
	{
		ValueChangedHandler6<string> inner;
		if (handlers.TryGetValue(handler, out inner))
		{
			handlers.Remove(handler);
			editor.ValueChanged -= inner;
		}
	}

	public void Reset() { editor.Focus2(); }

	public string GetName() { return editor.Text; }

	public void SetName(string text) { editor.Text = text; }

	public bool IsEnabled() { return editor.Enabled; }

	public void SetEnabled(bool enabled) { editor.Enabled = enabled; }

	public bool IsHidden() { return editor.Visible; }

	public void SetHidden(bool visible) { editor.Visible = visible; }

	public bool IsLocked() { return editor.ReadOnly; }

	public void SetLocked(bool readOnly) { editor.ReadOnly = readOnly; }

	private VisibilityChangedHandler visibilityChanged;

	// The control reports its state with a sender; handlers get this binding.
	public void AddHandler(VisibilityChangedHandler handler) { editor.StateChanged -= OnStateChanged; editor.StateChanged += OnStateChanged; visibilityChanged += handler; }

	public void RemoveHandler(VisibilityChangedHandler handler) { visibilityChanged -= handler; }

	private void OnStateChanged(object sender) { visibilityChanged?.Invoke(this); }
}
