/*
 * Loads a status document from the bound user store on a background task, splits it into named
 * sub-documents, and tracks which name is selected so the selected document can be copied to the
 * clipboard as JSON or dispatched. AddBatchItem must supply the user store before Reset, which
 * subscribes to storage changes and starts the first load. ResetBatch clears the state, raises
 * batchFinish, and runs LoadDocument off the UI thread. OnLoadCompleted then runs on the caller's
 * synchronization context and raises batchStart on success or batchDone on failure. Execute
 * detaches the change handler and drops all three callback lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MongoDB.Bson;

internal sealed class DocumentBrowser3 : CommandBase2, IBatchWriter2, IDataNode {
	/// <summary>
	/// Parallel to batchDocuments: the name at index i labels the document at index i.
	/// </summary>
	private string[] batchNames;

	private BsonDocument[] batchDocuments;

	/// <summary>
	/// Name of the selected entry; empty means nothing is selected.
	/// </summary>
	private string batchToken;

	/// <summary>
	/// True from the start of ResetBatch until OnLoadCompleted runs.
	/// </summary>
	private bool loading;

	/// <summary>
	/// Message of the exception from the last load, or empty when it succeeded.
	/// </summary>
	private string batchStatus;

	private FinishCallback batchFinish;

	private FinishCallback batchStart;

	private FinishCallback batchDone;

	private readonly IStorageService storageService;

	private readonly Dispatcher dispatcher;

	private IUserStore userStore;

	public string[] GetBatchNames()
	{
		return batchNames;
	}

	private void SetBatchNames(string[] value)
	{
		batchNames = value;
	}

	public BsonDocument[] GetBatchDocuments()
	{
		return batchDocuments;
	}

	private void SetBatchDocuments(BsonDocument[] value)
	{
		batchDocuments = value;
	}

	public string GetBatchToken()
	{
		return batchToken;
	}

	public void SetBatchToken(string value)
	{
		batchToken = value;
	}

	public bool IsLoading()
	{
		return loading;
	}

	private void SetLoading(bool value)
	{
		loading = value;
	}

	public string GetBatchStatus()
	{
		return batchStatus;
	}

	private void SetBatchStatus(string value)
	{
		batchStatus = value;
	}

	public void AddBatchFinish(FinishCallback value)
	{
		// Lock-free add: combines with the current list and retries when CompareExchange shows
		// that another thread replaced the field in between. The five other add and remove methods
		// use the same loop.
		FinishCallback obj = batchFinish;
		FinishCallback a;
		do
		{
			a = obj;
			FinishCallback value2 = (FinishCallback)Delegate.Combine(a, value);
			obj = Interlocked.CompareExchange(ref batchFinish, value2, a);
		}
		while (obj != a);
	}

	public void RemoveBatchFinish(FinishCallback value)
	{
		FinishCallback obj = batchFinish;
		FinishCallback a;
		do
		{
			a = obj;
			FinishCallback value2 = (FinishCallback)Delegate.Remove(a, value);
			obj = Interlocked.CompareExchange(ref batchFinish, value2, a);
		}
		while (obj != a);
	}

	public void AddBatchStart(FinishCallback value)
	{
		FinishCallback obj = batchStart;
		FinishCallback a;
		do
		{
			a = obj;
			FinishCallback value2 = (FinishCallback)Delegate.Combine(a, value);
			obj = Interlocked.CompareExchange(ref batchStart, value2, a);
		}
		while (obj != a);
	}

	public void RemoveBatchStart(FinishCallback value)
	{
		FinishCallback obj = batchStart;
		FinishCallback a;
		do
		{
			a = obj;
			FinishCallback value2 = (FinishCallback)Delegate.Remove(a, value);
			obj = Interlocked.CompareExchange(ref batchStart, value2, a);
		}
		while (obj != a);
	}

	public void AddBatchDone(FinishCallback value)
	{
		FinishCallback obj = batchDone;
		FinishCallback a;
		do
		{
			a = obj;
			FinishCallback value2 = (FinishCallback)Delegate.Combine(a, value);
			obj = Interlocked.CompareExchange(ref batchDone, value2, a);
		}
		while (obj != a);
	}

	public void RemoveBatchDone(FinishCallback value)
	{
		FinishCallback obj = batchDone;
		FinishCallback a;
		do
		{
			a = obj;
			FinishCallback value2 = (FinishCallback)Delegate.Remove(a, value);
			obj = Interlocked.CompareExchange(ref batchDone, value2, a);
		}
		while (obj != a);
	}

	public DocumentBrowser3(IStorageService bindingDataSource, Dispatcher databaseDesign)
	{
		if (bindingDataSource == null)
		{
			throw new ArgumentNullException("bindingDataSource");
		}
		if (databaseDesign == null)
		{
			throw new ArgumentNullException("databaseDesign");
		}
		storageService = bindingDataSource;
		dispatcher = databaseDesign;
		// Status and token start empty so that the string.Empty checks elsewhere hold before the
		// first load.
		SetBatchStatus(string.Empty);
		SetBatchToken(string.Empty);
	}

	public override void Reset()
	{
		storageService.AddChangedHandler(OnEntryChanged);
		// userStore is read here, so AddBatchItem must be called first or this throws a
		// NullReferenceException.
		SetText(userStore.GetTooltip() + ", " + "collection");
		ResetBatch();
		base.Reset();
	}

	public void AddBatchItem(IUserStore documentSource)
	{
		userStore = documentSource;
	}

	public void ResetBatch()
	{
		SetLoading(value: true);
		// Empty arrays replace the old data, so readers never see stale entries while the load
		// runs.
		SetBatchNames(new string[0]);
		SetBatchDocuments(new BsonDocument[0]);
		SetBatchStatus(string.Empty);
		batchFinish?.Invoke();
		Task task = new Task(LoadDocument);
		// This throws if the calling thread has no synchronization context, so ResetBatch must be
		// called from a thread that has one, such as the UI thread.
		TaskScheduler fromCurrentSynchronizationContext = TaskScheduler.FromCurrentSynchronizationContext();
		task.ContinueWith(OnLoadCompleted, fromCurrentSynchronizationContext);
		task.Start();
	}

	public bool IsBatchOpen()
	{
		return !IsLoading();
	}

	public void FlushBatch()
	{
		BsonDocument bsonDocument = FindSelectedDocument();
		if (bsonDocument != null)
		{
			Clipboard.SetText(ConvertToJson(bsonDocument));
		}
	}

	public bool IsBatchEmpty()
	{
		// True only when loading has finished with at least one entry and a selection.
		// IsBatchCommitted repeats this test.
		return !IsLoading() && GetBatchNames().Length != 0 && GetBatchToken() != string.Empty;
	}

	public void CommitBatch()
	{
		BsonDocument bsonDocument = FindSelectedDocument();
		if (bsonDocument != null)
		{
			DocumentBatch2 value = new DocumentBatch2(bsonDocument);
			// The server name is set before Dispatch so the dispatch uses the selected entry's
			// name.
			dispatcher.SetServerName(GetBatchToken());
			dispatcher.Dispatch(value);
		}
	}

	public bool IsBatchCommitted()
	{
		return !IsLoading() && GetBatchNames().Length != 0 && GetBatchToken() != string.Empty;
	}

	private void OnEntryChanged(INodeBase _param1, ChangeKind _param2)
	{
		// Only changes to this instance's own store count, and only when the store is disabled or
		// a property value changed.
		if (_param1 == userStore && (!userStore.IsEnabled() || _param2 == ChangeKind.PropertyValueChanged))
		{
			Deactivate();
		}
	}

	/// <summary>
	/// Returns the first document whose name equals the token, or null when the token is empty or
	/// unmatched, as it is during a load.
	/// </summary>
	private BsonDocument FindSelectedDocument()
	{
		for (int i = 0; i < GetBatchNames().Length; i++)
		{
			if (GetBatchNames()[i] == GetBatchToken())
			{
				return GetBatchDocuments()[i];
			}
		}
		return null;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Execute()
	{
		storageService.RemoveChangedHandler(OnEntryChanged);
		batchDone = null;
		batchStart = null;
		batchFinish = null;
	}

	protected override string GetTitle2()
	{
		return ElementHelpers.BuildDescription(GetStyle());
	}

	/// <summary>
	/// Each top-level element holding a document becomes its own entry. Every other element is
	/// formatted and gathered into one combined entry at index 0. For example, {host:"a", mem:{..},
	/// net:{..}} gives the names ["document","mem","net"], and the first document is {host:"a"}.
	/// </summary>
	private void SplitDocument(BsonDocument document)
	{
		List<string> list = new List<string>();
		List<BsonDocument> list2 = new List<BsonDocument>();
		BsonDocument bsonDocument = new BsonDocument();
		foreach (BsonElement item in document)
		{
			if (item.Value.BsonType == BsonType.Document)
			{
				list.Add(item.Name);
				list2.Add((BsonDocument)item.Value);
			}
			else
			{
				bsonDocument.Add(FormatElement(item));
			}
		}
		if (bsonDocument.ElementCount > 0)
		{
			list.Insert(0, "document");
			list2.Insert(0, bsonDocument);
		}
		// The prior selection survives a reload if its name still exists. Otherwise the first
		// entry is chosen, or empty if there are no entries.
		if (GetBatchToken() == string.Empty || list.IndexOf(GetBatchToken()) == -1)
		{
			SetBatchToken((list.Count > 0) ? list[0] : string.Empty);
		}
		SetBatchNames(list.ToArray());
		SetBatchDocuments(list2.ToArray());
	}

	private BsonElement FormatElement(BsonElement element)
	{
		switch (element.Name)
		{
		case "createdAt":
		case "updatedAt":
		{
			// These values are treated as seconds and scaled to milliseconds. For example, 5
			// becomes FormatMilliseconds(5000) + "(5)".
			long num2 = BsonConverter.ToLongValue(element.Value);
			return new BsonElement(element.Name, TextHelpers2.FormatMilliseconds(num2 * 1000) + "(" + num2 + ")");
		}
		case "__operationId":
		{
			long num = BsonConverter.ToLongValue(element.Value);
			return new BsonElement(element.Name, TextHelpers2.FormatMilliseconds(num) + "(" + num + ")");
		}
		default:
			return element;
		}
	}

	private string ConvertToJson(BsonDocument document)
	{
		SearchSettings databaseConfiguration = storageService.Host().GetSearchSettings();
		// The converter is rebuilt on each call, so changes to the host's format and time-zone
		// settings take effect on the next copy.
		BsonConverter bsonConverter = new BsonConverter(LanguageConverter.ToRuntimeKind(databaseConfiguration.GetFormatKind()), databaseConfiguration.GetTimeZoneKind());
		return bsonConverter.ToJson(document);
	}

	public override Color? GetColor()
	{
		return userStore?.GetConnection()?.GetHighlightColor();
	}

	public override Account GetStyle()
	{
		return userStore;
	}

	private void LoadDocument()
	{
		try
		{
			// An exception is stored in batchStatus instead of faulting the task, which leaves the
			// arrays empty from ResetBatch.
			BsonDocument document = userStore.GetServerStatus();
			SplitDocument(document);
		}
		catch (Exception ex)
		{
			SetBatchStatus(ex.Message);
		}
	}

	private void OnLoadCompleted(Task task)
	{
		SetLoading(value: false);
		// On failure the selection is cleared, so IsBatchEmpty and IsBatchCommitted report false.
		if (GetBatchStatus() != string.Empty)
		{
			SetBatchToken(string.Empty);
			batchDone?.Invoke();
			return;
		}
		batchStart?.Invoke();
	}
}
