/// <summary>
/// Saves and loads twelve index settings of a profile model as named flags. Attach and AttachTyped
/// each store the model and then hand this object to a PageWriter, which saves under the profile's
/// server name. SaveTo and LoadFrom both dereference the model field, which the constructor leaves
/// null, so neither can run before one of the attach methods has set it.
/// </summary>
[Priority(1)]
internal sealed class ProfileSerializer : IChangeNotifier2, IEntityWriter
{
    private ProfileModel model;

    public ProfileSerializer()
    {
    }

    /// <summary>
    /// The model must be set before saving, because SaveTo reads from it.
    /// </summary>
    public void Attach(ProfileModel profile)
    {
        model = profile;
        PageWriter writer = new PageWriter();
        writer.SaveToFile(profile.GetServerName(), this);
    }

    /// <summary>
    /// Same as Attach but through the generic cleanup save; the writer is created first, yet the
    /// model is still set before the save call that reads it.
    /// </summary>
    public void AttachTyped(ProfileModel profile)
    {
        PageWriter writer = new PageWriter();
        model = profile;
        writer.SaveToFileWithCleanup<ProfileSerializer>(model.GetServerName(), this);
    }

    /// <summary>
    /// Keys here must match those read in LoadFrom; renaming one on only one side drops that
    /// field on reload.
    /// </summary>
    public void SaveTo(ISettingsWriter setter)
    {
        // Ten settings are written as strings, the definition as a bool and the stats as an int,
        // so each matching read in LoadFrom must use the same accessor type.
        setter.SetStringFlag(StringLookup.GetString(-1399708566), model.GetIndexName().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399395892), model.GetIndexType().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399395876), model.GetIndexUnique().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399395857), model.GetIndexSparse().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399396096), model.GetIndexExpiry().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399396078), model.GetIndexHidden().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399396052), model.GetIndexBackground().GetValue(), false);
        setter.SetBoolFlag(StringLookup.GetString(-1399396035), model.GetIndexDefinition().GetValue());
        setter.SetIntFlag(StringLookup.GetString(-1399708257), model.GetIndexStats().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399396020), model.GetIndexPartial().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399396003), model.GetIndexCollation().GetValue(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399395984), model.GetIndexWeights().GetValue(), false);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        // The keys are read in the same order SaveTo writes them, and GetBool and GetInt are
        // called without a default, unlike the count load in RetryCounter.
        model.GetIndexName().SetValue(reader.GetString(StringLookup.GetString(-1399708566), false));
        model.GetIndexType().SetValue(reader.GetString(StringLookup.GetString(-1399395892), false));
        model.GetIndexUnique().SetValue(reader.GetString(StringLookup.GetString(-1399395876), false));
        model.GetIndexSparse().SetValue(reader.GetString(StringLookup.GetString(-1399395857), false));
        model.GetIndexExpiry().SetValue(reader.GetString(StringLookup.GetString(-1399396096), false));
        model.GetIndexHidden().SetValue(reader.GetString(StringLookup.GetString(-1399396078), false));
        model.GetIndexBackground().SetValue(reader.GetString(StringLookup.GetString(-1399396052), false));
        model.GetIndexDefinition().SetValue(reader.GetBool(StringLookup.GetString(-1399396035)));
        model.GetIndexStats().SetValue(reader.GetInt(StringLookup.GetString(-1399708257)));
        model.GetIndexPartial().SetValue(reader.GetString(StringLookup.GetString(-1399396020), false));
        model.GetIndexCollation().SetValue(reader.GetString(StringLookup.GetString(-1399396003), false));
        model.GetIndexWeights().SetValue(reader.GetString(StringLookup.GetString(-1399395984), false));
    }
}
