/*
 * Styled control loaded from a repository and a name. It runs file actions (refresh, upload,
 * download, delete, open), each with a matching Can query. It also keeps a filter, a selected file
 * and recent filters, and raises a status event subscribed through Add/Remove.
 */
using System.Collections.Generic;

internal interface IFileEntry : IStyledControl
{
	void Load(IMongoRepository repository, string name);

	void Refresh();

	void Upload();

	void Download();

	void Delete();

	void Open();

	bool CanRefresh();

	bool CanUpload();

	bool CanDownload();

	bool CanDelete();

	bool CanOpen();

	string GetFilter();

	void SetFilter(string filter);

	/// <summary>
	/// The files of the bucket, as StoredFileEntry.
	/// </summary>
	System.Collections.IEnumerable Entries();

	string GetSelectedFile();

	void SetSelectedFile(string fileName);

	IEnumerable<string> GetRecentFilters();

	void AddStatusChanged(FileListChangedHandler handler);

	void RemoveStatusChanged(FileListChangedHandler handler);
}
