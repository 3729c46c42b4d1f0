/*
 * Runs server settings through a replica-set host editor. IsEqualTo and IsSameValue each resolve a
 * new editor, configure it with the profile and copy every settings value into it. They then ask
 * it a yes/no question, and only on yes copy the editor's values back into the same settings
 * object.
 */
using System;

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

    public bool IsEqualTo(ServerSettings settings, ServerProperties profile)
    {
        IAddReplicaSetHostModel screen = this._diContainer.Get<IAddReplicaSetHostModel>();
        screen.Subject().Configure(profile);
        LoadIntoEditor(settings, screen.Subject());
        // This check uses IsLocked (add). IsSameValue differs only in using IsHidden (edit).
        if (!screen.Subject().IsLocked())
        {
            // Returning here leaves settings exactly as passed in, since nothing has been written
            // back yet.
            return false;
        }
        // The settings object is changed in place, so the caller sees the edited values through
        // its own reference.
        SaveFromEditor(screen.Subject(), settings);
        return true;
    }

    public bool IsSameValue(ServerSettings settings, ServerProperties profile)
    {
        IAddReplicaSetHostModel screen = this._diContainer.Get<IAddReplicaSetHostModel>();
        screen.Subject().Configure(profile);
        LoadIntoEditor(settings, screen.Subject());
        if (!screen.Subject().IsHidden())
        {
            return false;
        }
        SaveFromEditor(screen.Subject(), settings);
        return true;
    }

    /// <summary>
    /// Mirror of LoadIntoEditor: each settings value travels through one editor accessor. A field
    /// added or moved in one method must be matched in the other, or it is lost or swapped on the
    /// way back.
    /// </summary>
    private static void SaveFromEditor(ILockableItem editor, ServerSettings settings)
    {
        settings.SetName(editor.Glyph().Current());
        settings.SetPort(editor.Emblem().Current());
        settings.SetIsEnabled(editor.Mark().Current());
        settings.SetReplicaSetName(editor.Stamp().Current());
        settings.SetSshPort(editor.Seal().Current());
        settings.SetSshUser(editor.Sticker().Current());
        // The SSH password and passphrase use the editor's secret accessors instead of the bound
        // fields used for the other values.
        settings.SetSshHost(editor.Caption());
        settings.SetUseSsh(editor.Gutter().Current());
        settings.SetSshKeyPath(editor.Outline().Current());
        settings.SetSshPassphrase(editor.Signature());
    }

    private static void LoadIntoEditor(ServerSettings settings, ILockableItem editor)
    {
        editor.Glyph().SetCurrent(settings.Name());
        editor.Emblem().SetCurrent(settings.Port());
        editor.Mark().SetCurrent(settings.IsEnabled());
        editor.Stamp().SetCurrent(settings.ReplicaSetName());
        editor.Seal().SetCurrent(settings.SshPort());
        editor.Sticker().SetCurrent(settings.SshUser());
        // Caption and Signature take the value as an argument here and return it without one in
        // SaveFromEditor, unlike the others, which use SetCurrent and Current.
        editor.Caption(settings.SshHost());
        editor.Gutter().SetCurrent(settings.UseSsh());
        editor.Outline().SetCurrent(settings.SshKeyPath());
        editor.Signature(settings.SshPassphrase());
    }
}
