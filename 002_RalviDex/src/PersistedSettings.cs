/// <summary>
/// Window placement, layout and visibility that are stored between sessions
/// </summary>
[Priority(1)]
internal sealed class PersistedSettings : IEntityWriter
{
    /// <summary>
    /// Position and size are plain ints with no range check; they stay 0 until LoadFrom or a setter
    /// changes them.
    /// </summary>
    private int left;

    private int top;

    private ModeKind2 layout;

    private int width;

    private int height;

    /// <summary>
    /// Starts as false, so a fresh instance reports hidden until a stored value is loaded or set.
    /// </summary>
    private bool visible;

    /// <summary>Writes the settings to the setter.</summary>
    /// <param name="setter">The setter.</param>
    public void SaveTo(ISettingsWriter setter)
    {
        // The keys here must match the ones read in LoadFrom, or stored values are not found.
        setter.SetIntFlag(StringLookup.GetString(-1399709283), this.GetLeft(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399709279), this.GetTop(), false);
        // Layout is stored as text from EnumNameMapper.ToName, and LoadFrom turns it back with
        // FromName, so the two must agree on the names.
        setter.SetStringFlag(StringLookup.GetString(-1399709258), EnumNameMapper.ToName(this.GetLayout()), false);
        setter.SetIntFlag(StringLookup.GetString(-1399709255), this.GetWidth(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399709227), this.GetHeight(), false);
        setter.SetBool(StringLookup.GetString(-1399709214), this.GetVisible());
    }

    /// <summary>Reads the settings from the reader.</summary>
    /// <param name="reader">The reader.</param>
    /// <param name="version">The stored version.</param>
    public void LoadFrom(ISettingsStore reader, int version)
    {
        // Each int and bool read passes the current value as its fallback, so an absent key leaves
        // that field unchanged; e.g. with left at 0 and no stored left, left stays 0.
        this.SetLeft(reader.GetInt(StringLookup.GetString(-1399709283), this.GetLeft()));
        this.SetTop(reader.GetInt(StringLookup.GetString(-1399709279), this.GetTop()));
        // Layout alone falls back to an empty string instead of the current layout, so a missing
        // key does not keep the current value; the field becomes whatever FromName returns for
        // that string.
        this.SetLayout(EnumNameMapper.FromName(reader.GetString(StringLookup.GetString(-1399709258), string.Empty, false)));
        this.SetWidth(reader.GetInt(StringLookup.GetString(-1399709255), this.GetWidth()));
        this.SetHeight(reader.GetInt(StringLookup.GetString(-1399709227), this.GetHeight()));
        this.SetVisible(reader.GetBool(StringLookup.GetString(-1399709214), this.GetVisible()));
    }

    public int GetLeft()
    {
        return this.left;
    }

    public void SetLeft(int value)
    {
        this.left = value;
    }

    public int GetTop()
    {
        return this.top;
    }

    public void SetTop(int value)
    {
        this.top = value;
    }

    public ModeKind2 GetLayout()
    {
        return this.layout;
    }

    public void SetLayout(ModeKind2 value)
    {
        this.layout = value;
    }

    public int GetWidth()
    {
        return this.width;
    }

    public void SetWidth(int value)
    {
        this.width = value;
    }

    public int GetHeight()
    {
        return this.height;
    }

    public void SetHeight(int value)
    {
        this.height = value;
    }

    public bool GetVisible()
    {
        return this.visible;
    }

    public void SetVisible(bool value)
    {
        this.visible = value;
    }
}
