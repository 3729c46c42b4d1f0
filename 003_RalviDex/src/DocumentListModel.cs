/*
 * Holds the BSON documents shown in a table view and answers display questions from the
 * workspace's table-editor options. LoadDocuments replaces the list and raises stateChanged with
 * the Load kind to every subscriber. The refresh action built in the constructor submits this
 * model to the event bus. The option getters read the workspace options on every call, so they
 * return the current settings, not those at construction.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

internal class DocumentListModel : IDocumentBatch, IDocumentLoader
{
	private bool isLoaded;

	private IToggleControl refreshAction;

	private ModelEventHandler stateChanged;

	private List<BsonDocument> documents;

	private readonly IWorkspace workareaModel;

	private readonly IEventBus eventBus;

	public DocumentListModel(IWorkspace workareaModel, IEventBus eventBus)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		this.workareaModel = workareaModel;
		this.eventBus = eventBus;
		// The refresh action wraps PublishRefresh, so triggering it hands the whole model to the
		// event bus.
		SetRefreshAction(new ChangeNotifier(PublishRefresh));
	}

	/// <summary>
	/// The list is stored by reference, not copied, and isLoaded is left unchanged; that flag moves
	/// only through SetIsLoaded.
	/// </summary>
	public void LoadDocuments(List<BsonDocument> list)
	{
		documents = list;
		RaiseStateChanged(ModelCommandKind.Load);
	}

	public List<BsonDocument> Documents()
	{
		return documents;
	}

	public IEnumerable<BsonDocument> GetDocuments()
	{
		return documents;
	}

	/// <summary>
	/// Field paths are computed from whatever list LoadDocuments last stored.
	/// </summary>
	public async Task<IEnumerable<string>> GetNamesAsync()
	{
		return await BsonConverter.GetFieldPathsAsync(documents, 1000);
	}

	public void SetNames(IEnumerable<string> names)
	{
	}

	public bool IsLoaded()
	{
		return isLoaded;
	}

	public void SetIsLoaded(bool value)
	{
		isLoaded = value;
	}

	public IToggleControl RefreshAction()
	{
		return refreshAction;
	}

	private void SetRefreshAction(IToggleControl value)
	{
		refreshAction = value;
	}

	public bool HasSsl()
	{
		return workareaModel.GetOptions().GetTableEditorOptions().ShowArrayLengthInTableView;
	}

	public bool HasAuthentication()
	{
		return workareaModel.GetOptions().GetTableEditorOptions().ShowDocumentIconInTableView;
	}

	public bool HasCompression()
	{
		return workareaModel.GetOptions().GetTableEditorOptions().ShowBinaryIconInTableView;
	}

	public AuthenticationMode AuthMode()
	{
		// The setting's UUID encodings (shown as is, .Net, Java, Python) in the order of the modes.
		return (AuthenticationMode)(int)UuidEncodingConverter.ToRepresentation(workareaModel.GetOptions().GetTableEditorOptions().UuidEncoding);
	}

	public DateTimeFormat ConnectionType()
	{
		return workareaModel.GetOptions().GetTableEditorOptions().DateTimeFormat;
	}

	public FieldOrder ReadPreference()
	{
		return workareaModel.GetOptions().GetTableEditorOptions().FieldsOrderBy;
	}

	private void PublishRefresh()
	{
		eventBus.Submit(this);
	}

	private void RaiseStateChanged(ModelCommandKind kind)
	{
		stateChanged?.Invoke(new StateChangedArgs(kind));
	}

	/// <summary>
	/// Subscribes without a lock: the handler is combined with the delegate read earlier, and the
	/// result is stored only if the field still holds that delegate. If another thread swapped it
	/// in the meantime, the loop retries with the newer value, so neither subscription is lost.
	/// </summary>
	public void AddStateChanged(ModelEventHandler handler)
	{
		ModelEventHandler val = stateChanged;
		while (true)
		{
			ModelEventHandler val2 = val;
			ModelEventHandler value = (ModelEventHandler)Delegate.Combine(val2, handler);
			val = Interlocked.CompareExchange(ref stateChanged, value, val2);
			if ((object)val == val2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Same retry loop as AddStateChanged, but it removes the handler instead of combining it.
	/// </summary>
	public void RemoveStateChanged(ModelEventHandler handler)
	{
		ModelEventHandler val = stateChanged;
		while (true)
		{
			ModelEventHandler val2 = val;
			ModelEventHandler value = (ModelEventHandler)Delegate.Remove(val2, handler);
			val = Interlocked.CompareExchange(ref stateChanged, value, val2);
			if ((object)val == val2)
			{
				break;
			}
		}
	}
}
