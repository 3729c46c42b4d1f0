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

	public void imethod_0() { editor.Focus2(); }

	public string imethod_1() { return editor.Text; }

	public void imethod_2(string text) { editor.Text = text; }

	public bool imethod_3() { return editor.Enabled; }

	public void imethod_4(bool enabled) { editor.Enabled = enabled; }

	public bool imethod_5() { return editor.Visible; }

	public void imethod_6(bool visible) { editor.Visible = visible; }

	public bool imethod_7() { return editor.ReadOnly; }

	public void imethod_8(bool readOnly) { editor.ReadOnly = readOnly; }

	public void imethod_9(NotifiedHandler handler) { editor.StateChanged += handler; }

	public void imethod_10(NotifiedHandler handler) { editor.StateChanged -= handler; }
}
