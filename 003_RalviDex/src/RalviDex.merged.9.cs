using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using MongoDB.Bson;

/// <summary>
/// Holds the state of one operation for display. Index is fixed at construction, and every other
/// member can be set freely. The string fields start empty rather than null, and the BsonDocument
/// fields start null.
/// </summary>
internal class OperationProgress
{
	private readonly int index;

	private string title = string.Empty;

	private string description = string.Empty;

	private long startTicks;

	private int selectedIndex = -1;

	private bool isCancelled;

	private long endTicks;

	private string source = string.Empty;

	private string target = string.Empty;

	private string scope = string.Empty;

	private string label = string.Empty;

	private BsonDocument filterDocument;

	private BsonDocument projectionDocument;

	private BsonDocument sortDocument;

	private BsonDocument optionsDocument;

	private string status = string.Empty;

	private long completed;

	private long total;

	private bool isRunning;

	internal int Index => index;

	internal string Title
	{
		get
		{
			return title;
		}
		set
		{
			title = value;
		}
	}

	internal string Description
	{
		get
		{
			return description;
		}
		set
		{
			description = value;
		}
	}

	internal long StartTicks
	{
		get
		{
			return startTicks;
		}
		set
		{
			startTicks = value;
		}
	}

	internal int SelectedIndex
	{
		get
		{
			return selectedIndex;
		}
		set
		{
			selectedIndex = value;
		}
	}

	internal bool IsCancelled
	{
		get
		{
			return isCancelled;
		}
		set
		{
			isCancelled = value;
		}
	}

	internal long EndTicks
	{
		get
		{
			return endTicks;
		}
		set
		{
			endTicks = value;
		}
	}

	internal string Source
	{
		get
		{
			return source;
		}
		set
		{
			source = value;
		}
	}

	internal string Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}

	internal string Scope
	{
		get
		{
			return scope;
		}
		set
		{
			scope = value;
		}
	}

	internal string Label
	{
		get
		{
			return label;
		}
		set
		{
			label = value;
		}
	}

	internal BsonDocument FilterDocument
	{
		get
		{
			return filterDocument;
		}
		set
		{
			filterDocument = value;
		}
	}

	internal BsonDocument ProjectionDocument
	{
		get
		{
			return projectionDocument;
		}
		set
		{
			projectionDocument = value;
		}
	}

	internal BsonDocument SortDocument
	{
		get
		{
			return sortDocument;
		}
		set
		{
			sortDocument = value;
		}
	}

	internal BsonDocument OptionsDocument
	{
		get
		{
			return optionsDocument;
		}
		set
		{
			optionsDocument = value;
		}
	}

	internal string Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}

	internal long Completed
	{
		get
		{
			return completed;
		}
		set
		{
			completed = value;
		}
	}

	internal long Total
	{
		get
		{
			return total;
		}
		set
		{
			total = value;
		}
	}

	internal bool IsRunning
	{
		get
		{
			return isRunning;
		}
		set
		{
			isRunning = value;
		}
	}

	internal string IndexLabel
	{
		get
		{
			// SelectedIndex starts at -1, and any negative value renders as an empty label.
			if (SelectedIndex < 0)
			{
				return string.Empty;
			}
			return SelectedIndex.ToString(CultureInfo.InvariantCulture);
		}
	}

	internal string ProgressText
	{
		get
		{
			// A zero Total shows no text at all. Without this check the division below would throw
			// DivideByZeroException.
			if (Total == 0L)
			{
				return string.Empty;
			}
			// Percentage is truncated, not rounded: Completed 1, Total 3 gives 33%. The product
			// Completed * 100 is formed in long before dividing, so it can overflow when Completed
			// exceeds long.MaxValue / 100.
			return $"{(int)(Completed * 100 / Total)}%";
		}
	}

	internal OperationProgress(int index)
	{
		this.index = index;
	}
}
/// <summary>
/// Pairs a status text with a hint. Neither may be null; the hint defaults to an empty string.
/// </summary>
internal class StatusHint
{
	private readonly string text;

	private readonly string hint;

	internal StatusHint(string text, string hint = "")
	{
		if (text == null)
		{
			throw new ArgumentNullException("text");
		}
		if (hint == null)
		{
			throw new ArgumentNullException("hint");
		}
		this.text = text;
		this.hint = hint;
	}

	[SpecialName]
	internal string Text()
	{
		return text;
	}

	[SpecialName]
	internal string Hint()
	{
		return hint;
	}
}
/// <summary>
/// Base for commands. Refresh2 raises the refreshing event and Refreshed raises the refreshed
/// event. In both, the virtual hook runs before any subscribers.
/// </summary>
internal abstract class CommandBase : IRequestPipeline
{
	private readonly IToggleControl primaryCommand;

	private readonly IToggleControl secondaryCommand;

	private RefreshingHandler refreshingHandler;

	private PushHandler refreshedHandler;

	public abstract void Execute();

	protected CommandBase()
	{
		// Execute is abstract, so this delegate binds to the derived override while the base
		// constructor runs. Derived fields are not yet assigned at this point, so the delegate
		// must not be invoked until construction is complete.
		this.primaryCommand = new ChangeNotifier(Execute);
		this.secondaryCommand = new ChangeNotifier(Refreshed);
	}

	public void Refresh2()
	{
		OnRefreshing();
		// The handler is copied into a local so that a concurrent RemoveRefreshing cannot null it
		// between the check and the call.
		RefreshingHandler handler = refreshingHandler;
		if (handler != null)
		{
			handler();
		}
	}

	public void Refreshed()
	{
		OnRefreshed();
		// The handler is copied into a local for the same reason as in Refresh2.
		PushHandler handler = refreshedHandler;
		if (handler != null)
		{
			handler();
		}
	}

	protected virtual void OnRefreshing()
	{
	}

	protected virtual void OnRefreshed()
	{
	}

	[SpecialName]
	public virtual bool CanExecute()
	{
		return true;
	}

	[SpecialName]
	public IToggleControl PrimaryCommand()
	{
		return this.primaryCommand;
	}

	[SpecialName]
	public IToggleControl SecondaryCommand()
	{
		return this.secondaryCommand;
	}

	[SpecialName]
	public void AddRefreshing(RefreshingHandler value)
	{
		// Lock-free subscribe loop. If another thread swapped the delegate after it was read,
		// CompareExchange returns that newer value and the combine is retried against it.
		RefreshingHandler current = this.refreshingHandler;
		while (true)
		{
			RefreshingHandler original = current;
			RefreshingHandler combined = (RefreshingHandler)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange(ref this.refreshingHandler, combined, original);
			if ((object)current == original)
			{
				break;
			}
		}
	}

	[SpecialName]
	public void RemoveRefreshing(RefreshingHandler value)
	{
		// Lock-free unsubscribe loop, using the same retry rule as AddRefreshing. Removing a
		// handler that is not subscribed leaves the list unchanged.
		RefreshingHandler current = this.refreshingHandler;
		while (true)
		{
			RefreshingHandler original = current;
			RefreshingHandler remaining = (RefreshingHandler)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange(ref this.refreshingHandler, remaining, original);
			if ((object)current == original)
			{
				break;
			}
		}
	}

	[SpecialName]
	public void AddRefreshed(PushHandler value)
	{
		PushHandler current = this.refreshedHandler;
		while (true)
		{
			PushHandler original = current;
			PushHandler combined = (PushHandler)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange(ref this.refreshedHandler, combined, original);
			if ((object)current == original)
			{
				break;
			}
		}
	}

	[SpecialName]
	public void RemoveRefreshed(PushHandler value)
	{
		PushHandler current = this.refreshedHandler;
		while (true)
		{
			PushHandler original = current;
			PushHandler remaining = (PushHandler)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange(ref this.refreshedHandler, remaining, original);
			if ((object)current == original)
			{
				break;
			}
		}
	}
}
/// <summary>
/// Removes a batch of views from the workspace. SetItems must be called first, because Execute and
/// ItemNames read items, which is null until then.
/// </summary>
internal class BatchOperation : CommandBase, IItemSet, IRequestPipeline
{
	private List<IDocumentStore> items;

	private readonly IWorkspace workspace;

	private readonly IErrorLogger errorLogger;

	public BatchOperation(IWorkspace workspace, IErrorLogger errorLogger)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workspace = workspace;
		this.errorLogger = errorLogger;
	}

	public override void Execute()
	{
		IEnumerator<IDocumentStore> enumerator = items.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				IDocumentStore current = enumerator.Current;
				// Each removal has its own try block, so one failing view is logged and the rest
				// are still removed. Refreshed then fires once the whole batch is done.
				try
				{
					workspace.RemoveView(current);
				}
				catch (Exception exception)
				{
					errorLogger.LogException(exception);
				}
			}
		}
		finally
		{
			if (enumerator != null)
			{
				enumerator.Dispose();
			}
		}
		Refreshed();
	}

	public void SetItems(IEnumerable<IDocumentStore> items)
	{
		// The input is copied with ToList, so later changes to the caller's sequence do not alter
		// the batch.
		this.items = items.ToList();
		Refresh2();
	}

	[SpecialName]
	public IEnumerable<string> ItemNames()
	{
		return items.Select((IDocumentStore item) => item.Title);
	}
}
/// <summary>
/// Builds a new view from a name, a source collection, a pipeline and collation options. It can
/// either create the view or show its shell script.
/// </summary>
internal class QueryEditorPresenter : CommandBase, IAuditLog, IRequestPipeline
{
	private readonly ChangeNotifier exportCommand;

	private readonly StringValue collectionText;

	private StringListValue selectedItem;

	private readonly StringValue pipelineText;

	private readonly IDocumentSink resultsPanel;

	private IMongoRepository repository;

	private readonly IWorkspace workspace;

	private readonly IItemList itemList;

	private readonly IErrorLogger errorLogger;

	private readonly IShowCommandAction showCommandAction;

	public QueryEditorPresenter(IWorkspace workspace, IItemList itemList, IErrorLogger errorLogger, IShowCommandAction showCommandAction)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (itemList == null)
		{
			throw new ArgumentNullException("dbExplorerTreeModel");
		}
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		if (showCommandAction == null)
		{
			throw new ArgumentNullException("showCommandAction");
		}
		this.workspace = workspace;
		this.itemList = itemList;
		this.errorLogger = errorLogger;
		this.showCommandAction = showCommandAction;
		exportCommand = new ChangeNotifier(ShowScript);
		collectionText = new StringValue();
		CollectionText().AddChanging(OnNameChanging);
		pipelineText = new StringValue();
		resultsPanel = new FieldEditorModel();
	}

	/// <summary>
	/// Must run before Execute or ShowScript, since both use repository and SelectedItem. The
	/// source-change subscription is attached here because selectedItem is created here and not in
	/// the constructor.
	/// </summary>
	public void Load(IMongoRepository repository, string sourceName)
	{
		this.repository = repository;
		CollectionText().SetCurrent(repository.Views.MakeUniqueName("view", true));
		SetSelectedItem(new StringListValue(sourceName, repository.Collections.GetNames()));
		SelectedItem().AddChanging(OnSourceChanging);
		PipelineText().SetCurrent("[\r\n  { $collStats : { } },\r\n  { $project : { } },\r\n  { $match : { } },\r\n  { $redact : { } },\r\n  { $limit : { } },\r\n  { $skip : { } },\r\n  { $unwind : { } },\r\n  { $group : { } },\r\n  { $sample : { } },\r\n  { $sort : { } },\r\n  { $geoNear : { } },\r\n  { $lookup : { } },                                                                                                                                                                    \r\n  { $out : { } },\r\n  { $indexStats : { } },\r\n  { $facet : { } },\r\n  { $bucket : { } },\r\n  { $bucketAuto : { } },\r\n  { $sortByCount : { } },\r\n  { $addFields : { } },\r\n  { $replaceRoot : { } },\r\n  { $count : { } },\r\n  { $graphLookup : { } }\r\n]");
		ResultsPanel().Populate(new CollationOptions());
		// The name and source are set before this call, so the enabled state reflects the
		// prefilled values.
		UpdateCommandState();
		Refresh2();
	}

	public override void Execute()
	{
		try
		{
			ViewProperties viewProperties = BuildViewProperties();
			IDocumentStore view = workspace.AddView(repository, viewProperties);
			// Execute and ShowScript both build the view properties first, so a pipeline text that
			// BsonConverter cannot parse throws there and is caught and logged.
			itemList.SetLocked(view, true);
			Refreshed();
		}
		catch (Exception exception)
		{
			errorLogger.LogException(exception);
		}
	}

	private void UpdateCommandState()
	{
		// Create and export are enabled together, and only when there is a name and a non-empty
		// source selection. SelectedItem stays null until Load runs.
		bool enabled = !CollectionText().IsEmpty() && SelectedItem() != null && !SelectedItem().IsEmpty();
		PrimaryCommand().SetChecked(enabled);
		ExportCommand().SetChecked(enabled);
	}

	private ViewProperties BuildViewProperties()
	{
		ViewProperties properties = new ViewProperties();
		properties.SetName(CollectionText().Current());
		properties.ViewOn = SelectedItem().Current();
		properties.Pipeline = BsonConverter.ParseArray(PipelineText().Current());
		ResultsPanel().Collect(properties.Collation);
		return properties;
	}

	private void ShowScript()
	{
		try
		{
			ViewProperties viewProperties = BuildViewProperties();
			string text = new ViewScriptBuilder().CreateScript(viewProperties, ScriptFormat.Shell);
			showCommandAction.Show(text);
		}
		catch (Exception exception)
		{
			errorLogger.LogException(exception);
		}
	}

	[SpecialName]
	public ChangeNotifier ExportCommand()
	{
		return exportCommand;
	}

	[SpecialName]
	public StringValue CollectionText()
	{
		return collectionText;
	}

	[SpecialName]
	public StringListValue SelectedItem()
	{
		return selectedItem;
	}

	[SpecialName]
	private void SetSelectedItem(StringListValue value)
	{
		selectedItem = value;
	}

	[SpecialName]
	public StringValue PipelineText()
	{
		return pipelineText;
	}

	[SpecialName]
	public IDocumentSink ResultsPanel()
	{
		return resultsPanel;
	}

	private void OnNameChanging(string value)
	{
		UpdateCommandState();
	}

	private void OnSourceChanging(string value)
	{
		UpdateCommandState();
	}
}
