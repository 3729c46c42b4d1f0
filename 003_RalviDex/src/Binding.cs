/// <summary>
/// Immutable holder for an IItem target, an ItemChangeType mode, an ItemCollection3 and an optional
/// fallback IItem; each constructor argument goes to a field by position, not by its parameter
/// name.
/// </summary>
internal class Binding
{
	private readonly IItem target;

	private readonly ItemChangeType mode;

	private readonly IItem fallback;

	private readonly ItemCollection3 converter;

	public Binding(IItem sender, ItemChangeType buttons, ItemCollection3 closeForm, IItem focusedWindow = null)
	{
		target = sender;
		mode = buttons;
		fallback = focusedWindow;
		converter = closeForm;
	}

	public IItem Target
	{
		get
		{
			return target;
		}
	}

	public ItemChangeType Mode
	{
		get
		{
			return mode;
		}
	}

	public IItem Fallback
	{
		get
		{
			return fallback;
		}
	}

	public ItemCollection3 Converter
	{
		get
		{
			return converter;
		}
	}
}
