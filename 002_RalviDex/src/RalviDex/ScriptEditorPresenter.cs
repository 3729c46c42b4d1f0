/*
 * Collects a new name as text and a flag for the attached user editor, and passes both to the
 * storage service's RenameNode. The primary stage stays locked while the text is empty. The lock
 * is checked on each text change and whenever an editor is attached. AddServerNode must run before
 * ApplyChanges or GetName, since both use the stored editor.
 */
using System;
namespace RalviDex;
internal sealed class ScriptEditorPresenter : StatefulBase, IEditorHost, IPageActions
{
    private readonly TextObservable schema;
    private readonly BoolSetting status;
    private readonly IStorageService storageService;
    private readonly IConverterRegistry converterRegistry;
    private IUserEditor userEditor;
    public ScriptEditorPresenter(IStorageService storage, IConverterRegistry registry)
    {
        if (storage == null)
        {
            throw new ArgumentNullException("var_OtherSettingsPage");
        }
        if (registry == null)
        {
            throw new ArgumentNullException("var_SettingsControlFactory");
        }
        storageService = storage;
        converterRegistry = registry;
        schema = new TextObservable();
        // Registered before any editor is attached, so every text change re-evaluates the lock.
        GetSchema().AddChangedHandler(OnSchemaChanged);
        status = new BoolSetting();
    }
    /// <summary>
    /// Attaching an editor clears the text, then locks the primary stage because the text is now
    /// empty, before NotifyIfReady runs.
    /// </summary>
    public void AddServerNode(IUserEditor editor)
    {
        userEditor = editor;
        GetSchema().SetValue(string.Empty);
        UpdateLockState();
        NotifyIfReady();
    }
    /// <summary>
    /// Renames the editor's collection to the schema text, replacing one of that name when the
    /// status is set; a failure is shown and the dialog stays open.
    /// </summary>
    public override void ApplyChanges()
    {
        try
        {
            storageService.RenameNode(userEditor, GetSchema().GetValue(), GetStatus().GetValue());
            CompleteLoad();
        }
        catch (Exception ex)
        {
            converterRegistry.Resolve<IErrorLogger2>().ShowError(ex);
        }
    }
    protected override bool CanRefresh()
    {
        return true;
    }
    private void UpdateLockState()
    {
        PrimaryStage().SetLocked(!GetSchema().HasText());
    }
    public string GetName()
    {
        return userEditor.GetTooltip();
    }
    public TextObservable GetSchema()
    {
        return schema;
    }
    public BoolSetting GetStatus()
    {
        return status;
    }
    private void OnSchemaChanged(string value)
    {
        UpdateLockState();
    }
}
