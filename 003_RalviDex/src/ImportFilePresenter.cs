using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;

/// <summary>
/// Import-file window model (CSV or JSON into a collection). Pages as DocumentBinder maps them:
/// Database the source file, Collection the CSV file options, Document the CSV field mapping,
/// Import the JSON options, UserDefined the import options, View the log. File kind: SET JSON,
/// UM CSV. Slots as the import window binds them: Headers the file, Rows/Footers/Cells the CSV
/// delimiter, encoding and quote, Style the lines to skip, Format "first line holds the names",
/// Border the JSON encoding, Padding/Margin a new collection and its name, Spacing/Shadow an
/// existing one, Fill what happens to its documents. A field definition's IsNullable is its
/// "import" flag. Commands: Left import, Right abort, Top back, Bottom next.
/// </summary>
internal class ImportFilePresenter : ViewModelBase, IGridView, IStyledControl
{
	private const int PreviewLines = 50;

	private const int BatchSize = 1000;

	private const string AppendMode = "Append documents";

	private const string ClearMode = "Delete all documents before import";

	private const string SaveMode = "Insert or replace documents by _id";

	private static readonly string[] Delimiters = { ",", ";", "TAB", "SPACE", "|" };

	private static readonly string[] Quotes = { "\"", "'" };

	private readonly IWorkspace workspace;

	private readonly ChangeNotifier importCommand;

	private readonly ChangeNotifier abortCommand;

	private readonly ChangeNotifier backCommand;

	private readonly ChangeNotifier nextCommand;

	private readonly StringValue fileName = new StringValue(string.Empty);

	private readonly StringValue delimiter = new StringValue(",");

	private readonly StringValue csvEncoding = new StringValue("utf-8");

	private readonly StringValue quote = new StringValue("\"");

	private readonly IntSetting skipLines = new IntSetting(0);

	private readonly BooleanValue firstLineNames = new BooleanValue(true);

	private readonly StringValue jsonEncoding = new StringValue("utf-8");

	private readonly BooleanValue newCollection = new BooleanValue(true);

	private readonly StringValue newCollectionName = new StringValue(string.Empty);

	private readonly BooleanValue existingCollection = new BooleanValue(false);

	private readonly StringValue existingCollectionName = new StringValue(string.Empty);

	private readonly StringValue appendMode = new StringValue(AppendMode);

	private readonly List<FieldDefinition> fields = new List<FieldDefinition>();

	private IMongoRepository repository;

	private PageKind page = PageKind.Database;

	private StorageKind kind = StorageKind.UM;

	private List<List<string>> preview = new List<List<string>>();

	private volatile bool importing;

	private volatile bool abortRequested;

	private SynchronizationContext syncContext;

	private RefreshHandler5 pageChanged;

	private FilterToggledHandler previewChanged;

	private EntriesChangedHandler fieldsLoaded;

	private ColumnChangedHandler fieldChanged;

	private FilterChangedHandler logCleared;

	private AttributeHandler logged;

	private DeletingHandler errorLogged;

	public ImportFilePresenter(IWorkspace workspace)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		this.workspace = workspace;
		this.importCommand = new ChangeNotifier(this.Import);
		this.abortCommand = new ChangeNotifier(this.Abort);
		this.backCommand = new ChangeNotifier(this.Back);
		this.nextCommand = new ChangeNotifier(this.Next);
		ValueChangedHandler<string> onText = delegate { this.UpdateCommands(); };
		this.fileName.AddChanging(onText);
		this.newCollectionName.AddChanging(onText);
		this.existingCollectionName.AddChanging(onText);
		ValueChangedHandler<string> onCsvText = delegate { this.LoadPreview(); };
		this.delimiter.AddChanging(onCsvText);
		this.csvEncoding.AddChanging(onCsvText);
		this.quote.AddChanging(onCsvText);
		this.skipLines.AddChanging(delegate { this.LoadPreview(); });
		this.firstLineNames.AddChanging(delegate { this.LoadPreview(); });
		// The two target choices exclude each other.
		this.newCollection.AddChanging(delegate (bool value) { this.existingCollection.SetCurrent(!value); this.UpdateCommands(); });
		this.existingCollection.AddChanging(delegate (bool value) { this.newCollection.SetCurrent(!value); this.UpdateCommands(); });
	}

	/// <summary>
	/// Opens for a database, importing into the given collection when there is one.
	/// </summary>
	public void Bind(IMongoRepository repository, IMongoStore store)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.repository = repository;
		if (store != null)
		{
			this.existingCollectionName.SetCurrent(store.Title);
			this.existingCollection.SetCurrent(true);
		}
		this.SetName(repository.Title + ".Import");
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	public void SetColumn(int index, FieldDefinition field)
	{
		if (index < 0 || index >= this.fields.Count || field == null)
		{
			return;
		}
		this.fields[index] = field;
		if (this.fieldChanged != null)
		{
			this.fieldChanged(index, field);
		}
		this.UpdateCommands();
	}

	public IToggleControl Left() { return this.importCommand; }

	public IToggleControl Right() { return this.abortCommand; }

	public IToggleControl Top() { return this.backCommand; }

	public IToggleControl Bottom() { return this.nextCommand; }

	public PageKind Alignment() { return this.page; }

	public StorageKind Orientation() { return this.kind; }

	public void Orientation(StorageKind kind)
	{
		this.kind = kind;
		this.UpdateCommands();
	}

	public StringValue Headers() { return this.fileName; }

	public StringValue Rows() { return this.delimiter; }

	public string[] HeaderNames() { return Delimiters; }

	public StringValue Footers() { return this.csvEncoding; }

	public string[] FooterNames() { return EncodingNames(); }

	public StringValue Cells() { return this.quote; }

	public string[] CellNames() { return Quotes; }

	public IntSetting Style() { return this.skipLines; }

	public BooleanValue Format() { return this.firstLineNames; }

	/// <summary>
	/// The first lines of the CSV file as read with the current options.
	/// </summary>
	public List<List<string>> Matrix() { return this.preview; }

	public IList<FieldDefinition> Columns() { return this.fields; }

	/// <summary>
	/// The types a CSV field can be imported as.
	/// </summary>
	public IEnumerable<string> Labels()
	{
		return new[] { BsonDataType.String, BsonDataType.Int32, BsonDataType.Int64, BsonDataType.Double, BsonDataType.Decimal128, BsonDataType.Boolean, BsonDataType.DateTime, BsonDataType.ObjectId }.Select(BsonDataTypeNames.DataTypeToString);
	}

	/// <summary>
	/// The preview as it will be stored: a names row, then the values of every field.
	/// </summary>
	public List<List<string>> Grid()
	{
		List<List<string>> rows = new List<List<string>> { this.fields.Select(field => field.FieldName).ToList() };
		foreach (List<string> line in this.DataLines())
		{
			rows.Add(line);
		}
		return rows;
	}

	public StringValue Border() { return this.jsonEncoding; }

	public string[] Tags2() { return EncodingNames(); }

	public BooleanValue Padding() { return this.newCollection; }

	public StringValue Margin() { return this.newCollectionName; }

	/// <summary>
	/// The database's collections.
	/// </summary>
	public IEnumerable<string> Notes()
	{
		List<string> names = new List<string>();
		foreach (IMongoStore collection in this.repository.Collections)
		{
			names.Add(collection.Title);
		}
		return names;
	}

	public BooleanValue Spacing() { return this.existingCollection; }

	public StringValue Shadow() { return this.existingCollectionName; }

	public StringValue Fill() { return this.appendMode; }

	public IEnumerable<string> Captions() { return new[] { AppendMode, ClearMode, SaveMode }; }

	public void Resized(RefreshHandler5 handler) { this.pageChanged += handler; }
	public void Resized2(RefreshHandler5 handler) { this.pageChanged -= handler; }
	public void Clicked(FilterToggledHandler handler) { this.previewChanged += handler; }
	public void Clicked2(FilterToggledHandler handler) { this.previewChanged -= handler; }
	public void Hovered(EntriesChangedHandler handler) { this.fieldsLoaded += handler; }
	public void Hovered2(EntriesChangedHandler handler) { this.fieldsLoaded -= handler; }
	public void Focused(ColumnChangedHandler handler) { this.fieldChanged += handler; }
	public void Focused2(ColumnChangedHandler handler) { this.fieldChanged -= handler; }
	public void Scrolled(FilterChangedHandler handler) { this.logCleared += handler; }
	public void Scrolled2(FilterChangedHandler handler) { this.logCleared -= handler; }
	public void Dropped(AttributeHandler handler) { this.logged += handler; }
	public void Dropped2(AttributeHandler handler) { this.logged -= handler; }
	public void Toggled(DeletingHandler handler) { this.errorLogged += handler; }
	public void Toggled2(DeletingHandler handler) { this.errorLogged -= handler; }

	private static string[] EncodingNames()
	{
		return Encoding.GetEncodings().Select(info => info.Name).OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray();
	}

	private static Encoding ToEncoding(string name)
	{
		try
		{
			return Encoding.GetEncoding(name);
		}
		catch (ArgumentException)
		{
			return Encoding.UTF8;
		}
	}

	private char Separator()
	{
		switch (this.delimiter.Current())
		{
			case "TAB":
				return '\t';
			case "SPACE":
				return ' ';
			default:
				return string.IsNullOrEmpty(this.delimiter.Current()) ? ',' : this.delimiter.Current()[0];
		}
	}

	private char QuoteChar()
	{
		return string.IsNullOrEmpty(this.quote.Current()) ? '"' : this.quote.Current()[0];
	}

	/// <summary>
	/// Fields come back as they stand in the line; surrounding quotes go and doubled ones are
	/// halved.
	/// </summary>
	private string Unquote(string field)
	{
		char q = this.QuoteChar();
		string text = field.Trim();
		if (text.Length >= 2 && text[0] == q && text[text.Length - 1] == q)
		{
			text = text.Substring(1, text.Length - 2).Replace(new string(q, 2), new string(q, 1));
		}
		return text;
	}

	/// <summary>
	/// Reads the CSV lines after the skipped ones; limit 0 reads them all.
	/// </summary>
	private IEnumerable<List<string>> ReadCsv(int limit)
	{
		using (FileStream stream = File.OpenRead(this.fileName.Current()))
		{
			CsvReader reader = new CsvReader(stream, ToEncoding(this.csvEncoding.Current()));
			reader.FieldSeparator = this.Separator();
			reader.QuoteCharacter = this.QuoteChar();
			int read = 0;
			List<string> line;
			while ((line = reader.ReadFields()) != null)
			{
				if (read++ < this.skipLines.Current())
				{
					continue;
				}
				yield return line.Select(this.Unquote).ToList();
				if (limit > 0 && read - this.skipLines.Current() >= limit)
				{
					yield break;
				}
			}
			reader.Close();
		}
	}

	private IEnumerable<List<string>> DataLines()
	{
		return this.preview.Skip(this.firstLineNames.Current() ? 1 : 0);
	}

	private void LoadPreview()
	{
		if (this.kind != StorageKind.UM || !File.Exists(this.fileName.Current()))
		{
			return;
		}
		try
		{
			this.preview = this.ReadCsv(PreviewLines).ToList();
		}
		catch (Exception ex)
		{
			this.preview = new List<List<string>>();
			this.LogError(ex.Message);
		}
		if (this.previewChanged != null)
		{
			this.previewChanged();
		}
	}

	/// <summary>
	/// One field per column: named by the first line (or field1, field2, ...), String, imported.
	/// </summary>
	private void LoadFields()
	{
		this.fields.Clear();
		int count = this.preview.Count == 0 ? 0 : this.preview.Max(line => line.Count);
		List<string> names = this.firstLineNames.Current() && this.preview.Count != 0 ? this.preview[0] : new List<string>();
		for (int i = 0; i < count; i++)
		{
			string name = i < names.Count && names[i].Trim() != string.Empty ? names[i].Trim() : "field" + (i + 1);
			this.fields.Add(new FieldDefinition(name, BsonDataTypeNames.DataTypeToString(BsonDataType.String), true));
		}
		if (this.fieldsLoaded != null)
		{
			this.fieldsLoaded();
		}
	}

	private string TargetName()
	{
		string name = this.newCollection.Current() ? this.newCollectionName.Current() : this.existingCollectionName.Current();
		return name == null ? string.Empty : name.Trim();
	}

	private bool CanLeave()
	{
		switch (this.page)
		{
			case PageKind.Database:
				return File.Exists(this.fileName.Current());
			case PageKind.Document:
				return this.fields.Any(field => field.IsNullable);
			default:
				return true;
		}
	}

	private void UpdateCommands()
	{
		bool idle = !this.importing;
		this.backCommand.SetChecked(idle && this.page != PageKind.Database && this.page != PageKind.View);
		this.nextCommand.SetChecked(idle && this.page != PageKind.UserDefined && this.page != PageKind.View && this.CanLeave());
		this.importCommand.SetChecked(idle && this.page == PageKind.UserDefined && this.TargetName() != string.Empty);
		this.abortCommand.SetChecked(this.importing);
	}

	private void ShowPage(PageKind page)
	{
		this.page = page;
		if (page == PageKind.Collection)
		{
			this.LoadPreview();
		}
		else if (page == PageKind.Document)
		{
			this.LoadFields();
		}
		if (page == PageKind.UserDefined && this.newCollectionName.Current() == string.Empty)
		{
			this.newCollectionName.SetCurrent(Path.GetFileNameWithoutExtension(this.fileName.Current()));
		}
		if (this.pageChanged != null)
		{
			this.pageChanged();
		}
		this.UpdateCommands();
	}

	private void Next()
	{
		switch (this.page)
		{
			case PageKind.Database:
				this.ShowPage(this.kind == StorageKind.UM ? PageKind.Collection : PageKind.Import);
				break;
			case PageKind.Collection:
				this.ShowPage(PageKind.Document);
				break;
			case PageKind.Document:
			case PageKind.Import:
				this.ShowPage(PageKind.UserDefined);
				break;
		}
	}

	private void Back()
	{
		switch (this.page)
		{
			case PageKind.Collection:
			case PageKind.Import:
				this.ShowPage(PageKind.Database);
				break;
			case PageKind.Document:
				this.ShowPage(PageKind.Collection);
				break;
			case PageKind.UserDefined:
				this.ShowPage(this.kind == StorageKind.UM ? PageKind.Document : PageKind.Import);
				break;
		}
	}

	private void Abort()
	{
		if (this.importing)
		{
			this.abortRequested = true;
			this.Log("Aborting...", true);
		}
	}

	/// <summary>
	/// Creates a new target collection first, then reads and inserts on a worker in batches.
	/// </summary>
	private void Import()
	{
		string target = this.TargetName();
		this.ShowPage(PageKind.View);
		if (this.logCleared != null)
		{
			this.logCleared();
		}
		this.syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
		try
		{
			if (this.newCollection.Current())
			{
				this.workspace.AddCollection(this.repository, new CollectionInfo(target));
			}
		}
		catch (Exception ex)
		{
			this.LogError(ex.Message);
			this.page = PageKind.UserDefined;
			this.ShowPage(PageKind.UserDefined);
			return;
		}
		MongoCollection<BsonDocument> collection = this.repository.Server.GetDatabase(this.repository.Title).GetCollection(target);
		string mode = this.appendMode.Current();
		bool csv = this.kind == StorageKind.UM;
		this.importing = true;
		this.abortRequested = false;
		this.UpdateCommands();
		this.Log(string.Format("Import of '{0}' into '{1}' started at {2}", this.fileName.Current(), target, DateTime.Now), true);
		Task.Factory.StartNew(() => this.Run(collection, mode, csv)).ContinueWith(task => this.Post(delegate
		{
			if (task.IsFaulted)
			{
				this.LogError(task.Exception.GetBaseException().Message);
			}
			this.Log(string.Format("Import finished at {0}", DateTime.Now), true);
			this.importing = false;
			this.UpdateCommands();
		}));
	}

	private void Run(MongoCollection<BsonDocument> collection, string mode, bool csv)
	{
		if (mode == ClearMode)
		{
			collection.Remove(new QueryDocument());
		}
		long count = 0;
		List<BsonDocument> batch = new List<BsonDocument>();
		foreach (BsonDocument document in csv ? this.ReadCsvDocuments() : this.ReadJsonDocuments())
		{
			if (this.abortRequested)
			{
				break;
			}
			batch.Add(document);
			if (batch.Count == BatchSize)
			{
				count += this.Write(collection, batch, mode);
			}
		}
		count += this.Write(collection, batch, mode);
		long imported = count;
		this.Post(delegate { this.Log(string.Format("{0} documents imported", imported), false); });
	}

	private int Write(MongoCollection<BsonDocument> collection, List<BsonDocument> batch, string mode)
	{
		int written = batch.Count;
		if (written == 0)
		{
			return 0;
		}
		if (mode == SaveMode)
		{
			foreach (BsonDocument document in batch)
			{
				collection.Save(document);
			}
		}
		else
		{
			collection.InsertBatch(batch);
		}
		batch.Clear();
		return written;
	}

	/// <summary>
	/// Each line becomes a document of the imported fields; empty values are left out.
	/// </summary>
	private IEnumerable<BsonDocument> ReadCsvDocuments()
	{
		bool first = true;
		foreach (List<string> line in this.ReadCsv(0))
		{
			if (first && this.firstLineNames.Current())
			{
				first = false;
				continue;
			}
			first = false;
			BsonDocument document = new BsonDocument();
			for (int i = 0; i < this.fields.Count && i < line.Count; i++)
			{
				FieldDefinition field = this.fields[i];
				if (!field.IsNullable || line[i] == string.Empty)
				{
					continue;
				}
				document[field.FieldName] = BsonConverter.ParseValue(line[i], BsonDataTypeNames.ParseDataType(field.FieldType));
			}
			yield return document;
		}
	}

	/// <summary>
	/// A JSON array of documents, or documents one after another (as mongoexport writes them).
	/// </summary>
	private IEnumerable<BsonDocument> ReadJsonDocuments()
	{
		string text = File.ReadAllText(this.fileName.Current(), ToEncoding(this.jsonEncoding.Current())).Trim();
		if (text.StartsWith("[", StringComparison.Ordinal))
		{
			foreach (BsonValue value in BsonSerializer.Deserialize<BsonArray>(text))
			{
				yield return value.AsBsonDocument;
			}
			yield break;
		}
		using (JsonReader reader = new JsonReader(text))
		{
			while (!reader.IsAtEndOfFile())
			{
				yield return BsonSerializer.Deserialize<BsonDocument>(reader);
			}
		}
	}

	private void Log(string text, bool highlighted)
	{
		if (this.logged != null)
		{
			this.logged(text, highlighted);
		}
	}

	private void LogError(string text)
	{
		if (this.errorLogged != null)
		{
			this.errorLogged(text);
		}
	}

	private void Post(Action action)
	{
		this.syncContext.Post(delegate { action(); }, null);
	}

	public override Color? HighlightColor()
	{
		return this.repository == null || this.repository.Server.Properties == null ? null : this.repository.Server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.repository;
	}

	/// <summary>
	/// The window stays open while an import runs.
	/// </summary>
	protected override bool CanExecute()
	{
		return !this.importing;
	}

	protected override void Finish()
	{
		this.abortRequested = true;
	}
}
