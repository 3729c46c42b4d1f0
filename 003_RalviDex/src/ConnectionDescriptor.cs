/// <summary>
/// An entry of the recent-windows list: the window's title, the text shown under it and the kind
/// of window it reopens (e.g. "tableeditor"). Subclasses say where the window's object lives.
/// </summary>
public abstract class ConnectionDescriptor
{
	protected ConnectionDescriptor(string title, string description, string windowType)
	{
		this.Title = title;
		this.Description = description;
		this.WindowType = windowType;
	}

	public string Title { get; private set; }

	public string Description { get; private set; }

	public string WindowType { get; private set; }

	/// <summary>Same kind of entry for the same window: title, text and window kind agree.</summary>
	public virtual bool IsSameAs(ConnectionDescriptor other)
	{
		return other != null && other.GetType() == this.GetType() && other.Title == this.Title && other.Description == this.Description && other.WindowType == this.WindowType;
	}
}
