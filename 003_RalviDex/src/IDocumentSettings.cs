/*
 * Presents each value and command the connection editor binds to through method-style accessors.
 * Text fields come back as StringValue, numbers as IntSetting, flags as BooleanValue, the colour
 * as ColorSetting and actions as IToggleControl. Option lists such as mode, auth mechanism and
 * server type names come back as string sequences. The selected replica set member is read and
 * written as an int id, and member and selection changes have paired subscribe and unsubscribe
 * methods.
 */
using System.Collections.Generic;

/// <summary>
/// The connection editor's model (ConnectionEditorViewModel): bound fields of one server profile,
/// its replica set members and the editor commands.
/// </summary>
internal interface IDocumentSettings : IRequestPipeline
{
    /// <summary>
    /// Puts an IServer profile into the editor, while SelectConnection picks a profile by its name
    /// string instead.
    /// </summary>
    void EditConnection(IServer server);

    void SelectConnection(string name);

    bool IsEditing();

    bool IsServerReadOnly();

    /// <summary>
    /// The connection mode is read and written as a StringValue pair, and ConnectionModeNames
    /// supplies the strings it can take.
    /// </summary>
    StringValue ConnectionModeSelection();

    void SetConnectionModeSelection(StringValue value);

    IEnumerable<string> ConnectionModeNames();

    IEnumerable<string> AuthMechanismNames();

    IToggleControl OpenConnectionDetailsCommand();

    IToggleControl ShowSshSettingsCommand();

    IEnumerable<string> ConnectionNames();

    StringValue HostName();

    IntSetting Port();

    StringValue ConnectionType();

    StringValue AuthUser();

    StringValue PasswordBox();

    StringValue AuthSource();

    BooleanValue IsFavoriteBox();

    BooleanValue UseTls();

    StringValue SeedAddressBox();

    StringValue SshPassphraseBox();

    StringValue SshUser();

    BooleanValue SshUseAgent();

    StringValue ConnectionUri();

    IToggleControl ParseCommand();

    IntSetting ConnectTimeout();

    IntSetting SocketTimeout();

    StringValue ReplicaSetName();

    StringValue ReadPreference();

    IEnumerable<string> ServerTypeNames();

    StringValue Alias();

    BooleanValue AutoConnectBox();

    ColorSetting ServerColor();

    StringValue Tags();

    IEnumerable<string> KnownAliases();

    BooleanValue UseSshTunnel();

    StringValue SshHost();

    IntSetting SshPort();

    StringValue SshUsername();

    StringValue SshPasswordBox();

    BooleanValue UseSshKey();

    StringValue SshKeyFile();

    StringValue SshKeyPassphraseBox();

    ServerSettings[] ReplicaSetMembers();

    IToggleControl AddMemberCommand();

    IToggleControl EditMemberCommand();

    IToggleControl RemoveMemberCommand();

    IToggleControl ImportCommand();

    IToggleControl CopyCommand();

    int SelectedMemberId();

    void SetSelectedMemberId(int value);

    /// <summary>
    /// Subscriptions go through Add and Remove methods rather than C# events, so each handler
    /// passed to an Add call must be passed to the matching Remove call to detach it.
    /// </summary>
    void AddMembersChanged(MembersChangedHandler handler);

    void RemoveMembersChanged(MembersChangedHandler handler);

    void AddSelectionChanged(ScrollChangedHandler handler);

    void RemoveSelectionChanged(ScrollChangedHandler handler);
}
