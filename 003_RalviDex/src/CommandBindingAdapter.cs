using System.Collections.Generic;

/// <summary>
/// IActivatable over ControlBinderFactory's button and bar item adapters: a click asks the
/// activated handlers (which may cancel), then tells the deactivated ones that the command ran.
/// </summary>
public class CommandBindingAdapter : LabelBindingAdapter, IActivatable
{
	private readonly ITextEdit command;

	private readonly Dictionary<ActivatedHandler, CancelableClickHandler> asked = new Dictionary<ActivatedHandler, CancelableClickHandler>();

	private readonly Dictionary<CommandHandler, ActionHandler2> told = new Dictionary<CommandHandler, ActionHandler2>();

	public CommandBindingAdapter(ITextEdit command) : base(command)
	{
		this.command = command;
	}

	public void SetEnabled(bool enabled)
	{
		command.Enabled = enabled;
	}

	public void Activate()
	{
		command.Focus();
	}

	public string Identifier()
	{
		return command.GetEditText();
	}

	public void SetIdentifier(string identifier)
	{
		command.SetEditText(identifier);
	}

	public void AddActivatedHandler(ActivatedHandler handler)
	{
		CancelableClickHandler inner = (ITextEdit sender, ref bool cancel) => handler(this, ref cancel);
		asked[handler] = inner;
		command.AddEditTextChangedHandler(inner);
	}

	public void RemoveActivatedHandler(ActivatedHandler handler)
	{
		CancelableClickHandler inner;
		if (asked.TryGetValue(handler, out inner))
		{
			asked.Remove(handler);
			command.RemoveEditTextChangedHandler(inner);
		}
	}

	public void AddDeactivatedHandler(CommandHandler handler)
	{
		ActionHandler2 inner = delegate { handler(this); };
		told[handler] = inner;
		command.AddEditValidatedHandler(inner);
	}

	public void RemoveDeactivatedHandler(CommandHandler handler)
	{
		ActionHandler2 inner;
		if (told.TryGetValue(handler, out inner))
		{
			told.Remove(handler);
			command.RemoveEditValidatedHandler(inner);
		}
	}
}
