using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

/// <summary>
/// The document model behind a data editor (IQueryExecutor, bound to the view by DocumentPresenter).
/// Its owner (shell, table or view editor) runs the query and hands the result on: SetSource starts
/// it, SetDocuments adds each batch, SetStatus ends it. Edits made in the view go to the collection
/// through the IBsonUpdater the owner supplies (none: the result cannot be edited). Display options
/// come from the table editor options. Written from its callers.
/// </summary>
internal class DataSourceService : IQueryExecutor
{
	private readonly IWorkspace workareaModel;

	private readonly StringValue statusText = new StringValue();

	private readonly StringValue secondStatusText = new StringValue();

	private readonly IToggleControl firstCommand = new ChangeNotifier();

	private readonly IToggleControl secondCommand = new ChangeNotifier();

	private readonly List<string> fieldNames = new List<string>();

	private IBsonUpdater updater;

	private ViewSettings observedSettings;

	private Delegate58 started;

	private Delegate59 finished;

	private Delegate60 changed;

	private Delegate61 failed;

	public DataSourceService(IWorkspace workareaModel)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		this.workareaModel = workareaModel;
		// The two commands stay hidden until an owner gives them a caption and shows them.
		this.firstCommand.SetSelected(false);
		this.secondCommand.SetSelected(false);
	}

	private ViewSettings Options
	{
		get { return this.workareaModel.GetOptions().GetTableEditorOptions(); }
	}

	public void SetUpdater(IBsonUpdater updater)
	{
		this.updater = updater;
	}

	public void InsertDocument(BsonDocument document)
	{
		this.Updater().InsertDocument(document);
	}

	public void UpdateDocument(BsonDocument document)
	{
		this.Updater().UpdateDocument(document);
	}

	public void DeleteDocuments(IEnumerable<BsonValue> ids)
	{
		IBsonUpdater target = this.Updater();
		foreach (BsonValue id in ids.ToList())
		{
			target.DeleteDocument(id);
		}
	}

	/// <summary>
	/// Adds or sets a field: in one document (Default) the changed document is returned; in all
	/// (Compact) or the query's (Expanded) documents the change runs in the background and null is
	/// returned.
	/// </summary>
	public BsonDocument FindDocument(BsonValue id, string field, BsonValue value, ModeKind mode)
	{
		IBsonUpdater target = this.Updater();
		switch (mode)
		{
		case ModeKind.Default:
			return target.FindDocument(id, field, value);
		case ModeKind.Compact:
			target.AddField(field, value);
			return null;
		case ModeKind.Expanded:
			target.AddFieldMatching(field, value);
			return null;
		default:
			throw new ArgumentOutOfRangeException("mode", mode, null);
		}
	}

	public void SetFieldValue(BsonValue id, string field, BsonValue value)
	{
		this.Updater().FindDocument(id, field, value);
	}

	/// <summary>
	/// The flag tells that the field is an array item; the mode picks one, all or the query's
	/// documents as FindDocument does.
	/// </summary>
	public void RemoveField(BsonValue id, string field, bool flag, ModeKind mode)
	{
		IBsonUpdater target = this.Updater();
		switch (mode)
		{
		case ModeKind.Default:
			target.SetFieldValue(id, field, flag);
			return;
		case ModeKind.Compact:
			target.RemoveField(id, field, flag);
			return;
		case ModeKind.Expanded:
			target.RemoveFieldMatching(id, field, flag);
			return;
		default:
			throw new ArgumentOutOfRangeException("mode", mode, null);
		}
	}

	public void SetSource(IServer server, IEnumerable<string> names)
	{
		this.SetSource(server, null, names);
	}

	/// <summary>
	/// Starts a new result: the view is cleared and takes the display options.
	/// </summary>
	public void SetSource(IServer server, IDocumentStore store, IEnumerable<string> names)
	{
		this.fieldNames.Clear();
		if (names != null)
		{
			this.fieldNames.AddRange(names);
		}
		this.ObserveFont();
		Delegate58 handler = this.started;
		if (handler != null)
		{
			handler();
		}
	}

	public void SetDocuments(IList<BsonDocument> documents)
	{
		Delegate60 handler = this.changed;
		if (handler != null && documents != null)
		{
			handler(documents);
		}
	}

	/// <summary>
	/// Ends the result: the summary goes to the status text, the error (empty on success) to the
	/// view.
	/// </summary>
	public void SetStatus(string error, string summary)
	{
		this.statusText.SetCurrent(string.IsNullOrEmpty(error) ? (summary ?? string.Empty) : error);
		Delegate59 handler = this.finished;
		if (handler != null)
		{
			handler(error ?? string.Empty);
		}
	}

	/// <summary>
	/// A query is about to run: the status says so until SetStatus.
	/// </summary>
	public void BeginQuery()
	{
		this.statusText.SetCurrent("Loading...");
	}

	/// <summary>
	/// The owner closes: no more edits and no more font notifications.
	/// </summary>
	public void Detach()
	{
		this.updater = null;
		if (this.observedSettings != null)
		{
			this.observedSettings.SettingsChanged -= this.OnSettingsChanged;
			this.observedSettings = null;
		}
	}

	public StringValue QueryText()
	{
		return this.statusText;
	}

	public StringValue ProjectionText()
	{
		return this.secondStatusText;
	}

	public IToggleControl ExecuteCommand()
	{
		return this.firstCommand;
	}

	public IToggleControl CancelCommand()
	{
		return this.secondCommand;
	}

	public bool HasSsl()
	{
		return this.Options.ShowArrayLengthInTableView;
	}

	public bool HasAuthentication()
	{
		return this.Options.ShowDocumentIconInTableView;
	}

	public bool HasCompression()
	{
		return this.Options.ShowBinaryIconInTableView;
	}

	public AuthenticationMode AuthMode()
	{
		return (AuthenticationMode)(int)UuidEncodingConverter.ToRepresentation(this.Options.UuidEncoding);
	}

	public DateTimeFormat DateFormat()
	{
		return this.Options.DateTimeFormat;
	}

	/// <summary>
	/// The most text lines one value shows.
	/// </summary>
	public int PageSize()
	{
		return this.Options.TableMaxTextLinesInRow;
	}

	public FieldOrder SortOrder()
	{
		return this.Options.FieldsOrderBy;
	}

	/// <summary>
	/// Font name and size of the documents.
	/// </summary>
	public string DatabaseName()
	{
		return this.Options.FontName;
	}

	public int Limit()
	{
		return this.Options.FontSize;
	}

	/// <summary>
	/// Long values wrap when a value may show on more than one line.
	/// </summary>
	public bool WrapText()
	{
		return this.Options.TableMaxTextLinesInRow > 1;
	}

	public IEnumerable<string> FieldNames()
	{
		return this.fieldNames;
	}

	/// <summary>
	/// Documents can be edited when the owner gave an updater (the view itself waits for the load
	/// to end).
	/// </summary>
	public bool IsEditable()
	{
		return this.updater != null;
	}

	public void AddStarted(Delegate58 handler)
	{
		this.started += handler;
	}

	public void RemoveStarted(Delegate58 handler)
	{
		this.started -= handler;
	}

	public void AddFinished(Delegate59 handler)
	{
		this.finished += handler;
	}

	public void RemoveFinished(Delegate59 handler)
	{
		this.finished -= handler;
	}

	public void AddChanged(Delegate60 handler)
	{
		this.changed += handler;
	}

	public void RemoveChanged(Delegate60 handler)
	{
		this.changed -= handler;
	}

	public void AddFailed(Delegate61 handler)
	{
		this.failed += handler;
	}

	public void RemoveFailed(Delegate61 handler)
	{
		this.failed -= handler;
	}

	private IBsonUpdater Updater()
	{
		if (this.updater == null)
		{
			throw new InvalidOperationException("These documents cannot be edited.");
		}
		return this.updater;
	}

	/// <summary>
	/// A font change in the options reaches the view through the Failed event (font name and size).
	/// </summary>
	private void ObserveFont()
	{
		ViewSettings settings = this.Options;
		if (settings == this.observedSettings)
		{
			return;
		}
		if (this.observedSettings != null)
		{
			this.observedSettings.SettingsChanged -= this.OnSettingsChanged;
		}
		this.observedSettings = settings;
		settings.SettingsChanged += this.OnSettingsChanged;
	}

	private void OnSettingsChanged()
	{
		Delegate61 handler = this.failed;
		if (handler != null)
		{
			handler();
		}
	}
}
