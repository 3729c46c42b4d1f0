using System;
using System.Collections.Generic;
using System.IO;
using MongoDB.Bson;

/// <summary>
/// Add-files dialog model of the GridFS file manager: Attach shows the dialog for a database and
/// bucket; the files are either the chosen ones (Mode JSON, Tags) or those of a directory that
/// match a mask (Mode Excel, Owner the directory, Comment the mask). Title is the bucket, Metadata
/// stores names without their paths. Execute uploads them; Ids gives the new files' ids.
/// </summary>
internal class AddFilesPresenter : CommandBase, IDocumentSource3, IRequestPipeline
{
	private readonly IErrorLogger errorLogger;

	private readonly BooleanValue withoutPaths = new BooleanValue(true);

	private readonly List<BsonObjectId> ids = new List<BsonObjectId>();

	private IMongoRepository repository;

	private ViewMode mode = ViewMode.JSON;

	private List<string> files = new List<string>();

	private string bucket = "fs";

	private string directory = string.Empty;

	private string mask = "*.*";

	public AddFilesPresenter(IErrorLogger errorLogger)
	{
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorLogger");
		}
		this.errorLogger = errorLogger;
	}

	/// <summary>
	/// Shows the dialog for the database's bucket; returns when it is closed.
	/// </summary>
	public void Attach(IMongoRepository repository, string name)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.repository = repository;
		this.bucket = string.IsNullOrEmpty(name) ? "fs" : name;
		this.ids.Clear();
		this.files = new List<string>();
		this.Refresh2();
	}

	/// <summary>
	/// A bucket is named and there is something to add: chosen files, or an existing directory
	/// with a mask.
	/// </summary>
	public bool IsReady()
	{
		if (string.IsNullOrEmpty(this.bucket) || this.bucket.Trim() == string.Empty)
		{
			return false;
		}
		if (this.mode == ViewMode.JSON)
		{
			return this.files.Count != 0;
		}
		return Directory.Exists(this.directory) && this.mask.Trim() != string.Empty;
	}

	public ViewMode Mode() { return this.mode; }

	public void Mode(ViewMode mode) { this.mode = mode; }

	public IEnumerable<string> Tags() { return this.files; }

	public void Tags(IEnumerable<string> tags) { this.files = tags == null ? new List<string>() : new List<string>(tags); }

	public string Title() { return this.bucket; }

	public void Title(string value) { this.bucket = value == null ? string.Empty : value.Trim(); }

	public string Owner() { return this.directory; }

	public void Owner(string value) { this.directory = value == null ? string.Empty : value.Trim(); }

	public string Comment() { return this.mask; }

	public void Comment(string value) { this.mask = value ?? string.Empty; }

	public BooleanValue Metadata() { return this.withoutPaths; }

	/// <summary>
	/// The database's GridFS buckets (the default one first).
	/// </summary>
	public IEnumerable<string> Keys()
	{
		List<string> names = new List<string> { "fs" };
		foreach (ISession2 existing in this.repository.Sessions)
		{
			if (!names.Contains(existing.Title))
			{
				names.Add(existing.Title);
			}
		}
		return names;
	}

	public IEnumerable<BsonObjectId> Ids()
	{
		return this.ids;
	}

	private IEnumerable<string> FilesToAdd()
	{
		if (this.mode == ViewMode.JSON)
		{
			return this.files;
		}
		List<string> found = new List<string>();
		foreach (string pattern in this.mask.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
		{
			foreach (string path in Directory.GetFiles(this.directory, pattern.Trim()))
			{
				if (!found.Contains(path))
				{
					found.Add(path);
				}
			}
		}
		return found;
	}

	/// <summary>
	/// Uploads every file; the dialog closes when all went in, and stays open (with the ids of
	/// those that did) after an error.
	/// </summary>
	public override void Execute()
	{
		if (!this.IsReady())
		{
			return;
		}
		try
		{
			foreach (string path in this.FilesToAdd())
			{
				string remoteName = this.withoutPaths.Current() ? Path.GetFileName(path) : path;
				this.ids.Add(this.repository.InsertFile(this.bucket, path, remoteName));
			}
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
			return;
		}
		this.Refreshed();
	}
}
