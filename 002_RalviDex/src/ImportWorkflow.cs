using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Wizard state for importing a CSV or JSON file into a collection. Steps run FileType, then
/// CsvFileOptions and CsvCollectionOptions or JsonFileOptions, then ImportOptions and Log.
/// reachedStep records how far the user has gone, so that forward moves rebuild derived data only
/// when needed.
/// </summary>
internal sealed class ImportWorkflow : CommandBase2, IWizardPage, IDataNode
{
    public ImportWorkflow(IStorageService storage, IErrorLogger2 errorLogger, IPageTextWriter textWriter, ISchemaLookup schemaLookup, ISettingsProvider settings, IRenameable2 renameable)
    {
        if (storage == null) throw new ArgumentNullException(nameof (storage));
        if (errorLogger == null) throw new ArgumentNullException(nameof (errorLogger));
        if (textWriter == null) throw new ArgumentNullException(nameof (textWriter));
        if (schemaLookup == null) throw new ArgumentNullException(nameof (schemaLookup));
        if (settings == null) throw new ArgumentNullException(nameof (settings));
        if (renameable == null) throw new ArgumentNullException(nameof (renameable));
        this.storage = storage;
        this.errorLogger = errorLogger;
        this.textWriter = textWriter;
        this.schemaLookup = schemaLookup;
        this.settings = settings;
        this.renameable = renameable;
        step = PageSourceKind.FileType;
        format = ExportFormat.Csv;
        encodings = new SortedList<string, System.Text.EncodingInfo>();
        // "Default" maps to a null EncodingInfo. Both encoding resolvers check for this key before
        // they dereference the entry and fall back to detecting the encoding from the file.
        encodings["Default"] = null;
        // Keys are display names, so two encodings with the same display name keep only the last
        // one. The SortedList gives the picker an alphabetical order.
        foreach (System.Text.EncodingInfo info in System.Text.Encoding.GetEncodings()) encodings[info.DisplayName] = info;
        previewRows = new List<List<string>>();
        fields = new List<NamedSetting>();
        resultRows = new List<List<string>>();
        nextCommand = new StateNotifier(new PageEndHandler(OnNext));
        backCommand = new StateNotifier(new PageEndHandler(OnBack));
        startCommand = new StateNotifier(new PageEndHandler(OnStart));
        stopCommand = new StateNotifier(new PageEndHandler(OnStop));
        filePath = new TextObservable(string.Empty, new ValueChangedHandler<string>(OnFilePathChanged));
        separator = new TextObservable(",");
        GetServerType().AddChangedHandler(new ValueChangedHandler<string>(OnSeparatorChanged));
        csvEncoding = new TextObservable("Default");
        GetAddress().AddChangedHandler(new ValueChangedHandler<string>(OnCsvEncodingChanged));
        // The initial value must match a key in the quotes table exactly, label suffix included,
        // or the indexer in ReadPreviewRows and CreateMapping throws KeyNotFoundException.
        quote = new TextObservable("\" [double quote]");
        GetQuote().AddChangedHandler(new ValueChangedHandler<string>(OnQuoteChanged));
        skipRows = new IntegerValue(0);
        GetSkipRows().AddChangedHandler(new ValueChangedHandler<int>(OnSkipRowsChanged));
        hasHeader = new BoolSetting(false);
        // Toggling the header flag changes which preview row holds names, so the preview is
        // re-read.
        GetDatabase().AddChangedHandler(new ValueChangedHandler<bool>((bool value) =>
        {
            ReloadPreview();
        }));
        // "-" keeps empty cells and types them as Null. "ignore" skips them when guessing types
        // and tells the CSV importer to skip empty values.
        emptyValueMode = new ObservableValues("-", new string[] { "-", "ignore" });
        GetResultSet().AddChangedHandler(new ValueChangedHandler<string>((string value) =>
        {
            ReloadPreview();
        }));
        jsonEncoding = new TextObservable("Default");
        GetJsonEncodingName().AddChangedHandler(new ValueChangedHandler<string>(OnJsonEncodingChanged));
        createCollection = new BoolSetting(true);
        GetTimeout().AddChangedHandler(new ValueChangedHandler<bool>(OnCreateCollectionChanged));
        newCollectionName = new TextObservable();
        GetSchema().AddChangedHandler(new ValueChangedHandler<string>(OnNewCollectionNameChanged));
        useExistingCollection = new BoolSetting();
        GetIndexName().AddChangedHandler(new ValueChangedHandler<bool>(OnUseExistingChanged));
        // "_id_" is the initial existing-collection name. UpdateCommands compares against it when
        // deciding whether Start is enabled.
        existingCollectionName = new TextObservable("_id_");
        GetIndexKey().AddChangedHandler(new ValueChangedHandler<string>(OnExistingNameChanged));
        keyMode = new TextObservable("notset");
        // Command states depend on every value set above, so they are computed only after all of
        // them exist.
        UpdateCommands();
    }

    private void OnNext()
    {
        switch (step)
        {
            case PageSourceKind.FileType:
                switch (format)
                {
                    case ExportFormat.Json:
                        SetStep(PageSourceKind.JsonFileOptions);
                        break;
                    case ExportFormat.Csv:
                        // The CSV preview is loaded only on the first pass. Once the user has gone
                        // further, the existing preview is reused and a load failure cannot block
                        // the step.
                        if (reachedStep > PageSourceKind.FileType || LoadCsvPreview()) SetStep(PageSourceKind.CsvFileOptions);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Everything below runs only the first time the file-type page is left. Going back
                // and forward again keeps any collection name the user has edited.
                if (reachedStep > PageSourceKind.FileType) return;
                string fileName = Path.GetFileNameWithoutExtension(GetServerName().GetValue());
                // The new collection name comes from the file name and is made unique among the
                // entry's collections. For example, "orders.csv" gives "orders", or some variant
                // of it if that name is already taken.
                GetSchema().SetValue(
                    entry.GetDocuments().GenerateUniqueName(fileName, false));
                // reachedStep takes the step that SetStep has just applied, so it records
                // CsvFileOptions or JsonFileOptions.
                reachedStep = GetCluster();
                break;
            case PageSourceKind.CsvFileOptions:
                // Fields and result rows are rebuilt only when the user has not yet been past the
                // CSV options, or when a preview reload has reset reachedStep through
                // RememberStep. Otherwise, field names and types the user edited on the next page
                // are kept.
                if (reachedStep <= PageSourceKind.CsvFileOptions)
                {
                    reachedStep = PageSourceKind.CsvCollectionOptions;
                    BuildFields();
                    BuildResultRows();
                    RaiseFieldsReset();
                    UpdateCommands();
                }
                SetStep(PageSourceKind.CsvCollectionOptions);
                break;
            case PageSourceKind.CsvCollectionOptions:
                SetStep(PageSourceKind.ImportOptions);
                break;
            case PageSourceKind.JsonFileOptions:
                SetStep(PageSourceKind.ImportOptions);
                break;
            case PageSourceKind.ImportOptions:
                SetStep(PageSourceKind.Log);
                break;
            case PageSourceKind.Log:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Reads the preview and guesses whether the first row is a header. It returns false and shows
    /// the message if the file cannot be read or the column counts differ.
    /// </summary>
    private bool LoadCsvPreview()
    {
        try
        {
            ReadPreviewRows();
            // The header is guessed only while the flag is off. A header the user has already
            // switched on is never switched off here.
            if (previewRows.Count != 0 && !GetDatabase().GetValue())
            {
                bool validNames = true;
                foreach (string name in previewRows[0])
                {
                    // Every cell in the first row must look like an identifier, such as "user_id"
                    // or "_x1". A single cell like "12" or "first name" makes the row count as
                    // data.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][a-zA-Z0-9_]*$"))
                    {
                        validNames = false;
                        break;
                    }
                }
                // Setting the flag raises its change handler, which reloads the preview again.
                GetDatabase().SetValue(validNames);
            }
        }
        catch (Exception exception)
        {
            errorLogger.ShowError(exception.Message);
            return false;
        }
        ReloadPreview();
        return true;
    }

    private void OnBack()
    {
        switch (step)
        {
            case PageSourceKind.CsvFileOptions:
                SetStep(PageSourceKind.FileType);
                break;
            case PageSourceKind.CsvCollectionOptions:
                SetStep(PageSourceKind.CsvFileOptions);
                break;
            case PageSourceKind.JsonFileOptions:
                SetStep(PageSourceKind.FileType);
                break;
            case PageSourceKind.ImportOptions:
                switch (format)
                {
                    case ExportFormat.Json:
                        SetStep(PageSourceKind.JsonFileOptions);
                        break;
                    case ExportFormat.Csv:
                        SetStep(PageSourceKind.CsvCollectionOptions);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                break;
            case PageSourceKind.Log:
                SetStep(PageSourceKind.ImportOptions);
                break;
            case PageSourceKind.FileType:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Starts the import. Reader and target setup run on the UI thread; the BatchWriter runs on a
    /// pool thread. All log and error output is marshalled back through syncContext.
    /// </summary>
    private void OnStart()
    {
        // Only one background process may run at a time. If another is active, the user is told
        // and nothing starts.
        if (settings.IsEnabled())
        {
            renameable.Rename("PROCESS_RUNNING");
            return;
        }
        SetStep(PageSourceKind.Log);
        // The context is captured before the task starts. PostLog, PostError and the final Send
        // depend on it being the UI context.
        syncContext = SynchronizationContext.Current;
        importing = true;
        lastProgress = DateTime.Now;
        UpdateCommands();
        importStarted?.Invoke();
        logWritten($"{DateTime.Now} start import", true);
        IUserEditor target;
        DocumentMapping mapping;
        try
        {
            // If creating the mapping fails after the JSON file has been opened, CloseJsonFile in
            // the catch releases the handle.
            mapping = CreateMapping();
            target = GetTargetCollection();
        }
        catch (Exception ex)
        {
            errorRaised("Initialization error.\n" + ex.Message);
            importing = false;
            UpdateCommands();
            CloseJsonFile();
            return;
        }

        Task.Factory.StartNew(delegate
        {
            writer = new BatchWriter();
            // Upsert mode is used only when importing into an existing collection with the key
            // mode "notset".
            writer.SetUpsertMode(GetIndexName().GetValue() &&
                    GetKeyMode().GetValue() == "notset");
            writer.AddProgressChanged(OnProgress);
            writer.AddErrorOccurred(OnImportError);
            try
            {
                writer.Run(target, mapping);
            }
            catch (Exception exception)
            {
                PostError(exception.Message);
            }

            // The counters are read before writer is cleared, because OnProgress and OnStop test
            // writer for null.
            bool cancelled = writer.GetWasCancelled();
            int imported = writer.GetImportedCount();
            int failed = writer.GetFailedCount();
            writer = null;
            // The JSON file is closed on the worker thread, after the writer is done with the
            // reader.
            CloseJsonFile();
            // Send blocks the worker until the UI thread has reset the state and written the
            // summary, so the summary is the last thing logged.
            syncContext.Send(delegate
            {
                importing = false;
                UpdateCommands();
                if (cancelled) logWritten?.Invoke("IMPORT_CANCELLED", false);
                logWritten?.Invoke($"{imported} documents imported", false);
                if (failed != 0) logWritten($"{failed} documents omitted", false);
                logWritten?.Invoke($"{DateTime.Now} stop import", true);
            }, null);
        });
    }

    /// <summary>
    /// The handlers are detached before cancelling, so no progress or error lines arrive after
    /// Stop. The final summary from OnStart is still posted.
    /// </summary>
    private void OnStop()
    {
        if (writer != null)
        {
            writer.RemoveProgressChanged(OnProgress);
            writer.RemoveErrorOccurred(OnImportError);
            writer.RequestCancel();
            importing = false;
        }

        UpdateCommands();
    }

    /// <summary>
    /// Binds the wizard to a target entry and restarts it at the file-type step. When an editor is
    /// given, it is preselected as the existing target collection. A running process only triggers
    /// a message and does not abort the call.
    /// </summary>
    public bool AddServer(IDocumentEntry entry, IUserEditor editor)
    {
        if (entry == null) throw new ArgumentNullException(nameof (entry));
        if (settings.IsEnabled())
        {
            renameable.Rename("PROCESS_RUNNING");
        }

        this.entry = entry;
        this.editor = editor;
        reachedStep = PageSourceKind.FileType;
        if (this.editor != null)
        {
            GetIndexName().SetValue(true);
            GetIndexKey().SetValue(this.editor.GetTooltip());
        }

        SetText(this.entry.GetTooltip() + " import");
        UpdateCommands();
        base.Reset();
        return true;
    }

    public void SetServerAt(int index, NamedSetting setting)
    {
        // Replaces the field at index after validating it. An empty or duplicate name is reverted
        // to the previous name rather than rejected, so the rest of the change still applies.
        NamedSetting previous = fields[index];
        if (setting.GetName().Trim() == string.Empty)
        {
            errorLogger.ShowError("Invalid field name.");
            setting.SetName(previous.GetName());
        }
        else
        {
            // A rename that differs only in case from the field's own previous name skips the
            // duplicate check. The check against other fields is case-sensitive.
            if (!string.Equals(previous.GetName(), setting.GetName(), StringComparison.InvariantCultureIgnoreCase) &&
                fields.Find((NamedSetting other) => other.GetName() == setting.GetName()) != null)
            {
                errorLogger.ShowError("Field name '" + setting.GetName() + "' already exists.");
                setting.SetName(previous.GetName());
            }
        }

        // The conversion check runs only when the type changed. It only warns and never blocks the
        // change.
        if (previous.GetValue() != setting.GetValue())
        {
            CheckConversion(index, setting);
        }

        fields[index] = setting;
        fieldChanged?.Invoke(index, setting);
        UpdateCommands();
    }

    /// <summary>
    /// Closing during an import needs confirmation. If the user agrees, the import is cancelled
    /// first.
    /// </summary>
    protected override bool CanExecute()
    {
        if (!importing) return true;
        if (!schemaLookup.IsActive("STOP_IMPORT")) return false;
        OnStop();
        return true;
    }

    /// <summary>
    /// Teardown: detaches every observable and drops all subscribers, so nothing calls back into a
    /// closed page.
    /// </summary>
    protected override void Execute()
    {
        if (importing)
            OnStop();
        GetRoles().Deactivate();
        GetBackCommand().Deactivate();
        GetHosts().Deactivate();
        GetPorts().Deactivate();
        GetServerName().Deactivate();
        GetServerType().Deactivate();
        GetAddress().Deactivate();
        GetQuote().Deactivate();
        GetSkipRows().Deactivate();
        GetDatabase().Deactivate();
        GetResultSet().Deactivate();
        GetJsonEncodingName().Deactivate();
        GetTimeout().Deactivate();
        GetSchema().Deactivate();
        GetIndexName().Deactivate();
        GetIndexKey().Deactivate();
        GetKeyMode().Deactivate();

        stepChanged = null;
        previewReloaded = null;
        fieldsReset = null;
        fieldChanged = null;
        importStarted = null;
        logWritten = null;
        errorRaised = null;
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    /// <summary>
    /// Recomputes the Next, Back, Start and Stop states for the current step. It must run after any
    /// change to step, importing, the file path, preview rows, fields or target options.
    /// </summary>
    private void UpdateCommands()
    {
        bool canGoBack = step != PageSourceKind.FileType;
        bool canStart = false;
        bool canStop = false;
        switch (step)
        {
            case PageSourceKind.FileType:
                GetRoles().SetLocked(
                    !GetServerName().HasText());
                break;
            case PageSourceKind.CsvFileOptions:
                // The CSV options page can be left only when the preview has at least one row.
                GetRoles().SetLocked(previewRows.Count != 0);
                break;
            case PageSourceKind.CsvCollectionOptions:
                GetRoles()
                    .SetLocked(fields?.Find((NamedSetting field) => field.IsEnabled()) != null);
                break;
            case PageSourceKind.JsonFileOptions:
                GetRoles().SetLocked(true);
                break;
            case PageSourceKind.ImportOptions:
                GetRoles().SetLocked(false);
                GetSchema().SetEnabled(GetTimeout().GetValue());
                GetIndexKey().SetEnabled(GetIndexName().GetValue());
                GetKeyMode().SetEnabled(GetIndexName().GetValue());
                canStart = !importing && ((GetTimeout().GetValue() &&
                                !GetSchema().HasText()) || (GetIndexName().GetValue() && !GetIndexKey().HasText() && GetIndexKey().GetValue() != "_id_"));
                break;
            case PageSourceKind.Log:
                GetRoles().SetLocked(false);
                // Back and Stop are mutually exclusive while an import runs.
                canGoBack = !importing;
                canStop = importing;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        GetBackCommand().SetLocked(canGoBack);
        GetHosts().SetLocked(canStart);
        GetPorts().SetLocked(canStop);
    }

    /// <summary>
    /// Resets reachedStep to the current step, so the next forward move rebuilds the data derived
    /// from the file or options.
    /// </summary>
    private void RememberStep()
    {
        reachedStep = GetCluster();
    }

    /// <summary>
    /// Read errors are shown rather than thrown, so a bad separator or encoding leaves an empty or
    /// partial preview instead of breaking the option change.
    /// </summary>
    private void ReloadPreview()
    {
        try
        {
            ReadPreviewRows();
        }
        catch (Exception exception)
        {
            errorLogger.ShowError(exception.Message);
        }

        RememberStep();
        previewReloaded?.Invoke();
    }

    /// <summary>
    /// Fills previewRows with at most 100 rows after skipping skipRows rows. The list is cleared
    /// first, so a failure leaves only the rows read before it.
    /// </summary>
    private void ReadPreviewRows()
    {
        previewRows.Clear();
        System.Text.Encoding encoding = ResolveCsvEncoding();
        using (FileStream stream = new FileStream(GetServerName().GetValue(), FileMode.Open, FileAccess.Read))
        {
            CsvReader reader = new CsvReader(stream, encoding);
            // The quote and separator labels must be keys of the tables below; any other value
            // throws KeyNotFoundException.
            reader.QuoteCharacter = quotes[GetQuote().GetValue()];
            reader.FieldSeparator = separators[GetServerType().GetValue()];
            List<string> row = reader.ReadFields();
            int skip = GetSkipRows().GetValue();
            // Skipping stops early at end of file. With skip 3 and a 2-line file, the preview is
            // empty.
            while (row != null && skip != 0)
            {
                row = reader.ReadFields();
                skip--;
            }

            while (row != null && previewRows.Count < 100)
            {
                // Every row must have as many columns as the first kept row. The first mismatch
                // throws with the reader offset and both counts.
                if (previewRows.Count != 0 && previewRows[0].Count != row.Count)
                {
                    throw new ImportColumnCountException(reader.PreviousFieldCount, previewRows[0].Count, row.Count);
                }

                previewRows.Add(row);
                row = reader.ReadFields();
            }

            reader.Close();
        }
    }

    private System.Text.Encoding ResolveCsvEncoding()
    {
        if (GetAddress().GetValue() != "Default")
            return encodings[GetAddress().GetValue()].GetEncoding();
        return TextHelpers2.DetectEncoding(GetServerName().GetValue());
    }

    /// <summary>
    /// Guesses one BSON type per column from the preview rows, leaving out the header row when
    /// there is one. A column ends up String when values disagree and neither type promotes to the
    /// other. An empty preview gives no fields.
    /// </summary>
    private void BuildFields()
    {
        fields.Clear();
        if (previewRows.Count == 0) return;
        BsonKind[] kinds = new BsonKind[previewRows[0].Count];
        for (int column = 0; column < kinds.Length; column++)
        {
            kinds[column] = BsonKind.Unknown;
        }
        for (int row = !GetDatabase().GetValue() ? 0 : 1; row < previewRows.Count; row++)
        {
            // Assumes each row has no more columns than the first. ReadPreviewRows enforces this
            // for every row it keeps.
            for (int column = 0; column < previewRows[row].Count; column++)
            {
                // String is the widest type, so once a column reaches it the column is settled and
                // later values are not examined.
                if (kinds[column] != BsonKind.String)
                {
                    string value = previewRows[row][column];
                    BsonKind kind;
                    if (!(value == string.Empty))
                    {
                        kind = (BsonKind)BsonConverter.DetectBsonType(value);
                        // A value whose kind cannot be determined counts as String.
                        if (kind == BsonKind.Unknown) kind = BsonKind.String;
                    }
                    else
                    {
                        // In "ignore" mode, empty cells do not count. A column of only empty cells
                        // stays Unknown and later becomes String.
                        if (GetResultSet().GetValue() == "ignore") continue;
                        kind = BsonKind.Null;
                    }

                    if (kinds[column] == BsonKind.Unknown)
                    {
                        kinds[column] = kind;
                    }
                    else if (kind != BsonKind.Null && kind != kinds[column] && !BsonTypeMapper.CanPromote(kind, kinds[column]))
                    {
                        if (BsonTypeMapper.CanPromote(kinds[column], kind))
                        {
                            kinds[column] = kind;
                        }
                        else if (kinds[column] == BsonKind.Null || kinds[column] == BsonKind.Unknown)
                        {
                            kinds[column] = kind;
                        }
                        else
                        {
                            kinds[column] = BsonKind.String;
                        }
                    }
                }
            }
        }
        for (int column = 0; column < kinds.Length; column++)
        {
            // Columns with no usable value default to String.
            if (kinds[column] == BsonKind.Unknown) kinds[column] = BsonKind.String;
            NamedSetting field;
            if (!GetDatabase().GetValue())
            {
                // Without a header, names are positional and 1-based: Field1, Field2, and so on.
                field = new NamedSetting($"Field{column + 1}", BsonTypeMapper.GetTypeName(kinds[column]).ToLowerInvariant(),
                    true);
            }
            else
            {
                field = new NamedSetting(previewRows[0][column], BsonTypeMapper.GetTypeName(kinds[column]).ToLowerInvariant(),
                    true);
            }

            fields.Add(field);
        }
    }

    /// <summary>
    /// resultRows holds the field names as row 0, then the preview data rows without the header
    /// row. CheckConversion relies on this layout when it starts at row 1.
    /// </summary>
    private void BuildResultRows()
    {
        resultRows.Clear();
        List<string> names = new List<string>();
        foreach (NamedSetting field in fields)
            names.Add(field.GetName());
        resultRows.Add(names);
        for (int row = !GetDatabase().GetValue() ? 0 : 1; row < previewRows.Count; row++)
            resultRows.Add(previewRows[row]);
    }

    private void RaiseFieldsReset()
    {
        fieldsReset?.Invoke();
    }

    /// <summary>
    /// Counts how many preview values in the column could be converted to the new type and warns
    /// with the ratio. For example, 3 failures out of 10 gives "3/10 values could not be
    /// converted...". Nothing is converted here.
    /// </summary>
    private void CheckConversion(int index, NamedSetting setting)
    {
        int failed = 0, row;
        int converted = 0;
        BsonKind kind;
        BsonKind target = BsonTypeMapper.ParseTypeName(setting.GetValue());
        for (row = 1; row < resultRows.Count; row++)
        {
            kind = (BsonKind)BsonConverter.DetectBsonType(resultRows[row][index]);
            if (kind == BsonKind.Unknown) kind = BsonKind.String;
            if (kind == target || BsonConverter.IsCompatibleType((BsonDataType)kind, (BsonDataType)target))
            {
                converted++;
            }
            else
            {
                failed++;
            }
        }
        if (failed == 0) return;
        string message = $"{failed}/{failed + converted} values could not be converted to {BsonTypeMapper.GetTypeName(target)}!";
        message += "\n\nNo conversion performed. Continue anyway?";
        textWriter.ShowWarning(message, "Warning", "CONVERSION_RISK");
    }

    private System.Text.Encoding ResolveJsonEncoding()
    {
        if (GetJsonEncodingName().GetValue() != "Default")
            return encodings[GetJsonEncodingName().GetValue()].GetEncoding();
        return TextHelpers2.DetectEncoding(GetServerName().GetValue());
    }

    /// <summary>
    /// Builds the reader for the chosen format. For JSON it opens the file and keeps the stream in
    /// fields that CloseJsonFile must release.
    /// </summary>
    private DocumentMapping CreateMapping()
    {
        switch (GetReadPreference())
        {
            case ExportFormat.Json:
                jsonStream = new FileStream(GetServerName().GetValue(),
                    FileMode.Open, FileAccess.Read);
                jsonReader = new StreamReader(jsonStream, ResolveJsonEncoding());
                return new TextDocumentReader(jsonReader);
            case ExportFormat.Csv:
                CsvImporter importer = new CsvImporter(GetServerName().GetValue());
                importer.SetSeparator(separators[GetServerType().GetValue()]);
                importer.SetQuoteChar(quotes[GetQuote().GetValue()]);
                importer.SetEncoding(ResolveCsvEncoding());
                // One more row is skipped when the first row is a header, matching how the preview
                // treated it. For example, skip 2 with a header skips 3 rows.
                importer.SetSkipRows(GetSkipRows().GetValue() +
                        (GetDatabase().GetValue() ? 1 : 0));
                // Column order follows fields, so it must stay aligned with the file's column
                // order.
                importer.SetColumns(fields.Select((NamedSetting field) => new LockedEntry(field.GetName(), BsonTypeMapper.ParseTypeName(field.GetValue()), field.IsEnabled())).ToArray());
                importer.SetSkipEmpty(GetResultSet().GetValue() == "ignore");
                return importer;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void CloseJsonFile()
    {
        jsonReader?.Close();
        jsonReader = null;
        jsonStream?.Close();
        jsonStream = null;
    }

    /// <summary>
    /// Resolves where documents go. It throws if the named existing collection is missing and
    /// creates a new one when requested. When neither option is set, the target is null.
    /// </summary>
    private IUserEditor GetTargetCollection()
    {
        IUserEditor target;
        if (GetIndexName().GetValue())
        {
            target = entry.GetDocuments().FindByName(GetIndexKey().GetValue());
            if (target == null)
            {
                throw new Exception("Collection '" + GetIndexKey().GetValue() +
                                    "' does not exist.");
            }
        }
        else if (GetTimeout().GetValue())
        {
            CollectionOptions3 options = new CollectionOptions3(GetSchema().GetValue(), true);
            target = storage.AddLink(entry, options);
        }
        else
        {
            target = null;
        }
        return target;
    }

    private void OnTargetChanged()
    {
        UpdateCommands();
    }

    private void OnProgress()
    {
        // Progress lines are posted at most once every 5 seconds to keep the log readable.
        if ((DateTime.Now - lastProgress).TotalSeconds < 5.0) return;
        lastProgress = DateTime.Now;
        if (writer != null)
            PostLog($"{writer.GetImportedCount()} documents imported", false);
    }

    private void OnImportError(string message)
    {
        // With key mode "_id_", the first write error cancels the whole import. Otherwise errors
        // are logged and the import continues.
        if (GetKeyMode().GetValue() == "_id_")
        {
            writer?.RequestCancel();
        }
        PostError(message);
    }

    /// <summary>
    /// Send runs synchronously on the UI context, so the worker waits until the log line has been
    /// handled.
    /// </summary>
    private void PostLog(string message, bool important)
    {
        syncContext.Send(delegate { logWritten(message, important); }, null);
    }

    private void PostError(string message)
    {
        syncContext.Send(delegate { errorRaised(message); }, null);
    }

    public override Color? GetColor()
    {
        return entry?.GetClusterSettings()?.GetConnection()?.GetColor();
    }

    public override Account GetStyle() => entry;

    public IEditorState GetHosts() => startCommand;

    public IEditorState GetPorts() => stopCommand;

    public IEditorState GetBackCommand() => backCommand;

    public IEditorState GetRoles() => nextCommand;

    public PageSourceKind GetCluster() => step;

    public void SetStep(PageSourceKind value)
    {
        step = value;
        stepChanged?.Invoke();
        UpdateCommands();
    }

    public ExportFormat GetReadPreference() => format;

    public void SetReadPreference(ExportFormat value)
    {
        format = value;
        RememberStep();
        UpdateCommands();
    }

    public TextObservable GetServerName() => filePath;

    public TextObservable GetServerType() => separator;

    public string[] GetTags() => separators.Keys.ToArray();

    public TextObservable GetAddress() => csvEncoding;

    public string[] GetAddresses() => encodings.Keys.ToArray();

    public TextObservable GetQuote() => quote;

    public string[] GetEndpoints() => quotes.Keys.ToArray();

    public IntegerValue GetSkipRows() => skipRows;

    public BoolSetting GetDatabase() => hasHeader;

    public List<System.Collections.Generic.List<string>> GetRows() => previewRows;

    public System.Collections.Generic.IList<NamedSetting> GetFields() => fields;

    public IEnumerable<string> GetWarnings()
    {
        return from kind in BsonTypeMapper.GetQueryableTypes() select BsonTypeMapper.GetTypeName(kind).ToLowerInvariant();
    }

    public List<System.Collections.Generic.List<string>> GetResultRows() => resultRows;

    public ObservableValues GetResultSet() => emptyValueMode;

    public TextObservable GetJsonEncodingName() => jsonEncoding;

    public string[] GetParameters() => encodings.Keys.ToArray();

    public BoolSetting GetTimeout() => createCollection;

    public TextObservable GetSchema() => newCollectionName;

    public IEnumerable<string> GetColumnNames()
    {
        return entry.GetDocuments().Select((IUserEditor collection) => collection.GetTooltip());
    }

    public BoolSetting GetIndexName() => useExistingCollection;

    public TextObservable GetIndexKey() => existingCollectionName;

    public TextObservable GetKeyMode() => keyMode;

    public IEnumerable<string> GetIndexNames()
    {
        yield return "notset";
        yield return "_id_";
    }

    public void AddStepChangedHandler(StateChangedHandler handler)
    {
        // Lock-free subscription: the combine is retried until no other thread has changed the
        // delegate between the read and the swap. The same pattern is used by every Add and Remove
        // below.
        StateChangedHandler current = stepChanged;
        StateChangedHandler previous;
        do
        {
            previous = current;
            StateChangedHandler combined = (StateChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<StateChangedHandler>(ref stepChanged, combined, previous);
        } while (current != previous);
    }

    public void RemoveStepChangedHandler(StateChangedHandler handler)
    {
        StateChangedHandler current = stepChanged;
        StateChangedHandler previous;
        do
        {
            previous = current;
            StateChangedHandler combined = (StateChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<StateChangedHandler>(ref stepChanged, combined, previous);
        } while (current != previous);
    }

    public void AddCompletedHandler(ReloadedHandler handler)
    {
        ReloadedHandler current = previewReloaded;
        ReloadedHandler previous;
        do
        {
            previous = current;
            ReloadedHandler combined = (ReloadedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<ReloadedHandler>(ref previewReloaded, combined, previous);
        } while (current != previous);
    }

    public void RemoveCompletedHandler(ReloadedHandler handler)
    {
        ReloadedHandler current = previewReloaded;
        ReloadedHandler previous;
        do
        {
            previous = current;
            ReloadedHandler combined = (ReloadedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<ReloadedHandler>(ref previewReloaded, combined, previous);
        } while (current != previous);
    }

    public void AddErrorHandler(PlainHandler handler)
    {
        PlainHandler current = fieldsReset;
        PlainHandler previous;
        do
        {
            previous = current;
            PlainHandler combined = (PlainHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<PlainHandler>(ref fieldsReset, combined, previous);
        } while (current != previous);
    }

    public void RemoveErrorHandler(PlainHandler handler)
    {
        PlainHandler current = fieldsReset;
        PlainHandler previous;
        do
        {
            previous = current;
            PlainHandler combined = (PlainHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<PlainHandler>(ref fieldsReset, combined, previous);
        } while (current != previous);
    }

    public void AddLogHandler(ItemIndexHandler handler)
    {
        ItemIndexHandler current = fieldChanged;
        ItemIndexHandler previous;
        do
        {
            previous = current;
            ItemIndexHandler combined = (ItemIndexHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<ItemIndexHandler>(ref fieldChanged, combined, previous);
        } while (current != previous);
    }

    public void RemoveLogHandler(ItemIndexHandler handler)
    {
        ItemIndexHandler current = fieldChanged;
        ItemIndexHandler previous;
        do
        {
            previous = current;
            ItemIndexHandler combined = (ItemIndexHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<ItemIndexHandler>(ref fieldChanged, combined, previous);
        } while (current != previous);
    }

    public void AddProgressHandler(PageClosedHandler handler)
    {
        PageClosedHandler current = importStarted;
        PageClosedHandler previous;
        do
        {
            previous = current;
            PageClosedHandler combined = (PageClosedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<PageClosedHandler>(ref importStarted, combined, previous);
        } while (current != previous);
    }

    public void RemoveProgressHandler(PageClosedHandler handler)
    {
        PageClosedHandler current = importStarted;
        PageClosedHandler previous;
        do
        {
            previous = current;
            PageClosedHandler combined = (PageClosedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<PageClosedHandler>(ref importStarted, combined, previous);
        } while (current != previous);
    }

    public void AddCloseHandler(PageNotifyHandler handler)
    {
        PageNotifyHandler current = logWritten;
        PageNotifyHandler previous;
        do
        {
            previous = current;
            PageNotifyHandler combined = (PageNotifyHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<PageNotifyHandler>(ref logWritten, combined, previous);
        } while (current != previous);
    }

    public void RemoveCloseHandler(PageNotifyHandler handler)
    {
        PageNotifyHandler current = logWritten;
        PageNotifyHandler previous;
        do
        {
            previous = current;
            PageNotifyHandler combined = (PageNotifyHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<PageNotifyHandler>(ref logWritten, combined, previous);
        } while (current != previous);
    }

    public void AddOpenHandler(NotifyHandler handler)
    {
        NotifyHandler current = errorRaised;
        NotifyHandler previous;
        do
        {
            previous = current;
            NotifyHandler combined = (NotifyHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<NotifyHandler>(ref errorRaised, combined, previous);
        } while (current != previous);
    }

    public void RemoveOpenHandler(NotifyHandler handler)
    {
        NotifyHandler current = errorRaised;
        NotifyHandler previous;
        do
        {
            previous = current;
            NotifyHandler combined = (NotifyHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<NotifyHandler>(ref errorRaised, combined, previous);
        } while (current != previous);
    }

    private void OnFilePathChanged(string value)
    {
        UpdateCommands();
        RememberStep();
    }

    private void OnSeparatorChanged(string value)
    {
        ReloadPreview();
    }

    private void OnCsvEncodingChanged(string value)
    {
        ReloadPreview();
    }

    private void OnQuoteChanged(string value)
    {
        ReloadPreview();
    }

    private void OnSkipRowsChanged(int value)
    {
        ReloadPreview();
    }

    private void OnJsonEncodingChanged(string value)
    {
        ReloadPreview();
    }

    private void OnCreateCollectionChanged(bool value)
    {
        OnTargetChanged();
    }

    private void OnNewCollectionNameChanged(string value)
    {
        OnTargetChanged();
    }

    private void OnUseExistingChanged(bool value)
    {
        OnTargetChanged();
    }

    private void OnExistingNameChanged(string value)
    {
        OnTargetChanged();
    }

    private readonly IEditorState startCommand;

    private readonly IEditorState stopCommand;

    private readonly IEditorState backCommand;

    private readonly IEditorState nextCommand;

    private readonly TextObservable filePath;

    private readonly TextObservable separator;

    private readonly TextObservable csvEncoding;

    private readonly TextObservable quote;

    private readonly IntegerValue skipRows;

    private readonly BoolSetting hasHeader;

    private readonly ObservableValues emptyValueMode;

    private readonly TextObservable jsonEncoding;

    private readonly BoolSetting createCollection;

    private readonly TextObservable newCollectionName;

    private readonly BoolSetting useExistingCollection;

    private readonly TextObservable existingCollectionName;

    private readonly TextObservable keyMode;

    private StateChangedHandler stepChanged;

    private ReloadedHandler previewReloaded;

    private PlainHandler fieldsReset;

    private ItemIndexHandler fieldChanged;

    private PageClosedHandler importStarted;

    private PageNotifyHandler logWritten;

    private NotifyHandler errorRaised;

    private readonly IStorageService storage;

    private readonly IErrorLogger2 errorLogger;

    private readonly IPageTextWriter textWriter;

    private readonly ISchemaLookup schemaLookup;

    private readonly ISettingsProvider settings;

    private readonly IRenameable2 renameable;

    private PageSourceKind step;

    private ExportFormat format;

    private readonly SortedList<string, System.Text.EncodingInfo> encodings;

    private readonly List<NamedSetting> fields;

    private IDocumentEntry entry;

    private IUserEditor editor;

    private PageSourceKind reachedStep;

    private readonly List<List<string>> previewRows;

    private readonly List<List<string>> resultRows;

    private volatile bool importing;

    private SynchronizationContext syncContext;

    private BatchWriter writer;

    private DateTime lastProgress;

    private FileStream jsonStream;

    private StreamReader jsonReader;

    /// <summary>
    /// The keys are the labels shown to the user, and the values are the characters passed to the
    /// CSV reader. The labels stored in the observables must match these keys exactly.
    /// </summary>
    private readonly SortedList<string, char> separators = new SortedList<string, char>
    {
        {
            ",",
            ','
        },
        {
            ";",
            ';'
        },
        {
            "\t [tabulator]",
            '\t'
        },
        {
            "  [whitespace]",
            ' '
        }
    };

    private readonly SortedList<string, char> quotes = new SortedList<string, char>
    {
        {
            "\" [double quote]",
            '"'
        },
        {
            "' [single quote]",
            '\''
        },
        {
            "` [grave accent]",
            '`'
        }
    };
}
