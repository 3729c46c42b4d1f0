/*
 * Runs a multi-step wizard that exports documents from an IDocumentLoader to JSON, XML, CSV or
 * Excel files. The state field moves through Start, an options step for the chosen format, a
 * field-selection step used only by CSV and Excel, and Exporting; OnNext and OnBack change it,
 * raise a state-changed event, and call UpdateState, which re-evaluates every command and option
 * group. Bind must run before navigation, because it sets the data source, the output path and the
 * default UUID and date-time choices. On export, CreateExporter turns the bound option values into
 * a format-specific exporter that a DocumentExporter runs, and progress comes back through message
 * and completion callbacks. Listeners subscribe through add and remove pairs that update delegate
 * fields with a compare-exchange loop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds every wizard option as a StringValue or BooleanValue object that a view binds to through
/// public accessors, and the four navigation commands whose enabled state UpdateState keeps
/// current.
/// </summary>
internal class ExportDataModel : IGridControl
{
	private IToggleControl nextCommand;
	private IToggleControl backCommand;
	private IToggleControl exportCommand;
	private IToggleControl cancelCommand;
	private StringValue fileName;
	private BooleanValue overwriteExisting;
	private BooleanValue xmlIndent;
	private StringValue xmlEncoding;
	private readonly StringValue xmlUuidEncoding;
	private readonly StringValue xmlDateTimeFormat;
	private BooleanValue jsonIndented;
	private StringValue jsonEncoding;
	private readonly StringValue jsonUuidEncoding;
	private readonly StringValue jsonDateTimeFormat;
	private readonly BooleanValue jsonShowExtendedTypes;
	private readonly BooleanValue jsonWrapInArray;
	private StringValue csvEncoding;
	private StringValue csvDelimiter;
	private StringValue csvNewLine;
	private BooleanValue csvWriteHeader;
	private readonly StringValue csvUuidEncoding;
	private readonly StringValue csvDateTimeFormat;
	private readonly BooleanValue csvQuoteStrings;
	private readonly BooleanValue csvUnwrapArrays;
	private readonly BooleanValue csvFlattenDocuments;
	private readonly BooleanValue excelIncludeHeader;
	private readonly StringValue excelUuidEncoding;
	private readonly StringValue excelDateTimeFormat;
	private readonly StringValue newFieldName;
	private readonly IToggleControl addFieldCommand;
	private FieldAddedHandler fieldAdded;
	private ActionHandler3 fieldsLoading;
	private ActionHandler3 fieldsLoaded;
	private EventKindHandler stateChanged;
	private AttributeHandler messageReceived;
	private DeletingHandler errorReceived;
	private IDocumentLoader dataSource;
	private readonly ITextSource options;
	private readonly IKeyValueSetting fileDialog;
	private readonly IMessageBox logger;
	private readonly IConnectionInfo appInfo;
	private readonly ILogger2 notifier;
	/// <summary>
	/// Selected output format. It starts as Json and changes through SetMode, which also rewrites
	/// the file extension.
	/// </summary>
	private ExportFormat format;
	/// <summary>
	/// Current wizard step. OnNext, OnBack and OnExport change it, and UpdateState reads it.
	/// </summary>
	private ExportState state;
	/// <summary>
	/// True from the start of StartExport until DetachExporter runs. While true, OnCancel stops the
	/// run instead of raising Cancelled, and navigation stays disabled.
	/// </summary>
	private bool exporting;
	private DocumentExporter documentExporter;
	private readonly SortedList<string, EncodingInfo> encodings;
	/// <summary>
	/// newLineNames and newLineValues are parallel lists: the name at an index is shown to the
	/// user, and the value at the same index is written. For example, "LF" at index 1 maps to "\n".
	/// </summary>
	private readonly List<string> newLineNames;
	private readonly List<string> newLineValues;
	/// <summary>
	/// delimiterNames and delimiterValues are parallel in the same way. For example, "TAB" at index
	/// 1 maps to "\t", and "SPACE" at index 3 maps to " ".
	/// </summary>
	private readonly List<string> delimiterNames;
	private readonly List<string> delimiterValues;
	/// <summary>
	/// Stays null until the first field load finishes. LoadFieldsAsync treats a non-null value as
	/// already loaded, and OnAddField dereferences it, so adding a field needs a finished load.
	/// </summary>
	private List<string> allFields;
	/// <summary>
	/// Fields written by the CSV and Excel exporters. UpdateState uses its count to enable Export
	/// on the field-selection step.
	/// </summary>
	private readonly List<string> selectedFields;
	/// <summary>
	/// True while the field names are being fetched. UpdateState then disables navigation, export
	/// and cancel.
	/// </summary>
	private bool loadingFields;

	public ExportDataModel(ITextSource options, IKeyValueSetting fileDialog, IMessageBox logger, IConnectionInfo appInfo, ILogger2 notifier)
	{
		// Only appInfo and notifier are checked for null. Bind, OnExport and the enablement
		// helpers use them later, and the other dependencies are stored as given.
		if (appInfo == null)
		{
			throw new ArgumentNullException("appInfo");
		}
		if (notifier == null)
		{
			throw new ArgumentNullException("notFreewareFeatureAction");
		}
		this.options = options;
		this.fileDialog = fileDialog;
		this.logger = logger;
		this.appInfo = appInfo;
		this.notifier = notifier;
		state = ExportState.Start;
		format = ExportFormat.Json;
		// Keyed by the encoding's EncodingName (Mono's DisplayName is a resource key, not the
		// name), so every encoding selector holds an encoding name and CreateExporter looks the
		// Encoding up by that key. If two encodings share a name, the later one from GetEncodings
		// overwrites the earlier.
		encodings = new SortedList<string, EncodingInfo>();
		foreach (EncodingInfo encodingInfo in Encoding.GetEncodings())
		{
			encodings[encodingInfo.GetEncoding().EncodingName] = encodingInfo;
		}
		selectedFields = new List<string>();
		newLineNames = new List<string>(new string[]
		{
			"CRLF",
			"LF"
		});
		newLineValues = new List<string>(new string[]
		{
			"\r\n",
			"\n"
		});
		delimiterNames = new List<string>(new string[]
		{
			",",
			"TAB",
			";",
			"SPACE",
			"|"
		});
		delimiterValues = new List<string>(new string[]
		{
			",",
			"\t",
			";",
			" ",
			"|"
		});
		// Each command wraps one private handler. These fields must exist before UpdateState runs,
		// because it sets their enabled state.
		SetNextCommand(new ChangeNotifier(new ActionHandler(OnNext)));
		SetBackCommand(new ChangeNotifier(new ActionHandler(OnBack)));
		SetCancelCommand(new ChangeNotifier(new ActionHandler(OnCancel)));
		SetExportCommand(new ChangeNotifier(new ActionHandler(OnExport)));
		SetFileName(new StringValue());
		SetOverwriteExisting(new BooleanValue(true));
		SetXmlIndent(new BooleanValue(true));
		// The default must equal an EncodingName key in encodings, or the lookup in CreateExporter
		// throws KeyNotFoundException.
		SetXmlEncoding(new StringValue(Encoding.UTF8.EncodingName));
		// The UUID and date-time selectors start empty. Bind fills them from options.
		xmlUuidEncoding = new StringValue();
		xmlDateTimeFormat = new StringValue();
		SetJsonIndented(new BooleanValue(true));
		SetJsonEncoding(new StringValue(Encoding.UTF8.EncodingName));
		jsonUuidEncoding = new StringValue();
		jsonDateTimeFormat = new StringValue();
		jsonShowExtendedTypes = new BooleanValue(false);
		jsonWrapInArray = new BooleanValue(false);
		SetCsvEncoding(new StringValue(Encoding.UTF8.EncodingName));
		SetCsvDelimiter(new StringValue(","));
		SetCsvNewLine(new StringValue("CRLF"));
		SetCsvWriteHeader(new BooleanValue(true));
		csvUuidEncoding = new StringValue();
		csvDateTimeFormat = new StringValue();
		csvQuoteStrings = new BooleanValue(true);
		csvUnwrapArrays = new BooleanValue();
		csvFlattenDocuments = new BooleanValue();
		excelIncludeHeader = new BooleanValue(true);
		excelUuidEncoding = new StringValue();
		excelDateTimeFormat = new StringValue();
		newFieldName = new StringValue();
		// Every edit to the new-field name re-runs UpdateState, because the add-field command
		// needs a non-empty name.
		Button().AddChanging(new ValueChangedHandler<string>(OnNewFieldNameChanged));
		addFieldCommand = new ChangeNotifier(new ActionHandler(OnAddField));
	}

	/// <summary>
	/// Prepares the wizard for one data source. It resolves the output path, seeds the per-format
	/// UUID and date-time selectors from options, applies the extension for the current format, and
	/// raises Initialized. It stores nothing when dataProvider is null, but the notifier call above
	/// still runs first.
	/// </summary>
	public void Bind(IDocumentLoader dataProvider, string filePath)
	{
		if (appInfo.IsConnected())
		{
			notifier.Write("Export");
		}
		if (dataProvider == null)
		{
			throw new ArgumentNullException("dataProvider");
		}
		dataSource = dataProvider;
		// An empty path becomes "Result". A bare name has no directory part, so it is placed under
		// the directory that options.Value() returns. For example, "Result" becomes that directory
		// plus "Result", and UpdateFileExtension then makes it "Result.json" under the default
		// JSON format.
		if (filePath == string.Empty)
		{
			filePath = "Result";
		}
		filePath = ((System.IO.Path.GetDirectoryName(filePath) != string.Empty) ? filePath : System.IO.Path.Combine(options.Value(), filePath));
		Editor().SetCurrent(filePath);
		// The same UUID name goes into the JSON, XML, CSV and Excel selectors, so each format
		// starts from one shared default. The date-time name below is handled the same way.
		string uuidEncodingName = UuidEncodingNames.GetUuidEncodingName((UuidRepresentation)options.AuthMode());
		Validator().SetCurrent(uuidEncodingName);
		Aggregator().SetCurrent(uuidEncodingName);
		Legend().SetCurrent(uuidEncodingName);
		Anchor().SetCurrent(uuidEncodingName);
		string dateTimeFormatName = DateTimeFormatNames.DateTimeFormatToString(options.DateFormat());
		Converter().SetCurrent(dateTimeFormatName);
		Summarizer().SetCurrent(dateTimeFormatName);
		Axis().SetCurrent(dateTimeFormatName);
		Placeholder().SetCurrent(dateTimeFormatName);
		// The extension is applied only after the path is stored, because UpdateFileExtension
		// rewrites the value held by the editor.
		UpdateFileExtension();
		UpdateState();
		RaiseStateChanged(EventKind2.Initialized);
	}

	/// <summary>
	/// Sets the file dialog's filter and default extension for the current format, then passes in
	/// the current path by reference. The stored path is replaced only when TryGetValue reports a
	/// choice.
	/// </summary>
	public void Clear()
	{
		switch (format)
		{
			case ExportFormat.Json:
				fileDialog.SetDefault("All Files (*.*)|*.*|JSON Files (*.json)|*.json");
				fileDialog.SetValue("json");
				break;
			case ExportFormat.Xml:
				fileDialog.SetDefault("All Files (*.*)|*.*|XML Files (*.xml)|*.xml");
				fileDialog.SetValue("xml");
				break;
			case ExportFormat.Csv:
				fileDialog.SetDefault("All Files (*.*)|*.*|CSV Files (*.csv)|*.csv");
				fileDialog.SetValue("csv");
				break;
			case ExportFormat.Excel:
				fileDialog.SetDefault("All Files (*.*)|*.*|XLSX Files (*.xlsx)|*.xlsx");
				fileDialog.SetValue("xlsx");
				break;
			default:
				// An unknown format throws before the dialog is used.
				throw new ArgumentOutOfRangeException();
		}
		string text = Editor().Current();
		if (fileDialog.TryGetValue(ref text))
		{
			Editor().SetCurrent(text);
		}
	}

	/// <summary>
	/// Adds a field to the selection without checking for duplicates. UpdateState then re-checks
	/// Export, which depends on the selection count.
	/// </summary>
	public void Filter(string field)
	{
		selectedFields.Add(field);
		UpdateState();
	}

	/// <summary>
	/// List.Remove drops only the first matching entry and ignores names that are not present.
	/// </summary>
	public void Sort(string field)
	{
		selectedFields.Remove(field);
		UpdateState();
	}

	/// <summary>
	/// The three flags gate option groups in UpdateState and CreateExporter: this one gates adding
	/// fields, IsEditable gates date-time and CSV options, and IsRequired gates UUID encoding.
	/// </summary>
	public bool IsVisible()
	{
		return options.HasSsl();
	}

	public bool IsEditable()
	{
		return options.HasCompression();
	}

	public bool IsRequired()
	{
		return options.IsReadOnly();
	}

	/// <summary>
	/// Advances one step. JSON and XML go Start, then options, then Exporting. CSV and Excel go
	/// Start, then options, then FieldSelection, then Exporting, and entering FieldSelection starts
	/// the field load. Calling this in Exporting throws. The event is raised before UpdateState, so
	/// listeners see the new state first.
	/// </summary>
	private void OnNext()
	{
		switch (state)
		{
			case ExportState.Start:
				switch (format)
				{
					case ExportFormat.Json:
						state = ExportState.JsonOptions;
						break;
					case ExportFormat.Xml:
						state = ExportState.XmlOptions;
						break;
					case ExportFormat.Csv:
						state = ExportState.CsvOptions;
						break;
					case ExportFormat.Excel:
						state = ExportState.ExcelOptions;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				break;
			case ExportState.JsonOptions:
			case ExportState.XmlOptions:
				state = ExportState.Exporting;
				break;
			case ExportState.CsvOptions:
			case ExportState.ExcelOptions:
				state = ExportState.FieldSelection;
				LoadFieldsAsync();
				break;
			case ExportState.FieldSelection:
				state = ExportState.Exporting;
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		RaiseStateChanged(EventKind2.StepChanged);
		UpdateState();
	}

	/// <summary>
	/// Loads the field names once, as async void, so callers do not wait for it. Setting
	/// loadingFields and calling UpdateState before the await disables navigation while the fetch
	/// runs.
	/// </summary>
	private async void LoadFieldsAsync()
	{
		if (allFields != null)
		{
			// A second visit to FieldSelection keeps the names and selection from the first load.
			return;
		}
		loadingFields = true;
		UpdateState();
		if (fieldsLoading != null)
		{
			fieldsLoading();
		}
		try
		{
			IEnumerable<string> names = await dataSource.GetNamesAsync();
			allFields = new List<string>(names);
			selectedFields.Clear();
			// A successful load selects every field, replacing any earlier selection.
			selectedFields.AddRange(allFields);
		}
		catch (Exception ex)
		{
			// When the fetch fails, the message is shown and the field list is left empty but
			// non-null, so later visits do not fetch again.
			logger.ShowMessage(ex.Message);
			allFields = new List<string>();
		}
		// fieldsLoaded is raised after both success and failure, before the busy flag clears.
		if (fieldsLoaded != null)
		{
			fieldsLoaded();
		}
		loadingFields = false;
		UpdateState();
	}

	/// <summary>
	/// Steps back along the same path OnNext uses. At Start it returns before raising any event.
	/// From FieldSelection under a format other than CSV or Excel, the state stays the same but
	/// StepChanged is still raised.
	/// </summary>
	private void OnBack()
	{
		switch (state)
		{
			case ExportState.Start:
				return;
			case ExportState.JsonOptions:
			case ExportState.XmlOptions:
			case ExportState.CsvOptions:
			case ExportState.ExcelOptions:
				state = ExportState.Start;
				break;
			case ExportState.FieldSelection:
				if (format == ExportFormat.Csv)
				{
					state = ExportState.CsvOptions;
				}
				else if (format == ExportFormat.Excel)
				{
					state = ExportState.ExcelOptions;
				}
				break;
			case ExportState.Exporting:
				switch (format)
				{
					case ExportFormat.Json:
						state = ExportState.JsonOptions;
						break;
					case ExportFormat.Xml:
						state = ExportState.XmlOptions;
						break;
					case ExportFormat.Csv:
					case ExportFormat.Excel:
						state = ExportState.FieldSelection;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		RaiseStateChanged(EventKind2.StepChanged);
		UpdateState();
	}

	/// <summary>
	/// While an export runs, this calls Commit on the exporter, reports an abort error, relabels
	/// the cancel command "Close" and detaches the callbacks. Otherwise it only raises Cancelled.
	/// </summary>
	private void OnCancel()
	{
		if (exporting)
		{
			documentExporter.Commit();
			OnMessage("Export process has been aborted by user request.", MessageKind.Error);
			Row().SetText("Close");
			DetachExporter();
		}
		else
		{
			RaiseStateChanged(EventKind2.Cancelled);
		}
		UpdateState();
	}

	/// <summary>
	/// Rejects a name already in allFields using List.IndexOf, which uses ordinal string equality.
	/// For example, with "Name" present, "Name" is rejected but "name" is added. A new name is both
	/// offered and selected.
	/// </summary>
	private void OnAddField()
	{
		if (allFields.IndexOf(Button().Current()) != -1)
		{
			logger.ShowMessage(string.Format("Field '{0}' already exists.", Button().Current()));
			return;
		}
		allFields.Add(Button().Current());
		selectedFields.Add(Button().Current());
		if (fieldAdded != null)
		{
			fieldAdded(Button().Current());
		}
		UpdateState();
	}

	/// <summary>
	/// Clears the exporting flag and removes both callbacks that StartExport registered, so a
	/// finished or aborted exporter no longer reaches this object.
	/// </summary>
	private void DetachExporter()
	{
		exporting = false;
		documentExporter.RemoveFailedHandler(new CompletionCallback(OnExportCompleted));
		documentExporter.RemoveCompletedHandler(new ExportMessageCallback(OnMessage));
	}

	/// <summary>
	/// When appInfo.IsConnected() is true, this writes "Export" to the notifier and returns without
	/// exporting. Otherwise it stores the path through options.SetValue, sets Exporting, and
	/// relabels the cancel command "Stop" before starting.
	/// </summary>
	private void OnExport()
	{
		if (appInfo.IsConnected())
		{
			notifier.Write("Export");
			return;
		}
		options.SetValue(Editor().Current());
		state = ExportState.Exporting;
		RaiseStateChanged(EventKind2.ExportStarted);
		Row().SetText("Stop");
		StartExport();
		UpdateState();
	}

	/// <summary>
	/// Sets exporting first, then builds the exporter. Any exception from CreateExporter or the
	/// DocumentExporter constructor is reported as an error event, clears exporting, raises
	/// ExportFinished and shows a message box. Examples are a missing encoding key or a delimiter
	/// name outside the list.
	/// </summary>
	private void StartExport()
	{
		exporting = true;
		DocumentExporterBase exporterBase;
		try
		{
			exporterBase = CreateExporter();
			// Only CSV passes the selected fields to the data source. Excel gets its columns from
			// SetColumnNames inside CreateExporter.
			if (Mode() == ExportFormat.Csv)
			{
				dataSource.SetNames(selectedFields);
			}
			documentExporter = new DocumentExporter(exporterBase, dataSource);
		}
		catch (Exception ex)
		{
			OnMessage(ex.Message, MessageKind.Error);
			exporting = false;
			RaiseStateChanged(EventKind2.ExportFinished);
			string text = string.Format("Data export process completed with error:\r\n{0}", ex.Message);
			logger.ShowMessage(text);
			return;
		}
		// The callbacks are attached before Begin, so any message or completion raised from Begin
		// reaches this object.
		documentExporter.AddCompletedHandler(new ExportMessageCallback(OnMessage));
		documentExporter.AddFailedHandler(new CompletionCallback(OnExportCompleted));
		documentExporter.Begin();
	}

	/// <summary>
	/// Recomputes command and option enablement from exporting, loadingFields, state and the
	/// selection. For example, in FieldSelection with three fields selected and nothing running,
	/// Back and Export are enabled; after all three are deselected, Export turns off.
	/// </summary>
	private void UpdateState()
	{
		// Next is allowed only at Start or in the CSV and Excel options steps, the steps that lead
		// somewhere before Exporting.
		bool enabled = !exporting && !loadingFields && (state == ExportState.Start || state == ExportState.CsvOptions || state == ExportState.ExcelOptions);
		Footer().SetChecked(!exporting && !loadingFields && state != ExportState.Start);
		Column().SetChecked(!exporting && !loadingFields && (state == ExportState.JsonOptions || state == ExportState.XmlOptions || (state == ExportState.FieldSelection && selectedFields.Count != 0)));
		if (Alignment() == ExportState.FieldSelection)
		{
			enabled = (enabled && selectedFields.Count != 0);
		}
		// The add-field command needs both the IsVisible flag and a non-empty name; the name
		// editor follows the flag alone.
		Checkbox().SetSelected(IsVisible());
		Button().SetBusy(IsVisible());
		Checkbox().SetChecked(IsVisible() && !Button().IsEmpty());
		// Each flag is passed through SetBusy to the four per-format selectors it controls. Only
		// the CSV quote, unwrap and flatten flags use the CSV group.
		bool uuidEnabled = IsRequired();
		Anchor().SetBusy(uuidEnabled);
		Legend().SetBusy(uuidEnabled);
		Aggregator().SetBusy(uuidEnabled);
		Validator().SetBusy(uuidEnabled);
		bool dateTimeEnabled = IsEditable();
		Placeholder().SetBusy(dateTimeEnabled);
		Axis().SetBusy(dateTimeEnabled);
		Summarizer().SetBusy(dateTimeEnabled);
		Converter().SetBusy(dateTimeEnabled);
		bool csvOptionsEnabled = IsEditable();
		Grid().SetBusy(csvOptionsEnabled);
		Pager().SetBusy(csvOptionsEnabled);
		Chart().SetBusy(csvOptionsEnabled);
		Header().SetChecked(enabled);
		// The cancel command stays enabled during an export, so a running export can be stopped.
		// Only a field load disables it.
		Row().SetChecked(!loadingFields);
	}

	/// <summary>
	/// Builds an unstarted exporter from the current format's options. The overwrite flag is shared
	/// by all formats. UUID and date-time settings fall back to Standard and Local whenever their
	/// option group is disabled, whatever the selectors hold.
	/// </summary>
	private DocumentExporterBase CreateExporter()
	{
		DocumentExporterBase result;
		switch (format)
		{
			case ExportFormat.Json:
			{
				JsonFileExporter jsonExporter = new JsonFileExporter(Editor().Current());
				// The encoding selector's text is a key in encodings. A name missing from that
				// list throws KeyNotFoundException, which StartExport reports.
				jsonExporter.SetEncoding(encodings[Grouper().Current()].GetEncoding());
				jsonExporter.SetOverwriteExisting(Renderer().Current());
				jsonExporter.SetIndented(Sorter().Current());
				jsonExporter.SetUuidEncoding(IsRequired() ? UuidEncodingNames.ParseUuidEncoding(Aggregator().Current()) : UuidRepresentation.Standard);
				jsonExporter.SetLayout(IsEditable() ? DateTimeFormatNames.ParseDateTimeFormat(Summarizer().Current()) : DateTimeFormat.Local);
				jsonExporter.SetShowExtendedTypes(Template().Current());
				jsonExporter.SetWrapInArray(Style().Current());
				result = jsonExporter;
				break;
			}
			case ExportFormat.Xml:
			{
				BsonXmlExporter xmlExporter = new BsonXmlExporter(Editor().Current());
				xmlExporter.SetEncoding(encodings[Binder().Current()].GetEncoding());
				xmlExporter.SetOverwriteExisting(Renderer().Current());
				xmlExporter.SetIndent(Formatter().Current());
				xmlExporter.SetUuidEncoding(IsRequired() ? UuidEncodingNames.ParseUuidEncoding(Validator().Current()) : UuidRepresentation.Standard);
				xmlExporter.SetLayout(IsEditable() ? DateTimeFormatNames.ParseDateTimeFormat(Converter().Current()) : DateTimeFormat.Local);
				result = xmlExporter;
				break;
			}
			case ExportFormat.Csv:
			{
				// Display names are converted to their real values by index. For example,
				// delimiter "TAB" gives index 1 and "\t", and newline "CRLF" gives index 0 and
				// "\r\n". A name not in the list gives -1, and the indexer below throws
				// ArgumentOutOfRangeException.
				int index = delimiterNames.IndexOf(Menu().Current());
				int index2 = newLineNames.IndexOf(Toolbar().Current());
				CsvWriter csvExporter = new CsvWriter(Editor().Current());
				csvExporter.SetDelimiter(delimiterValues[index]);
				csvExporter.SetWriteHeader(Panel().Current());
				csvExporter.SetEncoding(encodings[Tooltip().Current()].GetEncoding());
				csvExporter.SetOverwriteExisting(Renderer().Current());
				csvExporter.SetNewLine(newLineValues[index2]);
				// ToArray takes a copy of the selection at this moment, so later changes to
				// selectedFields do not reach this exporter.
				csvExporter.SetFields(selectedFields.ToArray());
				csvExporter.SetUuidEncoding(IsRequired() ? UuidEncodingNames.ParseUuidEncoding(Legend().Current()) : UuidRepresentation.Standard);
				csvExporter.SetLayout(IsEditable() ? DateTimeFormatNames.ParseDateTimeFormat(Axis().Current()) : DateTimeFormat.Local);
				// The quote, unwrap and flatten flags count only while IsEditable is true;
				// otherwise each is passed as false.
				csvExporter.SetQuoteStrings(IsEditable() && Grid().Current());
				csvExporter.SetUnwrapArrays(IsEditable() && Chart().Current());
				csvExporter.SetFlattenDocuments(IsEditable() && Pager().Current());
				result = csvExporter;
				break;
			}
			case ExportFormat.Excel:
			{
				// The Excel exporter takes no encoding or delimiter. It gets the header flag,
				// overwrite flag, column list, UUID format and date-time layout.
				ExcelExporter excelExporter = new ExcelExporter(Editor().Current());
				excelExporter.SetIncludeHeader(Scroller().Current());
				excelExporter.SetOverwriteFile(Renderer().Current());
				excelExporter.SetColumnNames(selectedFields.ToArray());
				excelExporter.SetExcelUuidFormat(IsRequired() ? UuidEncodingNames.ParseUuidEncoding(Anchor().Current()) : UuidRepresentation.Standard);
				excelExporter.SetExportLayout(IsEditable() ? DateTimeFormatNames.ParseDateTimeFormat(Placeholder().Current()) : DateTimeFormat.Local);
				result = excelExporter;
				break;
			}
			default:
				throw new ArgumentOutOfRangeException();
		}
		return result;
	}

	/// <summary>
	/// Sends exporter messages to listeners. Info and Warning go to messageReceived with false,
	/// Success goes to messageReceived with true, and Error goes to errorReceived. Any other kind
	/// throws.
	/// </summary>
	private void OnMessage(string message, MessageKind messageKind)
	{
		switch (messageKind)
		{
			case MessageKind.Info:
			case MessageKind.Warning:
				if (messageReceived != null)
				{
					messageReceived(message, false);
				}
				return;
			case MessageKind.Error:
				if (errorReceived != null)
				{
					errorReceived(message);
				}
				return;
			case MessageKind.Success:
				if (messageReceived != null)
				{
					messageReceived(message, true);
				}
				return;
			default:
				throw new ArgumentOutOfRangeException("messageType");
		}
	}

	/// <summary>
	/// Registered through AddFailedHandler in StartExport. It detaches the exporter, raises
	/// ExportFinished and relabels the cancel command "Close".
	/// </summary>
	private void OnExportCompleted()
	{
		DetachExporter();
		RaiseStateChanged(EventKind2.ExportFinished);
		Row().SetText("Close");
		UpdateState();
	}

	private string GetFileExtension()
	{
		switch (Mode())
		{
			case ExportFormat.Json:
				return ".json";
			case ExportFormat.Xml:
				return ".xml";
			case ExportFormat.Csv:
				return ".csv";
			case ExportFormat.Excel:
				return ".xlsx";
			default:
				throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Leaves an empty path alone. Otherwise Path.ChangeExtension replaces the last extension, or
	/// adds one if there is none. For example, "out/Result.json" becomes "out/Result.csv" after a
	/// switch to CSV.
	/// </summary>
	private void UpdateFileExtension()
	{
		if (Editor().Current() == string.Empty)
		{
			return;
		}
		string path = System.IO.Path.ChangeExtension(Editor().Current(), GetFileExtension());
		Editor().SetCurrent(path);
	}

	private void RaiseStateChanged(EventKind2 eventKind)
	{
		if (stateChanged != null)
		{
			stateChanged(eventKind);
		}
	}

	/// <summary>
	/// Header, Footer, Column and Row return the next, back, export and cancel commands. Their
	/// setters are private and are called from the constructor.
	/// </summary>
	public IToggleControl Header()
	{
		return nextCommand;
	}

	private void SetNextCommand(IToggleControl command)
	{
		nextCommand = command;
	}

	public IToggleControl Footer()
	{
		return backCommand;
	}

	private void SetBackCommand(IToggleControl command)
	{
		backCommand = command;
	}

	public IToggleControl Column()
	{
		return exportCommand;
	}

	private void SetExportCommand(IToggleControl command)
	{
		exportCommand = command;
	}

	public IToggleControl Row()
	{
		return cancelCommand;
	}

	private void SetCancelCommand(IToggleControl command)
	{
		cancelCommand = command;
	}

	/// <summary>
	/// Builds a new list on each call with the four UUID encoding names in a fixed order. Each name
	/// must round-trip through ParseUuidEncoding in CreateExporter.
	/// </summary>
	public ICollection<string> Keys()
	{
		return new List<string>(new string[]
		{
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.Standard),
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.CSharpLegacy),
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.JavaLegacy),
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.PythonLegacy)
		});
	}

	/// <summary>
	/// The three date-time format names offered to the selectors. Each must parse back with
	/// ParseDateTimeFormat.
	/// </summary>
	public ICollection<string> Values()
	{
		return new List<string>
		{
			DateTimeFormatNames.DateTimeFormatToString(DateTimeFormat.Utc),
			DateTimeFormatNames.DateTimeFormatToString(DateTimeFormat.Local),
			DateTimeFormatNames.DateTimeFormatToString(DateTimeFormat.LocalIgnoreDaylightSaving)
		};
	}

	public ExportFormat Mode()
	{
		return format;
	}

	/// <summary>
	/// Setting the current format again does nothing. A change rewrites only the file extension; it
	/// does not change state or call UpdateState.
	/// </summary>
	public void SetMode(ExportFormat newFormat)
	{
		if (format == newFormat)
		{
			return;
		}
		format = newFormat;
		UpdateFileExtension();
	}

	public StringValue Editor()
	{
		return fileName;
	}

	private void SetFileName(StringValue value)
	{
		fileName = value;
	}

	/// <summary>
	/// Overwrite flag passed to whichever exporter CreateExporter builds.
	/// </summary>
	public BooleanValue Renderer()
	{
		return overwriteExisting;
	}

	private void SetOverwriteExisting(BooleanValue value)
	{
		overwriteExisting = value;
	}

	/// <summary>
	/// Formatter, Binder, Validator and Converter hold the XML indent, encoding name, UUID name and
	/// date-time name.
	/// </summary>
	public BooleanValue Formatter()
	{
		return xmlIndent;
	}

	private void SetXmlIndent(BooleanValue value)
	{
		xmlIndent = value;
	}

	public StringValue Binder()
	{
		return xmlEncoding;
	}

	private void SetXmlEncoding(StringValue value)
	{
		xmlEncoding = value;
	}

	public StringValue Validator()
	{
		return xmlUuidEncoding;
	}

	public StringValue Converter()
	{
		return xmlDateTimeFormat;
	}

	/// <summary>
	/// Sorter, Grouper, Aggregator, Summarizer, Template and Style hold the JSON indent, encoding,
	/// UUID, date-time, extended-types and wrap-in-array options.
	/// </summary>
	public BooleanValue Sorter()
	{
		return jsonIndented;
	}

	private void SetJsonIndented(BooleanValue value)
	{
		jsonIndented = value;
	}

	public StringValue Grouper()
	{
		return jsonEncoding;
	}

	private void SetJsonEncoding(StringValue value)
	{
		jsonEncoding = value;
	}

	public StringValue Aggregator()
	{
		return jsonUuidEncoding;
	}

	public StringValue Summarizer()
	{
		return jsonDateTimeFormat;
	}

	public BooleanValue Template()
	{
		return jsonShowExtendedTypes;
	}

	public BooleanValue Style()
	{
		return jsonWrapInArray;
	}

	/// <summary>
	/// Tooltip, Menu, Toolbar, Panel, Legend, Axis, Grid, Chart and Pager hold the CSV options,
	/// ending with the quote, unwrap and flatten flags.
	/// </summary>
	public StringValue Tooltip()
	{
		return csvEncoding;
	}

	private void SetCsvEncoding(StringValue value)
	{
		csvEncoding = value;
	}

	public StringValue Menu()
	{
		return csvDelimiter;
	}

	private void SetCsvDelimiter(StringValue value)
	{
		csvDelimiter = value;
	}

	/// <summary>
	/// Returns the delimiter display names. Menu's value must be one of them for CreateExporter to
	/// find its index.
	/// </summary>
	public IEnumerable<string> Options()
	{
		return delimiterNames;
	}

	public StringValue Toolbar()
	{
		return csvNewLine;
	}

	private void SetCsvNewLine(StringValue value)
	{
		csvNewLine = value;
	}

	public BooleanValue Panel()
	{
		return csvWriteHeader;
	}

	private void SetCsvWriteHeader(BooleanValue value)
	{
		csvWriteHeader = value;
	}

	public StringValue Legend()
	{
		return csvUuidEncoding;
	}

	public StringValue Axis()
	{
		return csvDateTimeFormat;
	}

	public BooleanValue Grid()
	{
		return csvQuoteStrings;
	}

	public BooleanValue Chart()
	{
		return csvUnwrapArrays;
	}

	public BooleanValue Pager()
	{
		return csvFlattenDocuments;
	}

	/// <summary>
	/// Scroller, Anchor and Placeholder hold the Excel header flag, UUID name and date-time name.
	/// </summary>
	public BooleanValue Scroller()
	{
		return excelIncludeHeader;
	}

	public StringValue Anchor()
	{
		return excelUuidEncoding;
	}

	public StringValue Placeholder()
	{
		return excelDateTimeFormat;
	}

	public ExportState Alignment()
	{
		return state;
	}

	/// <summary>
	/// Encoding names come back in the sorted key order of the SortedList, using its default string
	/// comparer.
	/// </summary>
	public IEnumerable<string> Choices()
	{
		return encodings.Keys;
	}

	public IEnumerable<string> Tabs()
	{
		return newLineNames;
	}

	/// <summary>
	/// Returns null until the first field load finishes.
	/// </summary>
	public IEnumerable<string> Suggestions()
	{
		return allFields;
	}

	/// <summary>
	/// Returns the live selection list itself, so changes through Filter, Sort or OnAddField show
	/// up in it.
	/// </summary>
	public IEnumerable<string> Hints()
	{
		return selectedFields;
	}

	public StringValue Button()
	{
		return newFieldName;
	}

	public IToggleControl Checkbox()
	{
		return addFieldCommand;
	}

	/// <summary>
	/// Adds a fieldAdded listener without a lock. The loop combines delegates from a snapshot and
	/// stores the result only if the field still holds that snapshot; otherwise it retries, so
	/// concurrent subscribers do not overwrite each other.
	/// </summary>
	public void AddSelecting(FieldAddedHandler value)
	{
		FieldAddedHandler current = fieldAdded;
		FieldAddedHandler original;
		do
		{
			original = current;
			FieldAddedHandler combined = (FieldAddedHandler)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange<FieldAddedHandler>(ref fieldAdded, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// Same loop using Delegate.Remove. Removing a handler that is not subscribed leaves the list
	/// unchanged.
	/// </summary>
	public void RemoveSelecting(FieldAddedHandler value)
	{
		FieldAddedHandler current = fieldAdded;
		FieldAddedHandler original;
		do
		{
			original = current;
			FieldAddedHandler combined = (FieldAddedHandler)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange<FieldAddedHandler>(ref fieldAdded, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// The Edit pair manages fieldsLoading, which is raised before the field names are fetched.
	/// </summary>
	public void AddEdit(ActionHandler3 value)
	{
		ActionHandler3 current = fieldsLoading;
		ActionHandler3 original;
		do
		{
			original = current;
			ActionHandler3 combined = (ActionHandler3)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange<ActionHandler3>(ref fieldsLoading, combined, original);
		}
		while (current != original);
	}

	public void RemoveEdit(ActionHandler3 value)
	{
		ActionHandler3 current = fieldsLoading;
		ActionHandler3 original;
		do
		{
			original = current;
			ActionHandler3 combined = (ActionHandler3)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange<ActionHandler3>(ref fieldsLoading, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// The Committed pair manages fieldsLoaded, which is raised after a field load succeeds or
	/// fails.
	/// </summary>
	public void AddCommitted(ActionHandler3 value)
	{
		ActionHandler3 current = fieldsLoaded;
		ActionHandler3 original;
		do
		{
			original = current;
			ActionHandler3 combined = (ActionHandler3)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange<ActionHandler3>(ref fieldsLoaded, combined, original);
		}
		while (current != original);
	}

	public void RemoveCommitted(ActionHandler3 value)
	{
		ActionHandler3 current = fieldsLoaded;
		ActionHandler3 original;
		do
		{
			original = current;
			ActionHandler3 combined = (ActionHandler3)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange<ActionHandler3>(ref fieldsLoaded, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// The Sorted pair manages stateChanged, which receives every EventKind2 raised by the wizard.
	/// </summary>
	public void AddSorted(EventKindHandler value)
	{
		EventKindHandler current = stateChanged;
		EventKindHandler original;
		do
		{
			original = current;
			EventKindHandler combined = (EventKindHandler)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange<EventKindHandler>(ref stateChanged, combined, original);
		}
		while (current != original);
	}

	public void RemoveSorted(EventKindHandler value)
	{
		EventKindHandler current = stateChanged;
		EventKindHandler original;
		do
		{
			original = current;
			EventKindHandler combined = (EventKindHandler)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange<EventKindHandler>(ref stateChanged, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// The Clicked pair manages messageReceived, whose flag is true only for Success messages.
	/// </summary>
	public void AddClicked(AttributeHandler value)
	{
		AttributeHandler current = messageReceived;
		AttributeHandler original;
		do
		{
			original = current;
			AttributeHandler combined = (AttributeHandler)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange<AttributeHandler>(ref messageReceived, combined, original);
		}
		while (current != original);
	}

	public void RemoveClicked(AttributeHandler value)
	{
		AttributeHandler current = messageReceived;
		AttributeHandler original;
		do
		{
			original = current;
			AttributeHandler combined = (AttributeHandler)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange<AttributeHandler>(ref messageReceived, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// The Hovered pair manages errorReceived, which receives only Error messages, including the
	/// abort notice from OnCancel.
	/// </summary>
	public void AddHovered(DeletingHandler value)
	{
		DeletingHandler current = errorReceived;
		DeletingHandler original;
		do
		{
			original = current;
			DeletingHandler combined = (DeletingHandler)Delegate.Combine(original, value);
			current = Interlocked.CompareExchange<DeletingHandler>(ref errorReceived, combined, original);
		}
		while (current != original);
	}

	public void RemoveHovered(DeletingHandler value)
	{
		DeletingHandler current = errorReceived;
		DeletingHandler original;
		do
		{
			original = current;
			DeletingHandler combined = (DeletingHandler)Delegate.Remove(original, value);
			current = Interlocked.CompareExchange<DeletingHandler>(ref errorReceived, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// Re-evaluates enablement, because the add-field command depends on the name being non-empty.
	/// </summary>
	private void OnNewFieldNameChanged(string value)
	{
		UpdateState();
	}
}
