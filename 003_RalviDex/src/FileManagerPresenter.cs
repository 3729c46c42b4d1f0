using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using MongoDB.Bson;

/// <summary>
/// GridFS file manager model (AppBootstrap's IFileEntry; ItemsPresenter binds it to FileManagerForm).
/// Lists the files of one bucket of a database and uploads, downloads, opens and deletes them.
/// The bucket is the "filter"; the recent filters are the database's buckets. Written from its
/// callers (ItemsPresenter, FileManagerService).
/// </summary>
internal class FileManagerPresenter : ViewModelBase, IFileEntry, IStyledControl
{
	private const string DefaultBucket = "fs";

	private readonly IErrorLogger errorDialog;

	private readonly ISettingLookup confirmationDialog;

	private readonly IIdCollector addFilesDialog;

	private readonly IKeyValueSetting saveFileDialog;

	private readonly List<StoredFileEntry> entries = new List<StoredFileEntry>();

	private IMongoRepository repository;

	private string bucket = DefaultBucket;

	private string selectedFile;

	private FileListChangedHandler statusChanged;

	public FileManagerPresenter(IErrorLogger errorDialog, ISettingLookup confirmationDialog, IIdCollector addFilesDialog, IKeyValueSetting saveFileDialog)
	{
		if (errorDialog == null)
			throw new ArgumentNullException("errorDialog");
		if (confirmationDialog == null)
			throw new ArgumentNullException("confirmationDialog");
		if (addFilesDialog == null)
			throw new ArgumentNullException("addFilesDialog");
		if (saveFileDialog == null)
			throw new ArgumentNullException("saveFileDialog");
		this.errorDialog = errorDialog;
		this.confirmationDialog = confirmationDialog;
		this.addFilesDialog = addFilesDialog;
		this.saveFileDialog = saveFileDialog;
	}

	/// <summary>
	/// Opens the manager on a database's bucket (the first bucket, or "fs", when none is named).
	/// </summary>
	public void Load(IMongoRepository repository, string name)
	{
		if (repository == null)
			throw new ArgumentNullException("repository");
		this.repository = repository;
		if (string.IsNullOrEmpty(name))
			name = this.GetRecentFilters().FirstOrDefault() ?? DefaultBucket;
		this.bucket = name;
		this.SetName(repository.Title + ".GridFS");
		this.ReadFiles();
		this.RaiseCompleted();
	}

	public void Refresh()
	{
		if (this.repository == null)
			return;
		this.ReadFiles();
		this.Raise(StatusCode.Idle, null);
	}

	/// <summary>
	/// Uploads through the add-files dialog and lists the files it added to this bucket.
	/// </summary>
	public void Upload()
	{
		IEnumerable<BsonObjectId> ids;
		this.addFilesDialog.CollectIds(this.repository, this.bucket, out ids);
		try
		{
			List<StoredFileEntry> added = new List<StoredFileEntry>();
			foreach (BsonObjectId id in ids)
			{
				BsonDocument document = this.repository.FindById(this.bucket + ".files", id);
				if (document != null)
					added.Add(new StoredFileEntry(document));
			}
			if (added.Count == 0)
				return;
			this.entries.AddRange(added);
			this.Raise(StatusCode.Running, added);
			this.selectedFile = added[added.Count - 1].Id();
			this.Raise(StatusCode.Pausing, null);
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	public void Download()
	{
		StoredFileEntry entry = this.SelectedEntry();
		if (entry == null)
			return;
		string localFile = entry.FileName();
		if (!this.saveFileDialog.TryGetValue(ref localFile))
			return;
		try
		{
			this.DownloadTo(entry, localFile);
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	public void Delete()
	{
		StoredFileEntry entry = this.SelectedEntry();
		if (entry == null)
			return;
		if (!this.confirmationDialog.Contains(string.Format("Delete the file '{0}'?", entry.FileName())))
			return;
		try
		{
			this.repository.SetField(this.bucket, entry.IdValue());
			this.entries.Remove(entry);
			this.Raise(StatusCode.Starting, new[] { entry });
			this.selectedFile = null;
			this.Raise(StatusCode.Pausing, null);
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	/// <summary>
	/// Downloads the file to a temporary folder and opens it with its associated program.
	/// </summary>
	public void Open()
	{
		StoredFileEntry entry = this.SelectedEntry();
		if (entry == null)
			return;
		try
		{
			string folder = Path.Combine(Path.GetTempPath(), "GridFS", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string name = Path.GetFileName(entry.FileName());
			string localFile = Path.Combine(folder, string.IsNullOrEmpty(name) ? entry.Id() : name);
			this.DownloadTo(entry, localFile);
			Process.Start(new ProcessStartInfo(localFile) { UseShellExecute = true });
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	public bool CanRefresh()
	{
		return this.repository != null;
	}

	public bool CanUpload()
	{
		return this.repository != null && !string.IsNullOrEmpty(this.bucket);
	}

	public bool CanDownload()
	{
		return this.SelectedEntry() != null;
	}

	public bool CanDelete()
	{
		return this.SelectedEntry() != null;
	}

	public bool CanOpen()
	{
		return this.SelectedEntry() != null;
	}

	public string GetFilter()
	{
		return this.bucket;
	}

	/// <summary>
	/// Switches to another bucket; the list follows on Refresh.
	/// </summary>
	public void SetFilter(string filter)
	{
		this.bucket = string.IsNullOrEmpty(filter) ? DefaultBucket : filter.Trim();
		this.selectedFile = null;
	}

	public IEnumerable Entries()
	{
		return this.entries.ToList();
	}

	public string GetSelectedFile()
	{
		return this.selectedFile;
	}

	public void SetSelectedFile(string fileName)
	{
		this.selectedFile = fileName;
	}

	/// <summary>
	/// The database's GridFS buckets.
	/// </summary>
	public IEnumerable<string> GetRecentFilters()
	{
		return this.repository == null ? new string[0] : this.repository.Sessions.Names().ToList();
	}

	public void AddStatusChanged(FileListChangedHandler handler)
	{
		this.statusChanged += handler;
	}

	public void RemoveStatusChanged(FileListChangedHandler handler)
	{
		this.statusChanged -= handler;
	}

	public override Color? HighlightColor()
	{
		return this.repository == null ? null : this.repository.HighlightColor;
	}

	public override IPaintHandler Host()
	{
		return this.repository;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
	}

	private void ReadFiles()
	{
		this.entries.Clear();
		try
		{
			foreach (BsonDocument document in this.repository.FindDocuments(this.bucket + ".files"))
				this.entries.Add(new StoredFileEntry(document));
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
		if (this.selectedFile != null && this.entries.All(entry => entry.Id() != this.selectedFile))
			this.selectedFile = null;
	}

	private void DownloadTo(StoredFileEntry entry, string localFile)
	{
		using (FileStream stream = new FileStream(localFile, FileMode.Create, FileAccess.Write))
		{
			this.repository.SetFileField(this.bucket, entry.IdValue(), stream);
		}
	}

	private StoredFileEntry SelectedEntry()
	{
		return this.selectedFile == null ? null : this.entries.FirstOrDefault(entry => entry.Id() == this.selectedFile);
	}

	private void Raise(StatusCode status, IEnumerable changed)
	{
		FileListChangedHandler handler = this.statusChanged;
		if (handler != null)
			handler(new FileListEventArgs(status, changed));
	}
}
