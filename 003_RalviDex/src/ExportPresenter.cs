using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// Presenter for the export wizard. It moves through ExportState steps: Start, then the chosen
/// format's options, then FieldSelection for CSV and Excel only, then Exporting. After each change
/// it recomputes which commands are open in UpdateState.
/// </summary>
public class ExportPresenter : IDocumentManager
{
	private IDocument nextCommand;
	private IDocument backCommand;
	private IDocument exportCommand;
	private IDocument cancelCommand;
	private ColorBrush fileName;
	private BoolSetting overwriteExisting;
	private BoolSetting xmlIndent;
	private ColorBrush xmlEncoding;
	private readonly ColorBrush xmlUuidEncoding;
	private readonly ColorBrush xmlDateTimeFormat;
	private BoolSetting jsonIndented;
	private ColorBrush jsonEncoding;
	private readonly ColorBrush jsonUuidEncoding;
	private readonly ColorBrush jsonDateTimeFormat;
	private readonly BoolSetting jsonShowExtendedTypes;
	private readonly BoolSetting jsonWrapInArray;
	private ColorBrush csvEncoding;
	private ColorBrush csvDelimiter;
	private ColorBrush csvNewLine;
	private BoolSetting csvWriteHeader;
	private readonly ColorBrush csvUuidEncoding;
	private readonly ColorBrush csvDateTimeFormat;
	private readonly BoolSetting csvQuoteStrings;
	private readonly BoolSetting csvUnwrapArrays;
	private readonly BoolSetting csvFlattenDocuments;
	private readonly BoolSetting excelIncludeHeader;
	private readonly ColorBrush excelUuidEncoding;
	private readonly ColorBrush excelDateTimeFormat;
	private readonly ColorBrush newFieldName;
	private readonly IDocument addFieldCommand;
	private FieldAddedHandler fieldAdded;
	private ActionHandler3 fieldsLoading;
	private ActionHandler3 fieldsLoaded;
	private EventKindHandler stateChanged;
	private AttributeHandler messageReceived;
	private DeletingHandler errorReceived;
	private IDocumentSource dataSource;
	private readonly IToggleOptions options;
	private readonly IBoundedTextField fileDialog;
	private readonly ILogger logger;
	private readonly IStatusInfo appInfo;
	private readonly INotifier notifier;
	private ExportFormat format;
	private ExportState state;
	private bool exporting;
	private DocumentExporter documentExporter;
	private readonly SortedList<string, EncodingInfo> encodings;
	private readonly List<string> newLineNames;
	private readonly List<string> newLineValues;
	private readonly List<string> delimiterNames;
	private readonly List<string> delimiterValues;
	private List<string> allFields;
	private readonly List<string> selectedFields;
	private bool loadingFields;

	/// <summary>
	/// appInfo and notifier must be non-null or construction throws. options, fileDialog and logger
	/// are stored without a check.
	/// </summary>
	public ExportPresenter(IToggleOptions options, IBoundedTextField fileDialog, ILogger logger, IStatusInfo appInfo, INotifier notifier)
	{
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
		// Keyed by DisplayName, so every encoding selector holds a display name and CreateExporter
		// looks the Encoding up by that key. If two encodings share a display name, the later one
		// from GetEncodings overwrites the earlier.
		encodings = new SortedList<string, EncodingInfo>();
		foreach (EncodingInfo encodingInfo in Encoding.GetEncodings())
		{
			encodings[encodingInfo.DisplayName] = encodingInfo;
		}
		selectedFields = new List<string>();
		// newLineNames and newLineValues are parallel lists: the name at index i maps to the value
		// at the same index, e.g. "LF" at 1 gives "\n". Add or reorder entries in both lists
		// together.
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
		// Parallel to delimiterValues by index, e.g. "TAB" at 1 gives "\t" and "SPACE" at 3 gives
		// " ".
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
		SetNextCommand(new ObservableState(new ActionDelegate(OnNext)));
		SetBackCommand(new ObservableState(new ActionDelegate(OnBack)));
		SetCancelCommand(new ObservableState(new ActionDelegate(OnCancel)));
		SetExportCommand(new ObservableState(new ActionDelegate(OnExport)));
		SetFileName(new ColorBrush());
		SetOverwriteExisting(new BoolSetting(true));
		SetXmlIndent(new BoolSetting(true));
		// The default must equal a DisplayName key in encodings, or the lookup in CreateExporter
		// throws KeyNotFoundException.
		SetXmlEncoding(new ColorBrush(Encoding.UTF8.EncodingName));
		xmlUuidEncoding = new ColorBrush();
		xmlDateTimeFormat = new ColorBrush();
		SetJsonIndented(new BoolSetting(true));
		SetJsonEncoding(new ColorBrush(Encoding.UTF8.EncodingName));
		jsonUuidEncoding = new ColorBrush();
		jsonDateTimeFormat = new ColorBrush();
		jsonShowExtendedTypes = new BoolSetting(false);
		jsonWrapInArray = new BoolSetting(false);
		SetCsvEncoding(new ColorBrush(Encoding.UTF8.EncodingName));
		// These defaults must be entries of delimiterNames and newLineNames. Otherwise IndexOf
		// yields -1 and the indexer in CreateExporter throws.
		SetCsvDelimiter(new ColorBrush(","));
		SetCsvNewLine(new ColorBrush("CRLF"));
		SetCsvWriteHeader(new BoolSetting(true));
		csvUuidEncoding = new ColorBrush();
		csvDateTimeFormat = new ColorBrush();
		csvQuoteStrings = new BoolSetting(true);
		csvUnwrapArrays = new BoolSetting();
		csvFlattenDocuments = new BoolSetting();
		excelIncludeHeader = new BoolSetting(true);
		excelUuidEncoding = new ColorBrush();
		excelDateTimeFormat = new ColorBrush();
		newFieldName = new ColorBrush();
		// Re-runs UpdateState on every edit so the add-field command opens only while the name is
		// non-empty.
		GetDefaultFilter().AddValueChangedHandler(new ValueChangedHandler<string>(OnNewFieldNameChanged));
		addFieldCommand = new ObservableState(new ActionDelegate(OnAddField));
	}

	/// <summary>
	/// Binds the data source and resolves the target path. It seeds the UUID and date-time
	/// selectors of all four formats from the stored options, then applies the current format's
	/// extension. Throws on a null dataProvider.
	/// </summary>
	public void Import(IDocumentSource dataProvider, string filePath)
	{
		if (appInfo.GetIsReady())
		{
			notifier.Notify("Export");
		}
		if (dataProvider == null)
		{
			throw new ArgumentNullException("dataProvider");
		}
		dataSource = dataProvider;
		// Example: an empty path becomes "Result". With no directory part it is placed under the
		// options directory, so C:\Exports gives C:\Exports\Result, and UpdateFileExtension then
		// makes it C:\Exports\Result.json for the default JSON format.
		if (filePath == string.Empty)
		{
			filePath = "Result";
		}
		filePath = ((System.IO.Path.GetDirectoryName(filePath) != string.Empty) ? filePath : System.IO.Path.Combine(options.Value, filePath));
		GetFilter().SetValue(filePath);
		// All four formats start from the same stored UUID encoding and date-time format. Each can
		// be changed separately afterwards.
		string uuidEncodingName = UuidEncodingNames.GetUuidEncodingName(options.Status);
		GetRowFooters().SetValue(uuidEncodingName);
		GetCellFonts().SetValue(uuidEncodingName);
		GetPrintOptions().SetValue(uuidEncodingName);
		GetSelectionRange().SetValue(uuidEncodingName);
		string dateTimeFormatName = DateTimeFormatNames.DateTimeFormatToString(options.Kind);
		GetCellValues().SetValue(dateTimeFormatName);
		GetCellColors().SetValue(dateTimeFormatName);
		GetPreviewOptions().SetValue(dateTimeFormatName);
		GetSelectionMode().SetValue(dateTimeFormatName);
		// The extension is applied before UpdateState and the Initialized event, so listeners see
		// the final path.
		UpdateFileExtension();
		UpdateState();
		RaiseStateChanged(EventKind2.Initialized);
	}

	/// <summary>
	/// Sets the save dialog's filter and default extension for the current format. The path is
	/// replaced only when TryValidate returns true.
	/// </summary>
	public void Clear()
	{
		switch (format)
		{
			case ExportFormat.Json:
				fileDialog.SetHelpText("All Files (*.*)|*.*|JSON Files (*.json)|*.json");
				fileDialog.SetEditText("json");
				break;
			case ExportFormat.Xml:
				fileDialog.SetHelpText("All Files (*.*)|*.*|XML Files (*.xml)|*.xml");
				fileDialog.SetEditText("xml");
				break;
			case ExportFormat.Csv:
				fileDialog.SetHelpText("All Files (*.*)|*.*|CSV Files (*.csv)|*.csv");
				fileDialog.SetEditText("csv");
				break;
			case ExportFormat.Excel:
				fileDialog.SetHelpText("All Files (*.*)|*.*|XLSX Files (*.xlsx)|*.xlsx");
				fileDialog.SetEditText("xlsx");
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		string text = GetFilter().GetValue();
		if (fileDialog.TryValidate(ref text))
		{
			GetFilter().SetValue(text);
		}
	}

	/// <summary>
	/// No duplicate check: adding a field twice lists it twice in selectedFields and so in the
	/// exported columns. Remove takes out only the first occurrence.
	/// </summary>
	public void Append(string field)
	{
		selectedFields.Add(field);
		UpdateState();
	}

	public void Remove(string field)
	{
		selectedFields.Remove(field);
		UpdateState();
	}

	public bool GetIsSelected()
	{
		return options.IsSelected;
	}

	public bool GetIsVisible()
	{
		return options.IsLocked;
	}

	public bool GetIsEnabled()
	{
		return options.IsDefault;
	}

	/// <summary>
	/// CSV and Excel pass through FieldSelection; JSON and XML go straight to Exporting. Entering
	/// FieldSelection starts the field load.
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
	/// Fields load once per presenter. Once allFields is set, returning to FieldSelection keeps the
	/// user's selection and any added fields.
	/// </summary>
	private async void LoadFieldsAsync()
	{
		if (allFields != null)
		{
			return;
		}
		// While loadingFields is true, UpdateState keeps every wizard command closed, including
		// cancelCommand.
		loadingFields = true;
		UpdateState();
		if (fieldsLoading != null)
		{
			fieldsLoading();
		}
		IEnumerable<string> names = await dataSource.GetDocumentNamesAsync();
		allFields = new List<string>(names);
		// A first load replaces the selection with every name, so all fields start selected.
		selectedFields.Clear();
		selectedFields.AddRange(allFields);
		if (fieldsLoaded != null)
		{
			fieldsLoaded();
		}
		loadingFields = false;
		UpdateState();
	}

	/// <summary>
	/// Back from Start does nothing and raises no event. From FieldSelection with JSON or XML
	/// selected, the state stays the same but StepChanged is still raised.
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
	/// During an export, Cancel calls Commit on the running exporter, reports the abort as an
	/// error, relabels cancelCommand "Close" and detaches. Otherwise it only raises Cancelled for
	/// listeners.
	/// </summary>
	private void OnCancel()
	{
		if (exporting)
		{
			documentExporter.Commit();
			OnMessage("Export process has been aborted by user request.", MessageKind.Error);
			GetNextDocument().SetName("Close");
			DetachExporter();
		}
		else
		{
			RaiseStateChanged(EventKind2.Cancelled);
		}
		UpdateState();
	}

	/// <summary>
	/// A name already in allFields is logged and ignored. A new name goes into both allFields and
	/// selectedFields, so it starts selected.
	/// </summary>
	private void OnAddField()
	{
		if (allFields.IndexOf(GetDefaultFilter().GetValue()) != -1)
		{
			logger.LogMessage(string.Format("Field '{0}' already exists.", GetDefaultFilter().GetValue()));
			return;
		}
		allFields.Add(GetDefaultFilter().GetValue());
		selectedFields.Add(GetDefaultFilter().GetValue());
		if (fieldAdded != null)
		{
			fieldAdded(GetDefaultFilter().GetValue());
		}
		UpdateState();
	}

	private void DetachExporter()
	{
		exporting = false;
		documentExporter.RemoveFailedHandler(new CompletionCallback(OnExportCompleted));
		documentExporter.RemoveCompletedHandler(new MessageCallback(OnMessage));
	}

	/// <summary>
	/// When appInfo reports ready, the export is blocked with a notification and no state changes.
	/// Otherwise the chosen path is stored in options before exporting starts.
	/// </summary>
	private void OnExport()
	{
		if (appInfo.GetIsReady())
		{
			notifier.Notify("Export");
			return;
		}
		options.SetValue(GetFilter().GetValue());
		state = ExportState.Exporting;
		RaiseStateChanged(EventKind2.ExportStarted);
		GetNextDocument().SetName("Stop");
		StartExport();
		UpdateState();
	}

	/// <summary>
	/// exporting is set first so UpdateState keeps the wizard locked while the exporter is built.
	/// If building fails, the flag is reset and ExportFinished is raised with the error, and no
	/// handlers are attached.
	/// </summary>
	private void StartExport()
	{
		exporting = true;
		DocumentExporterBase exporterBase;
		try
		{
			exporterBase = CreateExporter();
			// For CSV the data source is narrowed to selectedFields before the exporter is built.
			if (GetSortMode() == ExportFormat.Csv)
			{
				dataSource.SetDocumentNames(selectedFields);
			}
			documentExporter = new DocumentExporter(exporterBase, dataSource);
		}
		catch (Exception ex)
		{
			OnMessage(ex.Message, MessageKind.Error);
			exporting = false;
			RaiseStateChanged(EventKind2.ExportFinished);
			string text = string.Format("Data export process completed with error:\r\n{0}", ex.Message);
			logger.LogMessage(text);
			return;
		}
		// Handlers are attached before Begin so no message or completion from the exporter is
		// missed.
		documentExporter.AddCompletedHandler(new MessageCallback(OnMessage));
		documentExporter.AddFailedHandler(new CompletionCallback(OnExportCompleted));
		documentExporter.Begin();
	}

	/// <summary>
	/// Single place that decides command availability. Nothing opens while exporting or loading
	/// fields, except cancelCommand, which depends only on loadingFields, so an export can be
	/// stopped.
	/// </summary>
	private void UpdateState()
	{
		bool enabled = !exporting && !loadingFields && (state == ExportState.Start || state == ExportState.CsvOptions || state == ExportState.ExcelOptions);
		GetFirstDocument().SetIsOpen(!exporting && !loadingFields && state != ExportState.Start);
		GetLastDocument().SetIsOpen(!exporting && !loadingFields && (state == ExportState.JsonOptions || state == ExportState.XmlOptions || (state == ExportState.FieldSelection && selectedFields.Count != 0)));
		if (GetViewMode() == ExportState.FieldSelection)
		{
			enabled = (enabled && selectedFields.Count != 0);
		}
		// The add-field command and name box follow the options' IsSelected flag. The command
		// opens only for a non-empty name.
		GetDefaultDocument().SetIsDirty(GetIsSelected());
		GetDefaultFilter().SetIsEnabled(GetIsSelected());
		GetDefaultDocument().SetIsOpen(GetIsSelected() && !GetDefaultFilter().IsEmpty());
		// The UUID selectors of all four formats are switched together by the options' IsDefault
		// flag.
		bool uuidEnabled = GetIsEnabled();
		GetSelectionRange().SetIsEnabled(uuidEnabled);
		GetPrintOptions().SetIsEnabled(uuidEnabled);
		GetCellFonts().SetIsEnabled(uuidEnabled);
		GetRowFooters().SetIsEnabled(uuidEnabled);
		// The date-time selectors and the CSV quote, unwrap and flatten switches all follow the
		// options' IsLocked flag.
		bool dateTimeEnabled = GetIsVisible();
		GetSelectionMode().SetIsEnabled(dateTimeEnabled);
		GetPreviewOptions().SetIsEnabled(dateTimeEnabled);
		GetCellColors().SetIsEnabled(dateTimeEnabled);
		GetCellValues().SetIsEnabled(dateTimeEnabled);
		bool csvOptionsEnabled = GetIsVisible();
		GetPageSetup().SetIsEnabled(csvOptionsEnabled);
		GetHeaders().SetIsEnabled(csvOptionsEnabled);
		GetMargins().SetIsEnabled(csvOptionsEnabled);
		GetActiveDocument().SetIsOpen(enabled);
		GetNextDocument().SetIsOpen(!loadingFields);
	}

	/// <summary>
	/// Builds the exporter from the current option values. An unknown encoding name throws
	/// KeyNotFoundException and an unknown delimiter or newline name throws
	/// ArgumentOutOfRangeException. StartExport catches both and reports them.
	/// </summary>
	private DocumentExporterBase CreateExporter()
	{
		DocumentExporterBase result;
		switch (format)
		{
			case ExportFormat.Json:
			{
				JsonFileExporter jsonExporter = new JsonFileExporter(GetFilter().GetValue());
				jsonExporter.SetEncoding(encodings[GetCellBorders().GetValue()].GetEncoding());
				jsonExporter.SetOverwriteExisting(GetSummaries().GetValue());
				jsonExporter.SetIndented(GetCellFormats().GetValue());
				// When the UUID option is off, Standard is used whatever the selector holds. When
				// the date-time option is off, Local is used.
				jsonExporter.SetUuidEncoding(GetIsEnabled() ? UuidEncodingNames.ParseUuidEncoding(GetCellFonts().GetValue()) : UuidRepresentation.Standard);
				jsonExporter.SetLayout(GetIsVisible() ? DateTimeFormatNames.ParseDateTimeFormat(GetCellColors().GetValue()) : DateTimeFormat.Local);
				jsonExporter.SetShowExtendedTypes(GetCellAlignments().GetValue());
				jsonExporter.SetWrapInArray(GetCellMargins().GetValue());
				result = jsonExporter;
				break;
			}
			case ExportFormat.Xml:
			{
				BsonXmlExporter xmlExporter = new BsonXmlExporter(GetFilter().GetValue());
				xmlExporter.SetEncoding(encodings[GetRowHeaders().GetValue()].GetEncoding());
				xmlExporter.SetOverwriteExisting(GetSummaries().GetValue());
				xmlExporter.SetIndent(GetTotals().GetValue());
				xmlExporter.SetUuidEncoding(GetIsEnabled() ? UuidEncodingNames.ParseUuidEncoding(GetRowFooters().GetValue()) : UuidRepresentation.Standard);
				xmlExporter.SetLayout(GetIsVisible() ? DateTimeFormatNames.ParseDateTimeFormat(GetCellValues().GetValue()) : DateTimeFormat.Local);
				result = xmlExporter;
				break;
			}
			case ExportFormat.Csv:
			{
				int index = delimiterNames.IndexOf(GetCellStyles().GetValue());
				int index2 = newLineNames.IndexOf(GetExportOptions().GetValue());
				CsvWriter csvExporter = new CsvWriter(GetFilter().GetValue());
				csvExporter.SetDelimiter(delimiterValues[index]);
				csvExporter.SetWriteHeader(GetImportOptions().GetValue());
				csvExporter.SetEncoding(encodings[GetCellPaddings().GetValue()].GetEncoding());
				csvExporter.SetOverwriteExisting(GetSummaries().GetValue());
				csvExporter.SetNewLine(newLineValues[index2]);
				csvExporter.SetFields(selectedFields.ToArray());
				csvExporter.SetUuidEncoding(GetIsEnabled() ? UuidEncodingNames.ParseUuidEncoding(GetPrintOptions().GetValue()) : UuidRepresentation.Standard);
				csvExporter.SetLayout(GetIsVisible() ? DateTimeFormatNames.ParseDateTimeFormat(GetPreviewOptions().GetValue()) : DateTimeFormat.Local);
				// With the date-time option off, quoting, unwrapping and flattening are all false
				// whatever their switches hold.
				csvExporter.SetQuoteStrings(GetIsVisible() && GetPageSetup().GetValue());
				csvExporter.SetUnwrapArrays(GetIsVisible() && GetMargins().GetValue());
				csvExporter.SetFlattenDocuments(GetIsVisible() && GetHeaders().GetValue());
				result = csvExporter;
				break;
			}
			case ExportFormat.Excel:
			{
				ExcelExporter excelExporter = new ExcelExporter(GetFilter().GetValue());
				excelExporter.SetIncludeHeader(GetFooters().GetValue());
				excelExporter.SetOverwriteFile(GetSummaries().GetValue());
				excelExporter.SetColumnNames(selectedFields.ToArray());
				excelExporter.SetExcelUuidFormat(GetIsEnabled() ? UuidEncodingNames.ParseUuidEncoding(GetSelectionRange().GetValue()) : UuidRepresentation.Standard);
				excelExporter.SetExportLayout(GetIsVisible() ? DateTimeFormatNames.ParseDateTimeFormat(GetSelectionMode().GetValue()) : DateTimeFormat.Local);
				result = excelExporter;
				break;
			}
			default:
				throw new ArgumentOutOfRangeException();
		}
		return result;
	}

	/// <summary>
	/// Info and Warning both go to messageReceived with false; Success goes there with true; Error
	/// goes to errorReceived. Any other kind throws.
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
	/// Detaching first clears exporting, so listeners of ExportFinished and the following
	/// UpdateState see the wizard unlocked.
	/// </summary>
	private void OnExportCompleted()
	{
		DetachExporter();
		RaiseStateChanged(EventKind2.ExportFinished);
		GetNextDocument().SetName("Close");
		UpdateState();
	}

	private string GetFileExtension()
	{
		switch (GetSortMode())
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
	/// An empty path is left empty rather than turned into a bare extension. ChangeExtension
	/// replaces any existing extension: "out.csv" becomes "out.json", and "out" becomes "out.json".
	/// </summary>
	private void UpdateFileExtension()
	{
		if (GetFilter().GetValue() == string.Empty)
		{
			return;
		}
		string path = System.IO.Path.ChangeExtension(GetFilter().GetValue(), GetFileExtension());
		GetFilter().SetValue(path);
	}

	private void RaiseStateChanged(EventKind2 eventKind)
	{
		if (stateChanged != null)
		{
			stateChanged(eventKind);
		}
	}

	public IDocument GetActiveDocument()
	{
		return nextCommand;
	}

	private void SetNextCommand(IDocument command)
	{
		nextCommand = command;
	}

	public IDocument GetFirstDocument()
	{
		return backCommand;
	}

	private void SetBackCommand(IDocument command)
	{
		backCommand = command;
	}

	public IDocument GetLastDocument()
	{
		return exportCommand;
	}

	private void SetExportCommand(IDocument command)
	{
		exportCommand = command;
	}

	public IDocument GetNextDocument()
	{
		return cancelCommand;
	}

	private void SetCancelCommand(IDocument command)
	{
		cancelCommand = command;
	}

	/// <summary>
	/// A new list is built on each call, so callers may modify it freely.
	/// </summary>
	public ICollection<string> GetRecentFiles()
	{
		return new List<string>(new string[]
		{
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.Standard),
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.CSharpLegacy),
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.JavaLegacy),
			UuidEncodingNames.GetUuidEncodingName(UuidRepresentation.PythonLegacy)
		});
	}

	public ICollection<string> GetFavorites()
	{
		return new List<string>
		{
			DateTimeFormatNames.DateTimeFormatToString(DateTimeFormat.Utc),
			DateTimeFormatNames.DateTimeFormatToString(DateTimeFormat.Local),
			DateTimeFormatNames.DateTimeFormatToString(DateTimeFormat.LocalIgnoreDaylightSaving)
		};
	}

	public ExportFormat GetSortMode()
	{
		return format;
	}

	/// <summary>
	/// Setting the same format leaves the path untouched, so an extension the user typed survives.
	/// A real change rewrites the extension.
	/// </summary>
	public void SetSortMode(ExportFormat newFormat)
	{
		if (format == newFormat)
		{
			return;
		}
		format = newFormat;
		UpdateFileExtension();
	}

	public ColorBrush GetFilter()
	{
		return fileName;
	}

	private void SetFileName(ColorBrush value)
	{
		fileName = value;
	}

	public BoolSetting GetSummaries()
	{
		return overwriteExisting;
	}

	private void SetOverwriteExisting(BoolSetting value)
	{
		overwriteExisting = value;
	}

	public BoolSetting GetTotals()
	{
		return xmlIndent;
	}

	private void SetXmlIndent(BoolSetting value)
	{
		xmlIndent = value;
	}

	public ColorBrush GetRowHeaders()
	{
		return xmlEncoding;
	}

	private void SetXmlEncoding(ColorBrush value)
	{
		xmlEncoding = value;
	}

	public ColorBrush GetRowFooters()
	{
		return xmlUuidEncoding;
	}

	public ColorBrush GetCellValues()
	{
		return xmlDateTimeFormat;
	}

	public BoolSetting GetCellFormats()
	{
		return jsonIndented;
	}

	private void SetJsonIndented(BoolSetting value)
	{
		jsonIndented = value;
	}

	public ColorBrush GetCellBorders()
	{
		return jsonEncoding;
	}

	private void SetJsonEncoding(ColorBrush value)
	{
		jsonEncoding = value;
	}

	public ColorBrush GetCellFonts()
	{
		return jsonUuidEncoding;
	}

	public ColorBrush GetCellColors()
	{
		return jsonDateTimeFormat;
	}

	public BoolSetting GetCellAlignments()
	{
		return jsonShowExtendedTypes;
	}

	public BoolSetting GetCellMargins()
	{
		return jsonWrapInArray;
	}

	public ColorBrush GetCellPaddings()
	{
		return csvEncoding;
	}

	private void SetCsvEncoding(ColorBrush value)
	{
		csvEncoding = value;
	}

	public ColorBrush GetCellStyles()
	{
		return csvDelimiter;
	}

	private void SetCsvDelimiter(ColorBrush value)
	{
		csvDelimiter = value;
	}

	public IEnumerable<string> GetExportNames()
	{
		return delimiterNames;
	}

	public ColorBrush GetExportOptions()
	{
		return csvNewLine;
	}

	private void SetCsvNewLine(ColorBrush value)
	{
		csvNewLine = value;
	}

	public BoolSetting GetImportOptions()
	{
		return csvWriteHeader;
	}

	private void SetCsvWriteHeader(BoolSetting value)
	{
		csvWriteHeader = value;
	}

	public ColorBrush GetPrintOptions()
	{
		return csvUuidEncoding;
	}

	public ColorBrush GetPreviewOptions()
	{
		return csvDateTimeFormat;
	}

	public BoolSetting GetPageSetup()
	{
		return csvQuoteStrings;
	}

	public BoolSetting GetMargins()
	{
		return csvUnwrapArrays;
	}

	public BoolSetting GetHeaders()
	{
		return csvFlattenDocuments;
	}

	public BoolSetting GetFooters()
	{
		return excelIncludeHeader;
	}

	public ColorBrush GetSelectionRange()
	{
		return excelUuidEncoding;
	}

	public ColorBrush GetSelectionMode()
	{
		return excelDateTimeFormat;
	}

	public ExportState GetViewMode()
	{
		return state;
	}

	public IEnumerable<string> GetSearchHints()
	{
		return encodings.Keys;
	}

	public IEnumerable<string> GetImportNames()
	{
		return newLineNames;
	}

	public IEnumerable<string> GetSuggestions()
	{
		return allFields;
	}

	public IEnumerable<string> GetCompletions()
	{
		return selectedFields;
	}

	public ColorBrush GetDefaultFilter()
	{
		return newFieldName;
	}

	public IDocument GetDefaultDocument()
	{
		return addFieldCommand;
	}

	/// <summary>
	/// Compare-exchange loop: retries until no other thread replaced the handler between the read
	/// and the write, so concurrent subscriptions are not lost. The other add and remove methods
	/// below use the same pattern.
	/// </summary>
	public void AddOpeningHandler(FieldAddedHandler value)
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

	public void RemoveOpeningHandler(FieldAddedHandler value)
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

	public void AddOpenedHandler(ActionHandler3 value)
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

	public void RemoveOpenedHandler(ActionHandler3 value)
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

	public void AddClosingHandler(ActionHandler3 value)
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

	public void RemoveClosingHandler(ActionHandler3 value)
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

	public void AddSavingHandler(EventKindHandler value)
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

	public void RemoveSavingHandler(EventKindHandler value)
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

	public void AddRenamingHandler(AttributeHandler value)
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

	public void RemoveRenamingHandler(AttributeHandler value)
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

	public void AddDeletingHandler(DeletingHandler value)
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

	public void RemoveDeletingHandler(DeletingHandler value)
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

	private void OnNewFieldNameChanged(string value)
	{
		UpdateState();
	}
}
