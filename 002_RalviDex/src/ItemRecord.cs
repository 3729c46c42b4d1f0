/*
 * Holds one item's display and metadata values in mutable fields behind plain getters and setters,
 * with nothing to validate or link them. The index is fixed at construction, every string starts
 * empty, the flags start false, and the size starts at zero.
 */
#region Using Directives


using MongoDB.Bson;

#endregion

internal sealed class ItemRecord
{
	/// <summary>
	/// Readonly, so only the constructor sets it.
	/// </summary>
	private readonly int index;

	private string label = string.Empty;

	private string sourceName = string.Empty;

	/// <summary>
	/// The only reference field without a default, so GetDocument returns null until SetDocument is
	/// called.
	/// </summary>
	private BsonDocument document;

	private string statusText = string.Empty;

	private bool isHidden;

	private long size;

	private string path = string.Empty;

	private string author = string.Empty;

	private string version = string.Empty;

	private string description = string.Empty;

	private string url = string.Empty;

	private bool isSelected;

	/// <summary>
	/// Any int is accepted, and no range is checked.
	/// </summary>
	public ItemRecord(int itemIndex)
	{
		index = itemIndex;
	}

	public int GetIndex()
	{
		return index;
	}

	public string GetLabel()
	{
		return label;
	}

	public void SetLabel(string value)
	{
		label = value;
	}

	public string GetSourceName()
	{
		return sourceName;
	}

	public void SetSourceName(string value)
	{
		sourceName = value;
	}

	public BsonDocument GetDocument()
	{
		return document;
	}

	public void SetDocument(BsonDocument value)
	{
		document = value;
	}

	public string GetStatusText()
	{
		return statusText;
	}

	public void SetStatusText(string value)
	{
		statusText = value;
	}

	public bool GetIsHidden()
	{
		return isHidden;
	}

	public void SetIsHidden(bool value)
	{
		isHidden = value;
	}

	public long GetSize()
	{
		return size;
	}

	public void SetSize(long value)
	{
		size = value;
	}

	public string GetPath()
	{
		return path;
	}

	public void SetPath(string value)
	{
		path = value;
	}

	public string GetAuthor()
	{
		return author;
	}

	public void SetAuthor(string value)
	{
		author = value;
	}

	public string GetVersion()
	{
		return version;
	}

	public void SetVersion(string value)
	{
		version = value;
	}

	public string GetDescription()
	{
		return description;
	}

	public void SetDescription(string value)
	{
		description = value;
	}

	public string GetUrl()
	{
		return url;
	}

	public void SetUrl(string value)
	{
		url = value;
	}

	public bool GetIsSelected()
	{
		return isSelected;
	}

	public void SetIsSelected(bool value)
	{
		isSelected = value;
	}
}
