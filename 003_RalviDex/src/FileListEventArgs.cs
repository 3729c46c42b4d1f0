using System;
using System.Collections;
using MongoDB.Bson;

/// <summary>
/// A change of the file manager's list (IFileEntry): Idle - reloaded whole; Starting - the entries
/// were deleted; Running - the entries were uploaded; Pausing - the selected file changed;
/// Stopped - the bucket list changed. Written from ItemsPresenter's use.
/// </summary>
internal delegate void FileListChangedHandler(FileListEventArgs args);

internal class FileListEventArgs : EventArgs
{
	private readonly StatusCode status;

	private readonly IEnumerable entries;

	public FileListEventArgs(StatusCode status, IEnumerable entries)
	{
		this.status = status;
		this.entries = entries ?? new StoredFileEntry[0];
	}

	public StatusCode Status()
	{
		return this.status;
	}

	public IEnumerable Entries()
	{
		return this.entries;
	}
}

/// <summary>
/// One stored (GridFS) file: its files-collection document and the values the file list shows.
/// </summary>
internal class StoredFileEntry
{
	private readonly BsonDocument document;

	public StoredFileEntry(BsonDocument document)
	{
		if (document == null)
			throw new ArgumentNullException("document");
		this.document = document;
	}

	public BsonValue IdValue()
	{
		return this.document.GetValue("_id", BsonNull.Value);
	}

	public string Id()
	{
		return this.IdValue().ToString();
	}

	public string FileName()
	{
		BsonValue value = this.document.GetValue("filename", BsonNull.Value);
		return value.IsString ? value.AsString : string.Empty;
	}

	public string UploadDate()
	{
		BsonValue value = this.document.GetValue("uploadDate", BsonNull.Value);
		return value.IsValidDateTime ? value.ToLocalTime().ToString() : string.Empty;
	}

	public string ContentType()
	{
		BsonValue value = this.document.GetValue("contentType", BsonNull.Value);
		return value.IsString ? value.AsString : string.Empty;
	}

	public long Length()
	{
		BsonValue value = this.document.GetValue("length", 0);
		return value.IsNumeric ? value.ToInt64() : 0L;
	}

	public BsonDocument Document()
	{
		return this.document;
	}
}
