using System.Collections.Generic;

/// <summary>
/// ITextBinding over one of ControlBinderFactory's text adapters. The three flags go to the
/// control's enabled, visible and read-only states in that order.
/// </summary>
public class TextBindingAdapter : ITextBinding, IScriptEditorBinding
{
	private readonly IValueHolder<string> editor;

	private readonly Dictionary<ValueChangedHandler2<string>, ValueChangedHandler<string>> handlers = new Dictionary<ValueChangedHandler2<string>, ValueChangedHandler<string>>();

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
		get { return editor.get_Value(); }
		set { editor.set_Value(value); }
	}

	public string NewValue()
	{
		return editor.get_Value();
	}

	public string GetValue()
	{
		return editor.get_Value();
	}

	public void SetValue(string value)
	{
		editor.set_Value(value);
	}

	public void SetVisible(bool enabled)
	{
		editor.set_Enabled(enabled);
	}

	public void SetReadOnly(bool visible)
	{
		editor.set_Visible(visible);
	}

	public void SetRequired(bool readOnly)
	{
		editor.set_ReadOnly(readOnly);
	}

	public void Refresh()
	{
		editor.Focus2();
	}

	public void AddValueChanged(ValueChangedHandler2<string> handler)
	{
		ValueChangedHandler<string> inner = value => handler(this);
		handlers[handler] = inner;
		editor.add_ValueChanged(inner);
	}

	public void RemoveValueChanged(ValueChangedHandler2<string> handler)
	{
		ValueChangedHandler<string> inner;
		if (handlers.TryGetValue(handler, out inner))
		{
			handlers.Remove(handler);
			editor.remove_ValueChanged(inner);
		}
	}

	public void imethod_0() { editor.Focus2(); }

	public string imethod_1() { return editor.get_Text(); }

	public void imethod_2(string text) { editor.set_Text(text); }

	public bool imethod_3() { return editor.get_Enabled(); }

	public void imethod_4(bool enabled) { editor.set_Enabled(enabled); }

	public bool imethod_5() { return editor.get_Visible(); }

	public void imethod_6(bool visible) { editor.set_Visible(visible); }

	public bool imethod_7() { return editor.get_ReadOnly(); }

	public void imethod_8(bool readOnly) { editor.set_ReadOnly(readOnly); }

	public void imethod_9(NotifiedHandler handler) { editor.add_StateChanged(handler); }

	public void imethod_10(NotifiedHandler handler) { editor.remove_StateChanged(handler); }
}
