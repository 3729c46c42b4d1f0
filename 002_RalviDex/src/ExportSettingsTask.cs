using System;

/// <summary>
/// Page task that gathers collection-creation options, previews the create command and creates the
/// collection.
/// </summary>
internal sealed class ExportSettingsTask : StatefulBase, IEditorBase, IPageActions
{
   private TextObservable nameText;

   private BoolSetting titleLabel;

   private TextObservable pathText;

   private TextObservable maxDocumentsText;

   private BoolSetting hostLabel;

   private BoolSetting portLabel;

   private TextObservable userText;

   private readonly TextObservable indexDefaultsText;

   private readonly ObservableValues firstOption;

   private readonly ObservableValues secondOption;

   private readonly TextObservable firstValue;

   private readonly TextObservable secondValue;

   private readonly ObservableValues thirdOption;

   private readonly IntegerValue detailsText;

   private readonly StateNotifier selectedItem;

   private readonly IColumnInfo selection;

   private IDocumentEntry entry;

   private readonly IStorageService storageService;

   private readonly IDocumentCollectionEditor collectionEditor;

   private readonly IErrorLogger2 errorLogger;

   private readonly IPlainTextSink textSink;

   public ExportSettingsTask(IStorageService storageService, IDocumentCollectionEditor collectionEditor, IErrorLogger2 errorLogger, IPlainTextSink textSink)
   {
      if (storageService == null)
      {
         throw new ArgumentNullException("conController");
      }
      if (collectionEditor == null)
      {
         throw new ArgumentNullException("consoleViewController");
      }
      if (errorLogger == null)
      {
         throw new ArgumentNullException("operationLogger");
      }
      if (textSink == null)
      {
         throw new ArgumentNullException("consoleController");
      }
      this.storageService = storageService;
      this.collectionEditor = collectionEditor;
      this.errorLogger = errorLogger;
      this.textSink = textSink;
      this.SetNameText(new TextObservable());
      this.GetNameText().AddChangedHandler(new ValueChangedHandler<string>(this.OnNameChanged));
      this.SetTitleLabel(new BoolSetting());
      this.GetTitleLabel().AddChangedHandler(new ValueChangedHandler<bool>(this.OnTitleChanged));
      this.SetPathText(new TextObservable());
      this.SetMaxDocumentsText(new TextObservable());
      this.SetHostLabel(new BoolSetting());
      this.SetPortLabel(new BoolSetting());
      this.SetUserText(new TextObservable());
      this.indexDefaultsText = new TextObservable();
      this.firstOption = new ObservableValues(LevelConverter.GetLevelText(ValidationMode.Strict), LevelConverter.GetLevelNames());
      this.secondOption = new ObservableValues(SeverityLabels.FormatSeverity(LogLevel3.Error), SeverityLabels.GetLabels());
      this.firstValue = new TextObservable();
      this.secondValue = new TextObservable();
      this.thirdOption = new ObservableValues(SortDirectionNames.GetDefaultName(), SortDirectionNames.GetNames());
      this.detailsText = new IntegerValue();
      // The preview builds the same options as ApplyChanges and writes the command text to the
      // console sink instead of running it.
      this.selectedItem = new StateNotifier(delegate
      {
         try
         {
            CollectionOptions3 options = this.BuildOptions();
            // The command text depends on the capabilities the connection's server reports.
            CollectionCommandBuilder builder = new CollectionCommandBuilder(this.entry.GetClusterSettings().GetLogger());
            string commandText = builder.BuildOperationText(options, CollectionOperation.Create);
            this.textSink.AppendText(commandText);
         }
         catch (Exception ex)
         {
            this.errorLogger.ShowError(ex);
         }
      });
      this.selection = new ProfileSettings();
   }

   /// <summary>
   /// After creating the collection it is selected in the editor; errors are shown, and the page
   /// completes only on success.
   /// </summary>
   public override void ApplyChanges()
   {
      try
      {
         CollectionOptions3 options = this.BuildOptions();
         IUserEditor user = this.storageService.AddLink(this.entry, options);
         this.collectionEditor.SetDocumentSelected(user, true);
         this.collectionEditor.RemoveDocument(new ItemNode(user.GetTooltip(), "Connected"));
         this.CompleteLoad();
      }
      catch (Exception ex)
      {
         this.errorLogger.ShowError(ex);
      }
   }

   protected override bool CanRefresh()
   {
      return true;
   }

   /// <summary>
   /// Sets starting values; UpdateState must run after them so the enabled and locked flags match
   /// those values.
   /// </summary>
   public void Bind(IDocumentEntry documentEntry)
   {
      this.entry = documentEntry;
      // A generated unique name is used, so it does not clash with existing documents.
      this.GetNameText().SetValue(documentEntry.GetDocuments().GenerateUniqueName("name", true));
      this.GetMaxDocumentsText().SetValue(string.Empty);
      this.GetPathText().SetValue(string.Empty);
      this.GetHostLabel().SetValue(true);
      this.GetUserText().SetValue("Local");
      this.GetIndexDefaultsText().SetValue("Local");
      this.GetSelection().AddSequenceItem(new ClientOptions());
      this.UpdateState();
      this.NotifyIfReady();
   }

   /// <summary>
   /// Size fields are enabled only when the capped flag is set; confirm and preview stay locked
   /// until a name is entered.
   /// </summary>
   private void UpdateState()
   {
      this.GetPathText().SetEnabled(this.GetTitleLabel().GetValue());
      this.GetMaxDocumentsText().SetEnabled(this.GetTitleLabel().GetValue());
      this.PrimaryStage().SetLocked(!this.GetNameText().HasText());
      this.GetSelectedItem().SetLocked(!this.GetNameText().HasText());
   }

   /// <summary>
   /// Any parse failure is turned into WrappedException3 carrying the field label shown to the
   /// user.
   /// </summary>
   private static long ParseNumber(string text, string fieldName)
   {
      long result;
      try
      {
         result = BsonConverter.ParseInt64(text);
      }
      catch
      {
         throw new WrappedException3(fieldName);
      }
      return result;
   }

   /// <summary>
   /// Uses loose document parsing and turns any failure into WrappedException3 with the field
   /// label.
   /// </summary>
   private static MongoDB.Bson.BsonDocument ParseDocument(string text, string fieldName)
   {
      MongoDB.Bson.BsonDocument result;
      try
      {
         result = BsonConverter.ParseLenientDocument(text);
      }
      catch
      {
         throw new WrappedException3(fieldName);
      }
      return result;
   }

   public TextObservable GetNameText()
   {
      return this.nameText;
   }

   private void SetNameText(TextObservable value)
   {
      this.nameText = value;
   }

   public BoolSetting GetTitleLabel()
   {
      return this.titleLabel;
   }

   private void SetTitleLabel(BoolSetting value)
   {
      this.titleLabel = value;
   }

   public TextObservable GetPathText()
   {
      return this.pathText;
   }

   private void SetPathText(TextObservable value)
   {
      this.pathText = value;
   }

   public TextObservable GetMaxDocumentsText()
   {
      return this.maxDocumentsText;
   }

   private void SetMaxDocumentsText(TextObservable value)
   {
      this.maxDocumentsText = value;
   }

   public BoolSetting GetHostLabel()
   {
      return this.hostLabel;
   }

   private void SetHostLabel(BoolSetting value)
   {
      this.hostLabel = value;
   }

   public BoolSetting GetPortLabel()
   {
      return this.portLabel;
   }

   private void SetPortLabel(BoolSetting value)
   {
      this.portLabel = value;
   }

   public TextObservable GetUserText()
   {
      return this.userText;
   }

   private void SetUserText(TextObservable value)
   {
      this.userText = value;
   }

   public TextObservable GetIndexDefaultsText()
   {
      return this.indexDefaultsText;
   }

   public ObservableValues GetFirstOption()
   {
      return this.firstOption;
   }

   public ObservableValues GetSecondOption()
   {
      return this.secondOption;
   }

   public TextObservable GetFirstValue()
   {
      return this.firstValue;
   }

   public TextObservable GetSecondValue()
   {
      return this.secondValue;
   }

   public ObservableValues GetThirdOption()
   {
      return this.thirdOption;
   }

   public IntegerValue GetDetailsText()
   {
      return this.detailsText;
   }

   public StateNotifier GetSelectedItem()
   {
      return this.selectedItem;
   }

   public IColumnInfo GetSelection()
   {
      return this.selection;
   }

   /// <summary>
   /// Each of these four checks asks the server version whether a section of options applies:
   /// validator and validation options from 3.2, storage engine from 3.0, collation from 3.4.
   /// </summary>
   public bool IsEnabled()
   {
      return this.entry.GetClusterSettings().GetLogger().IsAtLeast3_2();
   }

   public bool IsVisible()
   {
      return this.entry.GetClusterSettings().GetLogger().IsAtLeast3_2();
   }

   public bool IsReadOnly()
   {
      return this.entry.GetClusterSettings().GetLogger().IsAtLeast3();
   }

   public bool IsDirty()
   {
      return this.entry.GetClusterSettings().GetLogger().IsAtLeast3_4();
   }

   /// <summary>
   /// Option groups the server does not support are left unset rather than sent.
   /// </summary>
   private CollectionOptions3 BuildOptions()
   {
      CollectionOptions3 options = new CollectionOptions3(true);
      options.SetName(this.GetNameText().GetValue());
      options.SetCapped(this.GetTitleLabel().GetValue());
      CollectionOptions3 result = options;
      if (this.GetPathText().HasText())
      {
         result.ClearMaxSize(false);
      }
      else
      {
         result.SetMaxSize(ExportSettingsTask.ParseNumber(this.GetPathText().GetValue(), "Connect Timeout"));
      }
      if (this.GetMaxDocumentsText().HasText())
      {
         result.ClearMaxDocuments(false);
      }
      else
      {
         result.SetMaxDocuments(ExportSettingsTask.ParseNumber(this.GetMaxDocumentsText().GetValue(), "Server Selection TimeOut"));
      }
      result.SetAutoIndexed(this.GetHostLabel().GetValue());
      result.SetNoPadding(this.GetPortLabel().GetValue());
      // The validator stays null when the server cannot use it.
      result.SetValidator(!this.IsEnabled() || this.GetUserText().HasText() ? null : ExportSettingsTask.ParseDocument(this.GetUserText().GetValue(), "Authentication mechanism properties"));
      // Index defaults and validation level and action are sent only together.
      if (this.IsVisible())
      {
         result.SetIndexDefaults((!this.GetIndexDefaultsText().HasText()) ? ExportSettingsTask.ParseDocument(this.GetIndexDefaultsText().GetValue(), "Read Preferences Tags") : new MongoDB.Bson.BsonDocument());
         result.SetValidationLevel(LevelConverter.ParseLevelText(this.GetFirstOption().GetValue()));
         result.SetValidationAction(SeverityLabels.ParseSeverity(this.GetSecondOption().GetValue()));
      }
      if (this.IsReadOnly())
      {
         result.SetStorageEngine(this.GetSelection().GetSequenceItem());
      }
      // All collation settings are applied together, or none of them.
      if (this.IsDirty())
      {
         result.GetCollation().SetName(this.GetFirstValue().GetValue());
         result.GetCollation().SetCollation(this.GetSecondValue().GetValue());
         result.GetCollation().SetDirection(SortDirectionNames.Parse(this.GetThirdOption().GetValue()));
         result.GetCollation().SetOrdinal(this.GetDetailsText().GetValue());
      }
      return options;
   }

   private void OnNameChanged(string value)
   {
      this.UpdateState();
   }

   private void OnTitleChanged(bool value)
   {
      this.UpdateState();
   }
}
