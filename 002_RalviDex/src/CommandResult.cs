/// <summary>
/// Entry of the recent and pinned list: a title, the text shown under it, the kind of item it
/// opens and whether it is pinned. Subclasses add where the item lives.
/// </summary>
public abstract class CommandResult
{
	private string firstPart;
	private string secondPart;
	private string thirdPart;
	private bool active;

	protected CommandResult(string title, string text, string kind, bool pinned)
	{
		firstPart = title;
		secondPart = text;
		thirdPart = kind;
		active = pinned;
	}

	public string GetFirstPart()
	{
		return firstPart;
	}

	public string GetSecondPart()
	{
		return secondPart;
	}

	public string GetThirdPart()
	{
		return thirdPart;
	}

	public bool IsActive()
	{
		return active;
	}

	public void SetActive(bool value)
	{
		active = value;
	}

	/// <summary>Follows a rename of the item; the base entry names nothing that can be renamed.</summary>
	public virtual void Apply(string oldName, string newName)
	{
	}

	/// <summary>Same title, text and kind; the pinned flag does not count.</summary>
	public virtual bool IsEquivalentTo(CommandResult other)
	{
		return other != null && firstPart == other.firstPart && secondPart == other.secondPart && thirdPart == other.thirdPart;
	}
}
