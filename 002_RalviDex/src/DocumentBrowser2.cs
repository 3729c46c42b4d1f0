/*
 * Keeps the documents of one result set for a browser view and forwards them to listeners through
 * events. Each batch is passed on with the current offset, either whole or cut to one page when
 * paging is on. It keeps a status line and the export, refresh, next-page and previous-page
 * commands in step with the held documents. Edits go to an IDocumentEditor2 set through SetMode,
 * and option getters read the host's search settings on each call. CreateIndex (or Clear) must run
 * before batches or edits arrive, since the document list is null until then. Flush detaches from
 * the settings and deactivates every observable.
 */
using MongoDB.Bson; 
using System; 
using System.Collections.Generic; 
 
internal sealed class DocumentBrowser2 : IPageDocumentStore 
{ 
	/// <summary>
	/// Receives the status line built by UpdateStatus.
	/// </summary>
	private TextObservable statusText; 
 
	private TextObservable secondText; 
 
	/// <summary>
	/// UpdateCommands passes true to this command's SetLocked only while at least one document is
	/// held.
	/// </summary>
	private IEditorState exportCommand; 
 
	private readonly IEditorState refreshCommand; 
 
	private IPathReceiver collection; 
 
	private IValueSetter2 filter; 
 
	private IntegerValue pageSizeValue; 
 
	private IEditorState nextPageCommand; 
 
	private IEditorState previousPageCommand; 
 
	private event PageCompletedHandler pageCompleted; 
 
	private event BatchHandler batchReceived; 
 
	private event StringHandler2 statusChanged; 
 
	private event StartHandler started; 
 
	private event CompletedHandler closed; 
 
	private readonly IStorageService storageService; 
 
	private readonly Dispatcher dispatcher; 
 
	private readonly IRefreshable3 refreshable; 
 
	private ICollectionHandle collectionHandle; 
 
	private readonly List<string> names; 
 
	/// <summary>
	/// Holds every document received for the current result set, not just the visible page; stays
	/// null until CreateIndex runs.
	/// </summary>
	private List<BsonDocument> documents; 
 
	private IUserStore userStore; 
 
	private IDocumentEditor2 editor; 
 
	/// <summary>
	/// When false, InsertBatch forwards each batch whole and the status shows a plain count instead
	/// of a range.
	/// </summary>
	private bool paging; 
 
	/// <summary>
	/// Page size captured from the cursor at CreateIndex, on page moves and on page-size changes,
	/// so later cursor edits have no effect until one of those runs.
	/// </summary>
	private int pageSize; 
 
	/// <summary>
	/// Index of the first document on the current page; PreviousPage keeps it from going below
	/// zero.
	/// </summary>
	private int offset; 
 
	public DocumentBrowser2(IStorageService storage, Dispatcher dispatcherService, IRefreshable3 refreshTarget) 
	{ 
		if (storage == null) 
		{ 
			throw new ArgumentNullException(StringLookup.GetString(-1399418927)); 
		} 
		if (dispatcherService == null) 
		{ 
			throw new ArgumentNullException(StringLookup.GetString(-1399418908)); 
		} 
		if (refreshTarget == null) 
		{ 
			throw new ArgumentNullException(StringLookup.GetString(-1399418897)); 
		} 
		storageService = storage; 
		// Flush removes this handler with a new delegate for the same method and instance, which
		// compares equal, so the subscription is removed.
		storageService.Host().GetSearchSettings().AddChangedHandler(new ClosedHandler2(OnSettingsClosed)); 
		dispatcher = dispatcherService; 
		refreshable = refreshTarget; 
		SetFirstQuery(new TextObservable()); 
		SetSecondQuery(new TextObservable()); 
		SetThirdField(new StateNotifier(new PageEndHandler(ExportDocuments))); 
		refreshCommand = new StateNotifier(new PageEndHandler(OnRefresh)); 
		offset = 0; 
		paging = false; 
		// The initial page size comes from the search settings' maximum result count.
		SetCursor(new IntegerValue(storageService.Host().GetSearchSettings().GetMaxResults())); 
		GetCursor().AddChangedHandler(new ValueChangedHandler<int>(OnPageSizeChanged)); 
		SetFirstField(new StateNotifier(new PageEndHandler(NextPage))); 
		SetSecondField(new StateNotifier(new PageEndHandler(PreviousPage))); 
		names = new List<string>(); 
		// documents is still null here, so UpdateCommands passes false to every SetLocked call.
		UpdatePageCaptions(); 
		UpdateCommands(); 
	} 
 
	/// <summary>
	/// Each page button's caption has the current page size between two fixed looked-up strings.
	/// </summary>
	private void UpdatePageCaptions() 
	{ 
		IEditorState next = GetFirstField(); 
		next.SetText($"{StringLookup.GetString(-1399418894)}{GetCursor().GetValue()}{StringLookup.GetString(-1399419133)}"); 
		IEditorState previous = GetSecondField(); 
		previous.SetText($"{StringLookup.GetString(-1399419108)}{GetCursor().GetValue()}{StringLookup.GetString(-1399419133)}"); 
	} 
 
	public void SetMode(IDocumentEditor2 documentEditor) 
	{ 
		editor = documentEditor; 
	} 
 
	public void SetFlag(bool value) 
	{ 
		paging = value; 
		UpdateCommands(); 
	} 
 
	/// <summary>
	/// Needs SetMode and CreateIndex to have run first. The document is appended at the end of the
	/// list, so it may sit past the current page.
	/// </summary>
	public void InsertDocument(BsonDocument document) 
	{ 
		editor.MergeDocument(document); 
		documents.Add(document); 
	} 
 
	/// <summary>
	/// Documents are matched on one looked-up element name. A document without that element is
	/// ignored, and the editor is not told about it. Only the first held document with an equal
	/// value is replaced.
	/// </summary>
	public void UpdateDocument(BsonDocument document) 
	{ 
		if (!document.TryGetElement(StringLookup.GetString(-1399715747), out var idElement)) 
		{ 
			return; 
		} 
		editor.UpdateDocument(document); 
		for (int i = 0; i < documents.Count; i++) 
		{ 
			if (documents[i].TryGetElement(StringLookup.GetString(-1399715747), out var element) && element.Value.Equals(idElement.Value)) 
			{ 
				documents[i] = document; 
				return; 
			} 
		} 
	} 
 
	/// <summary>
	/// Ids go into a SortedList so each one is found and removed once. A duplicate id makes
	/// SortedList.Add throw before anything is removed.
	/// </summary>
	public void RemoveDocuments(IEnumerable<BsonValue> ids) 
	{ 
		SortedList<BsonValue, BsonValue> sortedList = new SortedList<BsonValue, BsonValue>(); 
		foreach (var item in ids) 
		{ 
			sortedList.Add(item, item); 
		} 
		int i = 0; 
		while (i < documents.Count && sortedList.Count != 0) 
		{ 
			if (documents[i].TryGetElement(StringLookup.GetString(-1399715747), out var element)) 
			{ 
				int index = sortedList.IndexOfKey(element.Value); 
				if (index != -1) 
				{ 
					editor.RemoveDocument(element.Value); 
					documents.RemoveAt(i); 
					sortedList.RemoveAt(index); 
					// i is not advanced because the next document has shifted into slot i. For ids
					// [a,b,c] with {b} to remove: a is skipped, b is removed, the id list is then
					// empty and the loop stops.
					continue; 
				} 
			} 
			i++; 
		} 
	} 
 
	/// <summary>
	/// Current returns the editor's result for this one document. All and Filtered apply the change
	/// through the editor and return null.
	/// </summary>
	public BsonDocument FindDocument(BsonDocument document, string field, BsonValue value, ExportScope scope) 
	{ 
		switch (scope) 
		{ 
		case ExportScope.Current: 
			return editor.WithElement(document, field, value); 
		case ExportScope.All: 
			editor.SetElement(field, value); 
			return null; 
		case ExportScope.Filtered: 
			editor.AddElement(field, value); 
			return null; 
		default: 
			throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399419095), scope, (string)null); 
		} 
	} 
 
	public void SetField(BsonDocument document, string field, BsonValue value) 
	{ 
		editor.WithElement(document, field, value); 
	} 
 
	public void SetFlagField(BsonDocument document, string field, bool value, ExportScope scope) 
	{ 
		switch (scope) 
		{ 
		case ExportScope.Current: 
			editor.SetFlag(document, field, value); 
			break; 
		case ExportScope.All: 
			editor.SetBoolElement(field, value); 
			break; 
		case ExportScope.Filtered: 
			editor.AddBoolElement(field, value); 
			break; 
		default: 
			throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399419076), scope, (string)null); 
		} 
	} 
 
	public void DeleteByName(string name) 
	{ 
		// Nothing happens while no collection receiver has been set.
		GetCollection()?.SetPath(name); 
	} 
 
	public void SetValue(string field, BsonValue value) 
	{ 
		GetFilter()?.AddFilterField(field, value); 
	} 
 
	/// <summary>
	/// Starts a new result set: remembers the store and names (null keys leave the names empty),
	/// gives a fresh empty list, resets the offset and takes the page size. pageCompleted then lets
	/// listeners clear what they show.
	/// </summary>
	public void CreateIndex(IUserStore store, IEnumerable<string> keys) 
	{ 
		userStore = store; 
		names.Clear(); 
		if (keys != null) 
		{ 
			names.AddRange(keys); 
		} 
		documents = new List<BsonDocument>(); 
		offset = 0; 
		pageSize = GetCursor().GetValue(); 
		pageCompleted?.Invoke(); 
		UpdateCommands(); 
	} 
 
	public void CreateIndex(IUserStore store, ICollectionHandle handle, IEnumerable<string> keys) 
	{ 
		collectionHandle = handle; 
		// The handle is stored before the reset so ExportDocuments can fall back to its tooltip.
		CreateIndex(store, keys); 
	} 
 
	public void InsertBatch(IList<BsonDocument> batch) 
	{ 
		documents.AddRange(batch); 
		IList<BsonDocument> shown = batch; 
		// With paging on, only documents whose index is below pageSize are forwarded. With
		// pageSize 50, 40 held and a batch of 20: count 60, 40 < 50, so indices 40 to 49 (10
		// documents) are forwarded. Once 50 are held, shown is null and no event is raised.
		if (paging) 
		{ 
			if (documents.Count <= pageSize) 
			{ 
				shown = batch; 
			} 
			else if (documents.Count - batch.Count < pageSize) 
			{ 
				shown = new List<BsonDocument>(); 
				for (int i = documents.Count - batch.Count; i < pageSize; i++) 
				{ 
					shown.Add(documents[i]); 
				} 
			} 
			else 
			{ 
				shown = null; 
			} 
		} 
		if (shown != null) 
		{ 
			batchReceived?.Invoke(shown, offset); 
		} 
	} 
 
	/// <summary>
	/// The default count of -1 means no total is known; UpdateStatus adds a total only when count
	/// &gt; 0.
	/// </summary>
	public void SetLimit(string message, long count = -1L) 
	{ 
		statusChanged?.Invoke(message); 
		UpdateStatus(count); 
		UpdateCommands(); 
	} 
 
	private void UpdateStatus(long count) 
	{ 
		string status; 
		if (!paging) 
		{ 
			status = $"{StringLookup.GetString(-1399419065)}{documents.Count}"; 
			if (count > 0) 
			{ 
				status += $"{StringLookup.GetString(-1399419047)}{count}"; 
			} 
		} 
		else 
		{ 
			// Documents on the current page are min(pageSize, documents left). With 120 held,
			// offset 100 and pageSize 50: shown 20, so the numbers 101, 120 and 120 appear between
			// the fixed strings.
			int shown = (documents.Count - offset >= pageSize) ? pageSize : (documents.Count - offset); 
			status = $"{StringLookup.GetString(-1399419065)}{offset + 1}{StringLookup.GetString(-1399675371)}{offset + shown}{StringLookup.GetString(-1399419030)}{documents.Count}"; 
		} 
		GetFirstQuery().SetValue(status); 
	} 
 
	/// <summary>
	/// Order matters: CreateIndex makes an empty list before InsertBatch and UpdateStatus read it.
	/// The empty batch still raises batchReceived, since 0 &lt;= pageSize, so listeners see an
	/// empty page.
	/// </summary>
	public void Clear() 
	{ 
		collectionHandle = null; 
		editor = null; 
		CreateIndex(null, null); 
		InsertBatch(new BsonDocument[0]); 
		SetLimit(string.Empty); 
	} 
 
	/// <summary>
	/// Returns an empty list, never null, for empty text or any exception while reading, so partial
	/// parses are dropped. reader.WriteTo runs on every path after ReadFrom has been attempted.
	/// </summary>
	public IList<BsonDocument> FindAll(string text) 
	{ 
		List<BsonDocument> list = new List<BsonDocument>(); 
		if (string.IsNullOrEmpty(text)) 
		{ 
			return list; 
		} 
		TextDocumentReader reader = new TextDocumentReader(text); 
		try 
		{ 
			reader.ReadFrom(); 
			BsonDocument bsonDocument; 
			while ((bsonDocument = reader.ToBson()) != null) 
			{ 
				list.Add(bsonDocument); 
			} 
		} 
		catch 
		{ 
			list.Clear(); 
		} 
		finally 
		{ 
			reader.WriteTo(); 
		} 
		return list; 
	} 
 
	/// <summary>
	/// Undoes the constructor: detaches the settings handler, deactivates all seven observables and
	/// commands, then raises closed.
	/// </summary>
	public void Flush() 
	{ 
		storageService.Host().GetSearchSettings().RemoveChangedHandler(new ClosedHandler2(OnSettingsClosed)); 
		GetFirstQuery().Deactivate(); 
		GetSecondQuery().Deactivate(); 
		GetThirdField().Deactivate(); 
		GetFourthField().Deactivate(); 
		GetCursor().Deactivate(); 
		GetFirstField().Deactivate(); 
		GetSecondField().Deactivate(); 
		closed?.Invoke(); 
	} 
 
	public void SetCredentialSet(CredentialSet credentialSet) 
	{ 
		storageService.Host().GetSearchSettings().SetFromDate(credentialSet); 
	} 
 
	private void OnSettingsClosed() 
	{ 
		started?.Invoke(); 
	} 
 
	/// <summary>
	/// The editor's document name is used first, then the collection handle's tooltip; with
	/// neither, no server name is set. Every held document is dispatched, not just the current
	/// page.
	/// </summary>
	private void ExportDocuments() 
	{ 
		if (editor != null) 
		{ 
			dispatcher.SetServerName(editor.GetDocumentName()); 
		} 
		else if (collectionHandle != null) 
		{ 
			dispatcher.SetServerName(collectionHandle.GetTooltip()); 
		} 
		dispatcher.Dispatch(new DocumentBatchReader(documents)); 
	} 
 
	/// <summary>
	/// Re-reads the page size so the offset moves by the size now shown. Nothing bounds the offset
	/// here; the next command's lock comes from offset + pageSize &lt; count in UpdateCommands.
	/// </summary>
	private void NextPage() 
	{ 
		pageSize = GetCursor().GetValue(); 
		offset += pageSize; 
		ShowPage(); 
	} 
 
	private void PreviousPage() 
	{ 
		pageSize = GetCursor().GetValue(); 
		offset -= pageSize; 
		// With offset 30 and pageSize 50, offset becomes -20 and is reset to 0.
		if (offset < 0) 
		{ 
			offset = 0; 
		} 
		ShowPage(); 
	} 
 
	/// <summary>
	/// pageCompleted runs first so listeners clear before the new page arrives. Then up to pageSize
	/// documents from offset are sent, and SetLimit refreshes the status with no total.
	/// </summary>
	private void ShowPage() 
	{ 
		pageCompleted?.Invoke(); 
		UpdateCommands(); 
		List<BsonDocument> list = new List<BsonDocument>(); 
		for (int i = offset; i < documents.Count && list.Count < pageSize; i++) 
		{ 
			list.Add(documents[i]); 
		} 
		batchReceived?.Invoke(list, offset); 
		SetLimit(string.Empty); 
	} 
 
	/// <summary>
	/// While documents is null, every SetLocked gets false. With 120 held, offset 100 and pageSize
	/// 50, next gets false (150 &lt; 120 is false) and previous gets true.
	/// </summary>
	private void UpdateCommands() 
	{ 
		GetThirdField().SetLocked(documents != null && documents.Count != 0); 
		GetCursor().SetSelected(paging); 
		GetFirstField().SetSelected(paging); 
		GetFirstField().SetLocked(documents != null && offset + pageSize < documents.Count); 
		GetSecondField().SetSelected(paging); 
		GetSecondField().SetLocked(documents != null && offset > 0); 
	} 
 
	public TextObservable GetFirstQuery() 
	{ 
		return statusText; 
	} 
 
	private void SetFirstQuery(TextObservable value) 
	{ 
		statusText = value; 
	} 
 
	public TextObservable GetSecondQuery() 
	{ 
		return secondText; 
	} 
 
	private void SetSecondQuery(TextObservable value) 
	{ 
		secondText = value; 
	} 
 
	public IEditorState GetThirdField() 
	{ 
		return exportCommand; 
	} 
 
	private void SetThirdField(IEditorState value) 
	{ 
		exportCommand = value; 
	} 
 
	public IEditorState GetFourthField() 
	{ 
		return refreshCommand; 
	} 
 
	/// <summary>
	/// This getter and the ones after it read the host's search settings on each call, so settings
	/// changes show up without a refresh here.
	/// </summary>
	public bool IsOpen() 
	{ 
		return storageService.Host().GetSearchSettings().GetIncludeHeader(); 
	} 
 
	public bool IsClosed() 
	{ 
		return storageService.Host().GetSearchSettings().GetIncludeFooter(); 
	} 
 
	public bool IsEmpty() 
	{ 
		return storageService.Host().GetSearchSettings().GetIncludeTotals(); 
	} 
 
	public Platform GetPlatform() 
	{ 
		// Maps each of the four RuntimeKind values to the Platform of the same name; any other
		// value throws.
		switch (storageService.Host().GetSearchSettings().GetFormatKind()) 
		{ 
		case RuntimeKind.Native: 
			return Platform.Native; 
		case RuntimeKind.Net: 
			return Platform.Net; 
		case RuntimeKind.Java: 
			return Platform.Java; 
		case RuntimeKind.Python: 
			return Platform.Python; 
		default: 
			throw new ArgumentOutOfRangeException(); 
		} 
	} 
 
	public TimeKind GetStatus() 
	{ 
		return storageService.Host().GetSearchSettings().GetTimeZoneKind(); 
	} 
 
	public int GetTotal() 
	{ 
		return storageService.Host().GetSearchSettings().GetRowLimit(); 
	} 
 
	public SortMode GetInfo() 
	{ 
		return storageService.Host().GetSearchSettings().GetSortOrder(); 
	} 
 
	public CredentialSet GetCredentialSet() 
	{ 
		// Uses the from-date setting if set, else the to-date setting, else Utf8.
		if (storageService.Host().GetSearchSettings().GetFromDate() != CredentialSet.NotSet) 
		{ 
			return storageService.Host().GetSearchSettings().GetFromDate(); 
		} 
		if (storageService.Host().GetSearchSettings().GetToDate() != CredentialSet.NotSet) 
		{ 
			return storageService.Host().GetSearchSettings().GetToDate(); 
		} 
		return CredentialSet.Utf8; 
	} 
 
	public string GetDescription() 
	{ 
		return storageService.Host().GetSearchSettings().GetSelectedName(); 
	} 
 
	public int GetSize() 
	{ 
		return storageService.Host().GetSearchSettings().GetPageSize(); 
	} 
 
	public bool HasEditor() 
	{ 
		return editor != null; 
	} 
 
	public IEnumerable<string> GetNames() 
	{ 
		return names; 
	} 
 
	public bool IsValid() 
	{ 
		// True when no user store was given; otherwise the store's logger decides.
		return userStore == null || userStore.GetLogger().IsEnabled(); 
	} 
 
	public IPathReceiver GetCollection() 
	{ 
		return collection; 
	} 
 
	public void SetCollection(IPathReceiver value) 
	{ 
		collection = value; 
	} 
 
	public IValueSetter2 GetFilter() 
	{ 
		return filter; 
	} 
 
	public void SetFilter(IValueSetter2 value) 
	{ 
		filter = value; 
	} 
 
	public IntegerValue GetCursor() 
	{ 
		return pageSizeValue; 
	} 
 
	private void SetCursor(IntegerValue value) 
	{ 
		pageSizeValue = value; 
	} 
 
	public IEditorState GetFirstField() 
	{ 
		return nextPageCommand; 
	} 
 
	private void SetFirstField(IEditorState value) 
	{ 
		nextPageCommand = value; 
	} 
 
	public IEditorState GetSecondField() 
	{ 
		return previousPageCommand; 
	} 
 
	private void SetSecondField(IEditorState value) 
	{ 
		previousPageCommand = value; 
	} 
 
	public void AddCompleteHandler(PageCompletedHandler value) 
	{ 
		pageCompleted += value; 
	} 
 
	public void RemoveCompleteHandler(PageCompletedHandler value) 
	{ 
		pageCompleted -= value; 
	} 
 
	/// <summary>
	/// Despite its name, this subscribes to batchReceived, which carries each forwarded batch with
	/// its offset.
	/// </summary>
	public void AddErrorHandler(BatchHandler value) 
	{ 
		batchReceived += value; 
	} 
 
	public void RemoveErrorHandler(BatchHandler value) 
	{ 
		batchReceived -= value; 
	} 
 
	/// <summary>
	/// Subscribes to statusChanged, raised with each SetLimit message.
	/// </summary>
	public void AddProgressHandler(StringHandler2 value) 
	{ 
		statusChanged += value; 
	} 
 
	public void RemoveProgressHandler(StringHandler2 value) 
	{ 
		statusChanged -= value; 
	} 
 
	public void AddStartHandler(StartHandler value) 
	{ 
		started += value; 
	} 
 
	public void RemoveStartHandler(StartHandler value) 
	{ 
		started -= value; 
	} 
 
	public void AddCloseHandler(CompletedHandler value) 
	{ 
		closed += value; 
	} 
 
	public void RemoveCloseHandler(CompletedHandler value) 
	{ 
		closed -= value; 
	} 
 
	private void OnRefresh() 
	{ 
		refreshable.Reload(); 
	} 
 
	private void OnPageSizeChanged(int value) 
	{ 
		// The argument is ignored and the cursor is read again. The offset is kept, and the page
		// is redrawn only when documents are held.
		pageSize = GetCursor().GetValue(); 
		UpdatePageCaptions(); 
		if (documents != null && documents.Count != 0) 
		{ 
			ShowPage(); 
		} 
	} 
} 
