using System.Collections.Generic;

/// <summary>
/// Page contract extending IPageActions. It is filled from an IUserStore or an IPageReader. It then
/// exposes each field as an observable text, integer, bool, colour or value-list holder, and each
/// command as an IEditorState object. Plain string sequences feed the pickers, and two add and
/// remove pairs carry parameterless notifications.
/// </summary>
internal interface IDatabaseView : IPageActions
{
    void SetPendingUri(string uri);
    /// <summary>
    /// Overloads are chosen by the argument's compile-time type, so an object implementing both
    /// IUserStore and IPageReader goes to the overload matching its variable's type; a cast selects
    /// the other.
    /// </summary>
    void Load(IUserStore store);
    void Load(IPageReader reader);
    void SelectEntry(string name);
    RequestedMode GetRequestedMode();
    bool IsSessionActive();
    TextObservable TypeLabel();
    void SetTypeLabel(TextObservable label);
    IEnumerable<string> SchemeNames();
    IEnumerable<string> AuthModes();
    IEditorState ConnectCommand();
    IEditorState TestCommand();
    IEnumerable<string> DatabaseNames();
    TextObservable HostText();
    IntegerValue PortNumber();
    TextObservable ConnectionTypeText();
    TextObservable UserNameText();
    TextObservable PasswordText();
    TextObservable AuthMechanismText();
    BoolSetting DescriptionText();
    BoolSetting SecureFlag();
    TextObservable ReadPreferenceText();
    TextObservable ReplicaSetText();
    TextObservable AuthSourceText();
    BoolSetting TlsEnabledFlag();
    BoolSetting CertFlag();
    BoolSetting DirectConnectFlag();
    TextObservable RetryEnabledText();
    IEditorState RetryCommand();
    IntegerValue TimeoutValue();
    IntegerValue MaxPoolValue();
    ObservableValues SeedHosts();
    TextObservable SeedHostText();
    ObservableValues ReplicaHostEntries();
    TextObservable AuthDatabaseText();
    ObservableValues ConnectionStringValue();
    TextObservable ApplicationNameText();
    BoolSetting CommandLineFlag();
    ColorProperty ColorValue();
    TextObservable AppNameText();
    IEnumerable<string> ServerNames();
    BoolSetting UseSslFlag();
    TextObservable TlsCaText();
    IntegerValue HeartbeatValue();
    TextObservable CertPathText();
    TextObservable CertPasswordText();
    BoolSetting UseCertFlag();
    TextObservable CertKeyText();
    TextObservable ExtraOptionsText();
    /// <summary>
    /// An array return lets callers overwrite elements; whether that reaches the view's own data
    /// depends on whether the implementation returns a copy.
    /// </summary>
    ConnectionSettings6[] ReplicaMemberArray();
    int SelectedIndex();
    void SetSelectedIndex(int index);
    IEditorState ExportCommand();
    IEditorState ImportCommand();
    IEditorState CopyCommand();
    IEditorState PasteCommand();
    IEditorState BrowseCommand();
    /// <summary>
    /// ClearHandler and ResetHandler share a signature but are distinct types, so a ClearHandler
    /// instance cannot be passed to AddSettingsChanged.
    /// </summary>
    void AddConnectionChanged(ClearHandler handler);
    void RemoveConnectionChanged(ClearHandler handler);
    void AddSettingsChanged(ResetHandler handler);
    void RemoveSettingsChanged(ResetHandler handler);
}
