using System.IO;

/// <summary>
/// The export wizard's options: the folder offered for the export file (the data folder, updated
/// from each exported file) and the UUID encoding and date format the table editor shows, which
/// every format's selectors start from.
/// </summary>
internal class DataExporter : ITextSource
{
	private readonly IWorkspace workspace;

	public DataExporter(IWorkspace workspace)
	{
		if (workspace == null)
		{
			throw new System.ArgumentNullException("workspace");
		}
		this.workspace = workspace;
	}

	/// <summary>
	/// Keeps the folder of the exported file for the next export.
	/// </summary>
	public void SetValue(string value)
	{
		if (!string.IsNullOrEmpty(value) && Path.GetDirectoryName(value) != string.Empty)
		{
			this.workspace.GetOptions().GetInitialFolders().SetDataFolderFromFile(value);
		}
	}

	public string Value()
	{
		string folder = this.workspace.GetOptions().GetInitialFolders().GetDataFolder();
		return string.IsNullOrEmpty(folder) ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) : folder;
	}

	public AuthenticationMode AuthMode()
	{
		return UuidEncodingConverter.ToEncodingKind(this.workspace.GetOptions().GetTableEditorOptions().UuidEncoding);
	}

	public DateTimeFormat DateFormat()
	{
		return this.workspace.GetOptions().GetTableEditorOptions().DateTimeFormat;
	}

	/// <summary>
	/// Adding fields by name, the UUID and date-time selectors and the CSV quote/unwrap/flatten
	/// switches are all offered.
	/// </summary>
	public bool HasSsl()
	{
		return true;
	}

	public bool HasAuthentication()
	{
		return true;
	}

	public bool HasCompression()
	{
		return true;
	}

	public bool IsReadOnly()
	{
		return true;
	}
}
