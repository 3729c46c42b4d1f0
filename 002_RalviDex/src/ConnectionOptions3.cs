/// <summary>
/// Saves one set of connection options through a settings writer and reads them back, each under a
/// looked-up key. When IsDefault2 is true, the four int position values are neither written nor
/// read, so on load they keep whatever they already held. Details2 is written as a nested
/// parameter. Data older than version 2 holds a single left value instead, which LoadFrom turns
/// into a fixed layout.
/// </summary>
[Priority(2)]
internal sealed class ConnectionOptions3 : IEntityWriter
{
    public ConnectionOptions3()
    {
        Label2 = string.Empty;
        Details2 = new PersistedSettings();
        Priority2 = 0;
    }

    public int Index2 { get; set; }

    public int Limit2 { get; set; }

    public int Offset2 { get; set; }

    public int Span2 { get; set; }

    public bool IsDefault2 { get; set; }

    public string Label2 { get; set; }

    public PersistedSettings Details2 { get; set; }

    public int Priority2 { get; set; }

    public void SaveTo(ISettingsWriter setter)
    {
        if (!IsDefault2)
        {
            setter.SetIntFlag(StringLookup.GetString(-1399679907), Index2, false);
            setter.SetIntFlag(StringLookup.GetString(-1399679904), Limit2, false);
            setter.SetIntFlag(StringLookup.GetString(-1399679893), Offset2, false);
            setter.SetIntFlag(StringLookup.GetString(-1399679873), Span2, false);
        }
        setter.SetBool(StringLookup.GetString(-1399679604), IsDefault2);
        setter.SetStringFlag(StringLookup.GetString(-1399679588), Label2, false);
        setter.SetParameter(StringLookup.GetString(-1399679581), Details2);
        setter.SetIntFlag(StringLookup.GetString(-1399679548), Priority2, false);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        IsDefault2 = reader.GetBool(StringLookup.GetString(-1399679604), false);
        Label2 = reader.GetString(StringLookup.GetString(-1399679588), string.Empty, false);
        if (!IsDefault2)
        {
            Index2 = reader.GetInt(StringLookup.GetString(-1399679907), 0);
            Limit2 = reader.GetInt(StringLookup.GetString(-1399679904), 0);
            Offset2 = reader.GetInt(StringLookup.GetString(-1399679893), 0);
            Span2 = reader.GetInt(StringLookup.GetString(-1399679873), 0);
        }
        // For version 0 or 1 data, a positive left value sets a fixed layout on the existing
        // Details2, while zero or a missing key leaves Details2 untouched.
        if (version < 2)
        {
            int left = reader.GetInt(StringLookup.GetString(-1399679526), 0);
            if (left > 0)
            {
                Details2.SetLeft(left);
                Details2.SetLayout(ModeKind2.Fixed);
            }
        }
        else
        {
            reader.ReadNested(Details2, StringLookup.GetString(-1399679581), false);
        }
        // The current value is the fallback, so a missing key keeps 0 from the constructor or
        // whatever was assigned before loading.
        Priority2 = reader.GetInt(StringLookup.GetString(-1399679548), Priority2);
    }
}
