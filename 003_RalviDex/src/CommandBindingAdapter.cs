using System.Collections.Generic;

/// <summary>
/// IColumnView over ControlBinderFactory's button and bar item adapters: a click asks the
/// activated handlers (which may cancel), then tells the deactivated ones that the command ran.
/// </summary>
public class CommandBindingAdapter : LabelBindingAdapter, IColumnView
{
	private readonly ITextEdit command;

	private readonly Dictionary<VetoHandler, CancelableClickHandler> asked = new Dictionary<VetoHandler, CancelableClickHandler>();

	private readonly Dictionary<ValueChangedCallback, ActionHandler2> told = new Dictionary<ValueChangedCallback, ActionHandler2>();

	public CommandBindingAdapter(ITextEdit command) : base(command)
	{
		this.command = command;
	}

	public void SetEnabled(bool enabled)
	{
		command.Enabled = enabled;
	}

	public void Clear()
	{
		command.Focus();
	}

	public string GetText()
	{
		return command.GetEditText();
	}

	public void SetText(string identifier)
	{
		command.SetEditText(identifier);
	}

	public void AddVetoHandler(VetoHandler handler)
	{
		CancelableClickHandler inner = (ITextEdit sender, ref bool cancel) => handler(this, ref cancel);
		asked[handler] = inner;
		command.AddEditTextChangedHandler(inner);
	}

	public void RemoveVetoHandler(VetoHandler handler)
	{
		CancelableClickHandler inner;
		if (asked.TryGetValue(handler, out inner))
		{
			asked.Remove(handler);
			command.RemoveEditTextChangedHandler(inner);
		}
	}

	public void AddChangeHandler(ValueChangedCallback handler)
	{
		ActionHandler2 inner = delegate { handler(this); };
		told[handler] = inner;
		command.AddEditValidatedHandler(inner);
	}

	public void RemoveChangeHandler(ValueChangedCallback handler)
	{
		ActionHandler2 inner;
		if (told.TryGetValue(handler, out inner))
		{
			told.Remove(handler);
			command.RemoveEditValidatedHandler(inner);
		}
	}
}
