/// <summary>
/// One line of the copy log, in the same shape as the view's ResourceRequest: a plain message
/// (Name, Overwrite), an error (Name, Recursive), an aliased path or a progress range (Path,
/// Offset, Length). Each factory sets only the members its kind needs.
/// </summary>
public class LogMessages
{
	private LogMessages()
	{
		Path = string.Empty;
		Name = string.Empty;
		Alias = string.Empty;
	}

	public static LogMessages CreateInfo(string message, bool overwrite)
	{
		LogMessages result = new LogMessages();
		result.Name = message;
		result.Overwrite = overwrite;
		return result;
	}

	public static LogMessages CreateError(string message)
	{
		LogMessages result = new LogMessages();
		result.Name = message;
		result.Recursive = true;
		return result;
	}

	/// <summary>
	/// Status of one collection ("Copying", "Done", ...), shown in its row.
	/// </summary>
	public static LogMessages CreateStatus(string collectionName, string status)
	{
		LogMessages result = new LogMessages();
		result.Path = collectionName;
		result.Alias = status;
		result.HasAlias = true;
		return result;
	}

	/// <summary>
	/// Progress of one collection: processed documents out of the total.
	/// </summary>
	public static LogMessages CreateProgress(string collectionName, long processed, long total)
	{
		LogMessages result = new LogMessages();
		result.Path = collectionName;
		result.Offset = processed;
		result.Length = total;
		result.HasRange = true;
		return result;
	}

	public string Path { get; private set; }

	public string Name { get; private set; }

	public bool Overwrite { get; private set; }

	public bool Recursive { get; private set; }

	public string Alias { get; private set; }

	public bool HasAlias { get; private set; }

	public long Offset { get; private set; }

	public long Length { get; private set; }

	public bool HasRange { get; private set; }
}
