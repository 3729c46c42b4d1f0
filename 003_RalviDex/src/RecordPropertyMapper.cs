using System;

/// <summary>
/// Both checks load the settings into an editor set up from the profile. They write the editor's
/// values back into the same settings object only when their check passes. On false the settings
/// are left untouched.
/// </summary>
class RecordPropertyMapper : IComparisonPolicy
{
    private readonly IDiContainer _diContainer;

    public RecordPropertyMapper(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }

    public bool IsEqualTo(ServerSettings settings, ConnectionProfile profile)
    {
        IGeometryScreen screen = this._diContainer.imethod_4<IGeometryScreen>();
        screen.imethod_0().SetFlags(profile);
        LoadIntoEditor(settings, screen.imethod_0());
        // This check uses IsEnabled. IsSameValue differs only in using IsVisible.
        if (!screen.imethod_0().IsEnabled())
        {
            return false;
        }
        SaveFromEditor(screen.imethod_0(), settings);
        return true;
    }

    public bool IsSameValue(ServerSettings settings, ConnectionProfile profile)
    {
        IGeometryScreen screen = this._diContainer.imethod_4<IGeometryScreen>();
        screen.imethod_0().SetFlags(profile);
        LoadIntoEditor(settings, screen.imethod_0());
        if (!screen.imethod_0().IsVisible())
        {
            return false;
        }
        SaveFromEditor(screen.imethod_0(), settings);
        return true;
    }

    /// <summary>
    /// Must mirror LoadIntoEditor field for field, or a round trip would move values between
    /// fields.
    /// </summary>
    private static void SaveFromEditor(IEntityFlags editor, ServerSettings settings)
    {
        settings.SetName(editor.GetFlagSet().imethod_1());
        settings.SetPort(editor.GetFlagMap().imethod_1());
        settings.SetIsEnabled(editor.GetFlagList().imethod_1());
        settings.SetReplicaSetName(editor.GetFlagTable().imethod_1());
        settings.SetSshPort(editor.GetFlagMatrix().imethod_1());
        settings.SetSshUser(editor.GetFlagRows().imethod_1());
        // The SSH host and passphrase use direct accessors instead of the flag objects used for
        // the other fields.
        settings.SetSshHost(editor.GetFlagLabel());
        settings.SetUseSsh(editor.GetFlagValues().imethod_1());
        settings.SetSshKeyPath(editor.GetFlagKeys().imethod_1());
        settings.SetSshPassphrase(editor.GetFlagCaption());
    }

    private static void LoadIntoEditor(ServerSettings settings, IEntityFlags editor)
    {
        editor.GetFlagSet().imethod_2(settings.Name());
        editor.GetFlagMap().imethod_2(settings.Port());
        editor.GetFlagList().imethod_2(settings.IsEnabled());
        editor.GetFlagTable().imethod_2(settings.ReplicaSetName());
        editor.GetFlagMatrix().imethod_2(settings.SshPort());
        editor.GetFlagRows().imethod_2(settings.SshUser());
        editor.SetFlagLabel(settings.SshHost());
        editor.GetFlagValues().imethod_2(settings.UseSsh());
        editor.GetFlagKeys().imethod_2(settings.SshKeyPath());
        editor.SetFlagCaption(settings.SshPassphrase());
    }
}
