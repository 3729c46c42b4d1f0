/*
 * View model for a dialog that creates a collection. Its editable values hold the name, the capped
 * flag and its two limits, two flags, storage engine and validator text, validation choices and
 * collation settings. SetOwnerModel must run first: it stores the target database, which the
 * server-capability getters read, and resets every field to its starting value.
 * BuildCollectionInfo turns the fields into a CollectionInfo and is shared by two callers. Execute
 * adds the collection through the workspace and locks it in the explorer tree, while ShowScript
 * renders a create script instead. Parse failures surface as FieldFormatException2 and are logged,
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
internal class CreateCollectionViewModel : CommandBase, IViewModelHost, IRequestPipeline {
    private StringValue nameValue;
    private BooleanValue cappedValue;
    private StringValue maxDocumentsValue;
    private StringValue maxSizeValue;
    private BooleanValue autoIndexIdValue;
    private BooleanValue usePowerOf2SizesValue;
    private StringValue storageEngineValue;
    private readonly StringValue validatorValue;
    private readonly StringListValue validationLevelValue;
    private readonly StringListValue validationActionValue;
    private readonly ChangeNotifier showScriptCommand;
    private readonly IDocumentSink collationModel;
    private IMongoRepository database;
    private readonly IWorkspace workareaModel;
    private readonly IItemList dbExplorerTreeModel;
    private readonly IErrorLogger errorDialog;
    private readonly IShowCommandAction showCommandAction;
    /// <summary>
    /// Rejects each null dependency at once. The database is not passed in here; SetOwnerModel
    /// supplies it.
    /// </summary>
    public CreateCollectionViewModel(IWorkspace workareaModel, IItemList dbExplorerTreeModel, IErrorLogger errorDialog, IShowCommandAction showCommandAction) {
        if (workareaModel == null) {
            throw new System.ArgumentNullException("workareaModel");
        }
        if (dbExplorerTreeModel == null) {
            throw new System.ArgumentNullException("dbExplorerTreeModel");
        }
        if (errorDialog == null) {
            throw new System.ArgumentNullException("errorDialog");
        }
        if (showCommandAction == null) {
            throw new System.ArgumentNullException("showCommandAction");
        }
        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.errorDialog = errorDialog;
        this.showCommandAction = showCommandAction;
        SetPrimaryModel(new StringValue());
        // Changes to the name and to the capped flag both rerun UpdateFieldStates, so field
        // visibility and command state follow the user's edits.
        GetPrimaryModel().AddChanging(new ValueChangedHandler<string>(OnNameChanged));
        SetSecondaryModel(new BooleanValue());
        GetSecondaryModel().AddChanging(new ValueChangedHandler<bool>(OnCappedChanged));
        SetTertiaryModel(new StringValue());
        SetQuaternaryModel(new StringValue());
        SetFirstHost(new BooleanValue());
        SetSecondHost(new BooleanValue());
        SetFirstItem(new StringValue());
        validatorValue = new StringValue();
        // The validation level and action lists start at Strict and Error and offer every name
        // their mappers return.
        validationLevelValue = new StringListValue(ValidationLevelMapper.ToName(CollectionType.Strict), ValidationLevelMapper.GetNames());
        validationActionValue = new StringListValue(ValidationActionMapper.ToName(CollectionLocation.Error), ValidationActionMapper.GetNames());
        showScriptCommand = new ChangeNotifier(new ActionHandler(ShowScript));
        collationModel = new FieldEditorModel();
    }
    /// <summary>
    /// Any failure, including a bad number or document in a field, is logged, and then both the
    /// tree lock and Refreshed are skipped.
    /// </summary>
    public override void Execute() {
        try {
            CollectionInfo info = BuildCollectionInfo();
            IMongoStore collection = workareaModel.AddCollection(database, info);
            dbExplorerTreeModel.SetLocked(collection, true);
            Refreshed();
        } catch (System.Exception ex) {
            errorDialog.LogException(ex);
        }
    }
    public void SetOwnerModel(IMongoRepository database) {
        this.database = database;
        // The default name comes from MakeUniqueName on the database's collections with the base
        // "collection", so the name starts non-empty.
        GetPrimaryModel().SetCurrent(database.Collections.MakeUniqueName("collection", true));
        GetQuaternaryModel().SetCurrent(string.Empty);
        GetTertiaryModel().SetCurrent(string.Empty);
        GetFirstHost().SetCurrent(true);
        // Storage engine and validator both start with the text "{ }" rather than an empty string.
        GetFirstItem().SetCurrent("{ }");
        GetSecondItem().SetCurrent("{ }");
        // The collation editor is populated from a default CollationOptions, with an empty locale
        // and strength 3.
        GetCommandSet().Populate(new CollationOptions());
        UpdateFieldStates();
        Refresh2();
    }
    private void UpdateFieldStates() {
        // The max documents and max size fields are visible only while capped is checked. Both the
        // primary command and the script command need a non-empty name.
        GetTertiaryModel().SetIsVisible(GetSecondaryModel().Current());
        GetQuaternaryModel().SetIsVisible(GetSecondaryModel().Current());
        PrimaryCommand().SetChecked(!GetPrimaryModel().IsEmpty());
        GetThirdBinding().SetChecked(!GetPrimaryModel().IsEmpty());
    }
    /// <summary>
    /// Wraps any parse exception in FieldFormatException2 carrying the field label. For example, a
    /// failing parse under the label "Max" gives the message 'Max' field format is incorrect.
    /// </summary>
    private static long ParseLong(string text, string fieldName) {
        try {
            return BsonConverter.ParseInt64(text);
        } catch {
            throw new FieldFormatException2(fieldName);
        }
    }
    /// <summary>
    /// Wraps document text the same way, and the original exception is not kept as the inner
    /// exception.
    /// </summary>
    private static BsonDocument ParseDocument(string text, string fieldName) {
        try {
            return BsonConverter.ParseDocument(text);
        } catch {
            throw new FieldFormatException2(fieldName);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringValue GetPrimaryModel() {
        return nameValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetPrimaryModel(StringValue value) {
        nameValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public BooleanValue GetSecondaryModel() {
        return cappedValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetSecondaryModel(BooleanValue value) {
        cappedValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringValue GetTertiaryModel() {
        return maxDocumentsValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetTertiaryModel(StringValue value) {
        maxDocumentsValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringValue GetQuaternaryModel() {
        return maxSizeValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetQuaternaryModel(StringValue value) {
        maxSizeValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public BooleanValue GetFirstHost() {
        return autoIndexIdValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetFirstHost(BooleanValue value) {
        autoIndexIdValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public BooleanValue GetSecondHost() {
        return usePowerOf2SizesValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetSecondHost(BooleanValue value) {
        usePowerOf2SizesValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringValue GetFirstItem() {
        return storageEngineValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetFirstItem(StringValue value) {
        storageEngineValue = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringValue GetSecondItem() {
        return validatorValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringListValue GetFirstBinding() {
        return validationLevelValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public StringListValue GetSecondBinding() {
        return validationActionValue;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public ChangeNotifier GetThirdBinding() {
        return showScriptCommand;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public IDocumentSink GetCommandSet() {
        return collationModel;
    }
    /// <summary>
    /// Reads the server version through database, so calling it before SetOwnerModel throws
    /// NullReferenceException. It is true when the server supports storage engine options.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsBusy() {
        return database.Server.ServerVersion.SupportsStorageEngine();
    }
    /// <summary>
    /// Validation-support check that BuildCollectionInfo uses to decide whether to read the
    /// validator and validation lists.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsLoaded() {
        return database.Server.ServerVersion.SupportsValidation();
    }
    /// <summary>
    /// Collation-support check that decides whether the collation editor's values are collected.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool GetIsDirty() {
        return database.Server.ServerVersion.SupportsCollation();
    }
    /// <summary>
    /// Reads each field into a new CollectionInfo: capped maps to IsSparse, max documents to
    /// CappedSize and max size to TtlSeconds. An empty limit field resets that value instead of
    /// parsing it, and the first field that fails to parse stops the build.
    /// </summary>
    private CollectionInfo BuildCollectionInfo() {
        CollectionInfo info = new CollectionInfo();
        info.SetName(GetPrimaryModel().Current());
        info.IsSparse = GetSecondaryModel().Current();
        if (GetTertiaryModel().IsEmpty()) {
            info.ResetCappedSize(false);
        } else {
            info.CappedSize = ParseLong(GetTertiaryModel().Current(), "Max");
        }
        if (GetQuaternaryModel().IsEmpty()) {
            info.ResetTtlSeconds(false);
        } else {
            info.TtlSeconds = ParseLong(GetQuaternaryModel().Current(), "Size");
        }
        info.AutoIndex = GetFirstHost().Current();
        info.IsBackground = GetSecondHost().Current();
        // The storage engine text becomes PartialFilter only when the server supports storage
        // engines and the text is non-empty; otherwise PartialFilter stays null.
        info.PartialFilter = !GetIsBusy() || GetFirstItem().IsEmpty() ? null : ParseDocument(GetFirstItem().Current(), "Storage engine");
        if (GetIsLoaded()) {
            // When validation is supported, an empty validator gives an empty BsonDocument rather
            // than null. The level and action names go through the mappers' ParseName.
            info.ExtraOptions = !GetSecondItem().IsEmpty() ? ParseDocument(GetSecondItem().Current(), "Validator") : new BsonDocument();
            info.Direction = ValidationLevelMapper.ParseName(GetFirstBinding().Current());
            info.Kind = ValidationActionMapper.ParseName(GetSecondBinding().Current());
        }
        if (GetIsDirty()) {
            // The collation is left untouched when the server lacks collation support.
            GetCommandSet().Collect(info.Collation);
        }
        return info;
    }
    /// <summary>
    /// Builds the same info that Execute would and renders a create script for the server's version
    /// without adding the collection. Errors are logged as in Execute.
    /// </summary>
    private void ShowScript() {
        try {
            CollectionInfo info = BuildCollectionInfo();
            CollectionScriptBuilder builder = new CollectionScriptBuilder(database.Server.ServerVersion);
            string script = builder.CreateScript(info, CollectionAction.Create);
            showCommandAction.Show(script);
        } catch (System.Exception ex) {
            errorDialog.LogException(ex);
        }
    }
    private void OnNameChanged(string value) {
        UpdateFieldStates();
    }
    private void OnCappedChanged(bool value) {
        UpdateFieldStates();
    }
}
/// <summary>
/// Thrown by the parse helpers, so the logged message names the field whose text failed.
/// </summary>
internal class FieldFormatException2 : System.Exception {
    internal FieldFormatException2(string fieldName) : base(string.Format("'{0}' field format is incorrect.", fieldName)) {
    }
}
