using System;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

internal class DuplicateCollectionCommand : CommandBase, IInitializableCommand, IRequestPipeline {
    public DuplicateCollectionCommand(IWorkspace workareaModel, IDiContainer diContainer) {
        if (workareaModel == null)
            throw new ArgumentNullException("workareaModel");
        if (diContainer == null)
            throw new ArgumentNullException("diContainer");
        this.workareaModel = workareaModel;
        this.diContainer = diContainer;
    }

    public override void Execute() {
        var db = this.table.GetDatabase;
        var command = new BsonDocument();
        // The names are spliced into a JavaScript string literal, so backslashes and double quotes
        // are escaped first; without that a name containing a quote would end the literal early
        // and change the script.
        string cs = string.Format("function() {{ return db.getCollection(\"{0}\").copyTo(\"{1}\");}}", EscapeScriptString(GetCollectionName()), EscapeScriptString(GetTargetName()));
        command.Add("eval", new BsonJavaScript(cs));
        try {
            BsonDocument bsonDocument = db.Transform(command);
            // Refreshed runs before the message box and before the new collection is loaded into
            // the workspace, so the command's own state is settled even if the user leaves the
            // dialog open.
            this.Refreshed();
            var dialog = this.diContainer.Resolve<IMessageBox>();
            string message = string.Format("Collection '{0}' has been successfully duplicated.", GetCollectionName());
            BsonElement bsonElement;
            // The reply is read only if it has a numeric "retval"; a missing or non-numeric value
            // still reports success, just without a document count.
            if (bsonDocument.TryGetElement("retval", out bsonElement) && bsonElement.Value.IsNumeric)
                message += string.Format("\r\n{0} documents has been copied.", bsonElement.Value.ToInt64());
            dialog.ShowMessage(message, "OK", "Information");
            this.workareaModel.FindCollection(db, GetTargetName());
        }
        catch (Exception e) {
            this.diContainer.Resolve<IErrorLogger>().LogMessage(e.Message);
        }
    }

    public void Initialize(IMongoStore table) {
        this.table = table;
        this.SetCollectionName(table.Title);
        // The target defaults to a unique name derived from the source collection name, so an
        // immediate Execute does not collide with an existing collection.
        this.SetTargetName(table.GetDatabase.Collections.MakeUniqueName(table.Title, true));
        this.Refresh2();
    }

    /// <summary>
    /// Only an empty name blocks execution; a null name passes this check.
    /// </summary>
    public bool CanExecute3() {
        return this.GetCollectionName() != string.Empty;
    }

    private void DuplicateInBackground(IMongoRepository database, BsonDocument command) {
        string result1 = null;
        string result2 = null;
        var dialog = this.diContainer.Resolve<IProgressDialog>();
        // The command runs on a pool thread and only writes the two result strings; every UI call
        // is left to the continuation.
        var task = new Task(() => {
            try {
                BsonDocument bsonDocument = database.Transform(command);
                result1 = string.Format("Collection '{0}' has been successfully duplicated.", this.GetCollectionName());
                BsonElement bsonElement;
                if (bsonDocument.TryGetElement("retval", out bsonElement) && bsonElement.Value.IsNumeric)
                    result1 += string.Format("\r\n{0} documents has been copied.", bsonElement.Value.ToInt64());
            }
            catch (Exception ex) {
                result2 = ex.Message;
            }
        });

        // The scheduler is captured here, on the calling thread, so the continuation closes the
        // dialog and shows messages on the UI thread; this method must be called from a thread
        // with a synchronization context.
        var ui = TaskScheduler.FromCurrentSynchronizationContext();
        task.ContinueWith((t) => {
            dialog.Close();
            dialog = null;
            // A non-null error string means the transform threw, so result1 is ignored in that
            // case.
            if (result2 != null) {
                this.diContainer.Resolve<IErrorLogger>().LogMessage(result2);
            } else {
                this.diContainer.Resolve<IMessageBox>().ShowMessage(result1, "OK", "Information");
                this.workareaModel.FindCollection(database, this.GetTargetName());
            }
        }, ui);
        // The task starts before the dialog is shown; if it is modal, Show blocks here until the
        // continuation closes it.
        task.Start();
        if (dialog != null) {
            dialog.Show("Collection duplicating, please wait...");
        }
    }

    /// <summary>
    /// Null becomes an empty string so the script still forms. Example: a\"b becomes a\\\"b.
    /// </summary>
    private static string EscapeScriptString(string value) {
        if (value == null)
            return string.Empty;
        return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
    }

    public string GetCollectionName() {
        return this.collectionName;
    }

    private void SetCollectionName(string value) {
        this.collectionName = value;
    }

    public string GetTargetName() {
        return this.targetName;
    }

    public void SetTargetName(string value) {
        this.targetName = value;
    }

    private string collectionName;

    private string targetName;

    private readonly IWorkspace workareaModel;

    private readonly IDiContainer diContainer;

    private IMongoStore table;
}

/// <summary>
/// Backs the index editor in three modes: new index, duplicate of an existing index, or edit of an
/// existing index by name. The mode is fixed by which Raise method set the table.
/// </summary>
internal class IndexEditorModel : CommandBase, IChangeNotifier, IRequestPipeline
{
	public IndexEditorModel(IErrorLogger errorDialog, IShowCommandAction showCommandAction)
	{
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		if (showCommandAction == null)
		{
			throw new ArgumentNullException("showCommandAction");
		}
		this.errorDialog = errorDialog;
		this.showCommandAction = showCommandAction;
		this.converter = new BsonConverter();
		this.indexToDuplicate = string.Empty;
		this.indexName = string.Empty;
		// The owner toggle saves without closing (ApplyChanges), while Execute saves and
		// completes; the source toggle only previews the command.
		this.SetOwner(new ChangeNotifier(new ActionHandler(this.ApplyChanges)));
		this.source = new ChangeNotifier(new ActionHandler(this.ShowCommand));
		this.SetState(new StringValue());
		// Name, sparse and keys changes re-run UpdateState, because they decide whether saving is
		// allowed and whether the second flag is visible.
		this.GetState().AddChanging(new ValueChangedHandler<string>(this.OnNameChanged));
		this.SetFirstLink(new BooleanValue());
		this.SetSecondLink(new BooleanValue());
		this.SetThirdLink(new BooleanValue());
		this.GetThirdLink().AddChanging(new ValueChangedHandler<bool>(this.OnSparseChanged));
		this.SetFourthLink(new BooleanValue());
		this.SetFirstValue(new StringValue());
		this.GetFirstValue().AddChanging(new ValueChangedHandler<string>(this.OnKeysChanged));
		this.SetThirdValue(new StringValue());
		this.SetSecondValue(new StringValue());
		this.SetFourthValue(new StringValue());
		this.SetFifthValue(new StringValue());
		this.SetSixthValue(new StringValue());
		this.SetSeventhValue(new StringValue());
		this.SetEighthValue(new StringValue());
		// The ninth value starts as an empty document so BuildIndex can parse it even when nothing
		// was loaded.
		this.ninthValue = new StringValue("{}");
	}

	public void RaiseChanged(IMongoStore table)
	{
		if (table == null)
		{
			throw new ArgumentNullException("table");
		}
		this.table = table;
		this.Refresh2();
	}

	public void RaiseNamed(IMongoStore table, string indexToDuplicate)
	{
		if (table == null)
		{
			throw new ArgumentNullException("table");
		}
		// An empty name is rejected as well as null, because an empty indexToDuplicate means "not
		// duplicating" in OnRefreshing.
		if (string.IsNullOrEmpty(indexToDuplicate))
		{
			throw new ArgumentNullException("indexToDuplicate");
		}
		this.table = table;
		this.indexToDuplicate = indexToDuplicate;
		this.Refresh2();
	}

	public void RaiseRenamed(IMongoStore table, string indexName)
	{
		if (table == null)
		{
			throw new ArgumentNullException("table");
		}
		// An empty name is allowed here and leaves the editor in new-index mode, since GetIsActive
		// tests for a non-empty name.
		if (indexName == null)
		{
			throw new ArgumentNullException("indexName");
		}
		this.table = table;
		this.indexName = indexName;
		this.Refresh2();
	}

	protected override void OnRefreshing()
	{
		base.OnRefreshing();
		ItemCollection2<IOwnedNode> indexes = this.table.Results();
		// Duplicate mode takes priority over edit mode. The copied index gets a unique name so it
		// does not clash with the original.
		if (this.indexToDuplicate != string.Empty)
		{
			// FindByName's result is used unchecked; the name passed in is expected to exist in
			// the table's index list.
			IOwnedNode source = indexes.FindByName(this.indexToDuplicate);
			this.LoadIndex(source.GetProperties());
			this.GetState().SetCurrent(indexes.MakeUniqueName(this.indexToDuplicate, true));
			return;
		}
		if (this.indexName != string.Empty)
		{
			IOwnedNode existing = indexes.FindByName(this.indexName);
			this.LoadIndex(existing.GetProperties());
			return;
		}
		// New-index mode: a unique name based on "index" and an empty key document.
		this.GetState().SetCurrent(indexes.MakeUniqueName("index", true));
		this.GetFirstValue().SetCurrent("{ }");
	}

	public override void Execute()
	{
		this.SaveIndex(true);
	}

	private void ApplyChanges()
	{
		this.SaveIndex(false);
	}

	private void ShowCommand()
	{
		try
		{
			IndexConverter indexConverter = new IndexConverter();
			IndexModel index = this.BuildIndex();
			this.showCommandAction.Show(indexConverter.Build(index, this.table.Title, this.table.GetDatabase.Server.ServerVersion));
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	private void SaveIndex(bool completeOnSuccess)
	{
		try
		{
			IndexModel index = this.BuildIndex();
			// changeHandler is invoked unchecked, so at least one handler must be added before
			// saving. The non-short-circuit & still evaluates both operands, but the handler has
			// already run either way.
			bool flag = this.changeHandler(index);
			if (completeOnSuccess & flag)
			{
				this.Refreshed();
			}
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	private void LoadIndex(IndexModel index)
	{
		this.GetState().SetCurrent(index.Name());
		this.GetThirdLink().SetCurrent(index.Sparse());
		this.GetFirstLink().SetCurrent(index.Background());
		this.GetSecondLink().SetCurrent(index.Unique());
		this.GetFourthLink().SetCurrent(index.Enabled());
		this.GetThirdValue().SetCurrent(index.TextOptions().LanguageOverride());
		this.GetSecondValue().SetCurrent(index.TextOptions().DefaultLanguage());
		this.GetFourthValue().SetCurrent((index.TextOptions().Weights() != null) ? this.converter.ToJson(index.TextOptions().Weights()) : string.Empty);
		// Optional numbers are shown as empty text when unset; BuildIndex maps empty text back to
		// "not set".
		this.GetFifthValue().SetCurrent(index.ExpireAfter().HasBucketSize() ? BsonConverter.FormatDouble(index.ExpireAfter().BucketSize()) : string.Empty);
		this.GetSixthValue().SetCurrent(index.GeoOptions().HasBits() ? BsonConverter.FormatDouble(index.GeoOptions().Bits()) : string.Empty);
		this.GetSeventhValue().SetCurrent(index.GeoOptions().HasMin() ? BsonConverter.FormatDouble(index.GeoOptions().Min()) : string.Empty);
		this.GetEighthValue().SetCurrent(index.GeoOptions().HasMax() ? BsonConverter.FormatDouble(index.GeoOptions().Max()) : string.Empty);
		// Keys are rendered as a document with one key per line. Example: two keys give "{\r\n
		// a,\r\n    b\r\n}".
		string text = "{";
		for (int i = 0; i < index.Keys().Count; i++)
		{
			text = text + "\r\n    " + index.Keys()[i].ToString();
			if (i != index.Keys().Count - 1)
			{
				text += ",";
			}
		}
		text += "\r\n}";
		this.GetFirstValue().SetCurrent(text);
		// The partial filter is loaded only when the server supports partial indexes; otherwise
		// the field keeps its previous text.
		if (this.SupportsPartialFilter())
		{
			this.GetNinthValue().SetCurrent(this.converter.ToJson(index.Raw()));
		}
	}

	private IndexModel BuildIndex()
	{
		IndexModel index = new IndexModel();
		index.SetName(this.GetState().Current());
		index.SetSparse(this.GetThirdLink().Current());
		index.SetBackground(this.GetFirstLink().Current());
		index.SetUnique(this.GetSecondLink().Current());
		index.SetEnabled(this.GetFourthLink().Current());
		index.TextOptions().SetLanguageOverride(this.GetThirdValue().Current());
		index.TextOptions().SetDefaultLanguage(this.GetSecondValue().Current());
		IndexModel current = index;
		// Weights are trimmed first, so whitespace-only text means no weights rather than a parse
		// error.
		string text = this.GetFourthValue().Current().Trim();
		current.TextOptions().SetWeights((text == string.Empty) ? null : IndexEditorModel.ParseDocumentField(text, "Weights"));
		if (this.GetFifthValue().IsEmpty())
		{
			index.ExpireAfter().SetHasBucketSize(false);
		}
		else
		{
			index.ExpireAfter().SetBucketSize(IndexEditorModel.ParseNumberField(this.GetFifthValue().Current(), "Bucket size"));
		}
		if (this.GetSixthValue().IsEmpty())
		{
			index.GeoOptions().SetBitsEnabled(false);
		}
		else
		{
			index.GeoOptions().SetBits(IndexEditorModel.ParseNumberField(this.GetSixthValue().Current(), "Bits"));
		}
		if (this.GetSeventhValue().IsEmpty())
		{
			index.GeoOptions().SetMinEnabled(false);
		}
		else
		{
			index.GeoOptions().SetMin(IndexEditorModel.ParseNumberField(this.GetSeventhValue().Current(), "Min"));
		}
		if (this.GetEighthValue().IsEmpty())
		{
			index.GeoOptions().SetMaxEnabled(false);
		}
		else
		{
			index.GeoOptions().SetMax(IndexEditorModel.ParseNumberField(this.GetEighthValue().Current(), "Max"));
		}
		// Keys must parse as a document. An empty document adds no keys and does not raise an
		// error here.
		foreach (BsonElement bsonElement in IndexEditorModel.ParseDocumentField(this.GetFirstValue().Current(), "Keys"))
		{
			BsonElementEntry item = new BsonElementEntry(bsonElement);
			index.Keys().Add(item);
		}
		if (this.SupportsPartialFilter())
		{
			index.SetRaw(IndexEditorModel.ParseDocumentField(this.GetNinthValue().Current(), "Partial filter expression"));
		}
		else
		{
			// On servers without partial index support an empty document is always sent, whatever
			// the hidden field holds.
			index.SetRaw(new BsonDocument());
		}
		return index;
	}

	private void UpdateState()
	{
		// Many controls are hidden or disabled while editing an existing index (GetIsActive), so
		// only some settings stay editable then.
		this.GetOwner().SetSelected(!this.GetIsActive());
		this.PrimaryCommand().SetSelected(!this.GetIsActive());
		// Saving needs a non-empty name and non-empty key text; their contents are checked only
		// when BuildIndex parses them.
		this.PrimaryCommand().SetChecked(!this.GetIsActive() && this.GetState().Current() != string.Empty && this.GetFirstValue().Current() != string.Empty);
		this.GetOwner().SetChecked(this.PrimaryCommand().IsChecked());
		this.GetSource().SetChecked(true);
		this.GetState().SetIsVisible(!this.GetIsActive());
		this.GetFirstLink().SetIsVisible(!this.GetIsActive());
		// The second flag is shown only while the third flag is set.
		this.GetSecondLink().SetIsVisible(!this.GetIsActive() && this.GetThirdLink().Current());
		this.GetThirdLink().SetIsVisible(!this.GetIsActive());
		this.GetFourthLink().SetIsVisible(!this.GetIsActive());
		this.GetFirstValue().SetIsVisible(!this.GetIsActive());
		this.GetSecondValue().SetIsVisible(!this.GetIsActive());
		this.GetThirdValue().SetIsVisible(!this.GetIsActive());
		this.GetFourthValue().SetIsVisible(!this.GetIsActive());
		this.GetFifthValue().SetIsVisible(!this.GetIsActive());
		this.GetSixthValue().SetIsVisible(!this.GetIsActive());
		this.GetSeventhValue().SetIsVisible(!this.GetIsActive());
		this.GetEighthValue().SetIsVisible(!this.GetIsActive());
		this.GetNinthValue().SetBusy(this.SupportsPartialFilter());
		this.GetNinthValue().SetIsVisible(this.SupportsPartialFilter() && !this.GetIsActive());
	}

	/// <summary>
	/// Any parse failure is turned into FieldFormatException so the user sees which field is wrong;
	/// the original exception is discarded.
	/// </summary>
	private static double ParseNumberField(string text, string fieldName)
	{
		double result;
		try
		{
			result = BsonConverter.ParseDouble(text);
		}
		catch
		{
			throw new FieldFormatException(fieldName);
		}
		return result;
	}

	private static BsonDocument ParseDocumentField(string text, string fieldName)
	{
		BsonDocument result;
		try
		{
			result = BsonConverter.ParseDocument(text);
		}
		catch
		{
			throw new FieldFormatException(fieldName);
		}
		return result;
	}

	public IToggleControl GetOwner()
	{
		return this.owner;
	}

	private void SetOwner(IToggleControl value)
	{
		this.owner = value;
	}

	public IToggleControl GetSource()
	{
		return this.source;
	}

	public StringValue GetState()
	{
		return this.state;
	}

	private void SetState(StringValue value)
	{
		this.state = value;
	}

	public BooleanValue GetFirstLink()
	{
		return this.firstLink;
	}

	private void SetFirstLink(BooleanValue value)
	{
		this.firstLink = value;
	}

	public BooleanValue GetSecondLink()
	{
		return this.secondLink;
	}

	private void SetSecondLink(BooleanValue value)
	{
		this.secondLink = value;
	}

	public BooleanValue GetThirdLink()
	{
		return this.thirdLink;
	}

	private void SetThirdLink(BooleanValue value)
	{
		this.thirdLink = value;
	}

	public BooleanValue GetFourthLink()
	{
		return this.fourthLink;
	}

	private void SetFourthLink(BooleanValue value)
	{
		this.fourthLink = value;
	}

	public StringValue GetFirstValue()
	{
		return this.firstValue;
	}

	private void SetFirstValue(StringValue value)
	{
		this.firstValue = value;
	}

	public StringValue GetSecondValue()
	{
		return this.secondValue;
	}

	private void SetSecondValue(StringValue value)
	{
		this.secondValue = value;
	}

	public StringValue GetThirdValue()
	{
		return this.thirdValue;
	}

	private void SetThirdValue(StringValue value)
	{
		this.thirdValue = value;
	}

	public StringValue GetFourthValue()
	{
		return this.fourthValue;
	}

	private void SetFourthValue(StringValue value)
	{
		this.fourthValue = value;
	}

	public StringValue GetFifthValue()
	{
		return this.fifthValue;
	}

	private void SetFifthValue(StringValue value)
	{
		this.fifthValue = value;
	}

	public StringValue GetSixthValue()
	{
		return this.sixthValue;
	}

	private void SetSixthValue(StringValue value)
	{
		this.sixthValue = value;
	}

	public StringValue GetSeventhValue()
	{
		return this.seventhValue;
	}

	private void SetSeventhValue(StringValue value)
	{
		this.seventhValue = value;
	}

	public StringValue GetEighthValue()
	{
		return this.eighthValue;
	}

	private void SetEighthValue(StringValue value)
	{
		this.eighthValue = value;
	}

	public StringValue GetNinthValue()
	{
		return this.ninthValue;
	}

	public bool GetIsActive()
	{
		return this.indexName != string.Empty;
	}

	private bool SupportsPartialFilter()
	{
		return this.table.GetDatabase.Server.ServerVersion.IsAtLeast3_2();
	}

	/// <summary>
	/// Lock-free add: retry the compare-exchange until no other thread has swapped the delegate
	/// between the read and the write.
	/// </summary>
	public void AddChangeHandler(FilterHandler3 handler)
	{
		FilterHandler3 expected;
		FilterHandler3 current = this.changeHandler;
		do
		{
			expected = current;
			FilterHandler3 value = (FilterHandler3)Delegate.Combine(expected, handler);
			current = Interlocked.CompareExchange<FilterHandler3>(ref this.changeHandler, value, expected);
		}
		while (current != expected);
	}

	/// <summary>
	/// Same retry loop as for adding; removing a handler that was never added leaves the delegate
	/// unchanged.
	/// </summary>
	public void RemoveChangeHandler(FilterHandler3 handler)
	{
		FilterHandler3 expected;
		FilterHandler3 current = this.changeHandler;
		do
		{
			expected = current;
			FilterHandler3 value = (FilterHandler3)Delegate.Remove(expected, handler);
			current = Interlocked.CompareExchange<FilterHandler3>(ref this.changeHandler, value, expected);
		}
		while (current != expected);
	}

	private void OnNameChanged(string value)
	{
		this.UpdateState();
	}

	private void OnSparseChanged(bool value)
	{
		this.UpdateState();
	}

	private void OnKeysChanged(string value)
	{
		this.UpdateState();
	}

	private IToggleControl owner;

	private readonly IToggleControl source;

	private StringValue state;

	private BooleanValue firstLink;

	private BooleanValue secondLink;

	private BooleanValue thirdLink;

	private BooleanValue fourthLink;

	private StringValue firstValue;

	private StringValue secondValue;

	private StringValue thirdValue;

	private StringValue fourthValue;

	private StringValue fifthValue;

	private StringValue sixthValue;

	private StringValue seventhValue;

	private StringValue eighthValue;

	private readonly StringValue ninthValue;

	private FilterHandler3 changeHandler;

	private IMongoStore table;

	private string indexToDuplicate;

	private string indexName;

	private readonly IErrorLogger errorDialog;

	private readonly IShowCommandAction showCommandAction;

	private readonly BsonConverter converter;
}

internal class FieldFormatException : Exception
{
	internal FieldFormatException(string fieldName) : base(string.Format("'{0}' field format is incorrect.", fieldName))
	{
	}
}

/// <summary>
/// Creates a file-storage bucket under the database passed to Dispatch; the files and chunks
/// collection names are derived from the bucket name.
/// </summary>
internal class CreateGridFsBucketCommand : CommandBase, IDispatchRecord, IRequestPipeline {
    public CreateGridFsBucketCommand(IWorkspace workareaModel, IItemList dbExplorerTreeModel, IErrorLogger errorDialog) {
        if (workareaModel == null) {
            throw new ArgumentNullException("workareaModel");
        }
        if (dbExplorerTreeModel == null) {
            throw new ArgumentNullException("dbExplorerTreeModel");
        }
        if (errorDialog == null) {
            throw new ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.errorDialog = errorDialog;
    }

    public override void Execute() {
        try {
            // The settings are built from the current name at execute time, so edits made after
            // Dispatch are used.
            GridFsBucketInfo settings = new GridFsBucketInfo(this.Kind());
            ISession2 bucket = this.workareaModel.AddRelationship(this.database, settings);
            // The new bucket is locked in the explorer tree right after it is created.
            this.dbExplorerTreeModel.SetLocked(bucket, true);
            this.Refreshed();
        }
        catch (Exception ex) {
            this.errorDialog.LogException(ex);
        }
    }

    public void Dispatch(IMongoRepository database) {
        this.database = database;
        this.Refresh2();
    }

    public bool IsValid() {
        return this.Kind() != string.Empty;
    }

    protected override void OnRefreshing() {
        // Default name is a unique variant of "fs" among the database's existing sessions.
        this.Kind(this.database.Sessions.MakeUniqueName("fs", true));
    }

    public string Kind() {
        return this.bucketName;
    }

    public void Kind(string value) {
        this.bucketName = value;
    }

    /// <summary>
    /// The preview names come from a fresh GridFsBucketInfo, so they always match the current
    /// bucket name.
    /// </summary>
    public string Source() {
        GridFsBucketInfo info = new GridFsBucketInfo(this.Kind());
        return info.GetFilesCollectionName();
    }

    public string Destination() {
        GridFsBucketInfo info = new GridFsBucketInfo(this.Kind());
        return info.GetChunksCollectionName();
    }

    private string bucketName;

    private IMongoRepository database;

    private readonly IWorkspace workareaModel;

    private readonly IItemList dbExplorerTreeModel;

    private readonly IErrorLogger errorDialog;
}
