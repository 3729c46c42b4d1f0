/// <summary>
/// A persisted pair of enabled and visible flags plus a comment. SaveTo and LoadFrom use the same
/// three keys, and missing flags load as false while a missing comment loads as empty. The
/// constructor only sets the comment, so both flags start false.
/// </summary>
internal sealed class VisibilitySetting : IEntityWriter
{
    private bool enabled;
    private bool visible;
    private string comment;

    public VisibilitySetting()
    {
        SetComment(string.Empty);
    }

    public void SaveTo(ISettingsWriter writer)
    {
        writer.SetBool(StringLookup.GetString(-1399711518), IsEnabled());
        writer.SetBool(StringLookup.GetString(-1399711730), IsVisible());
        writer.SetStringFlag(StringLookup.GetString(-1399711699), GetComment(), false);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        SetEnabled(reader.GetBool(StringLookup.GetString(-1399711518), false));
        SetVisible(reader.GetBool(StringLookup.GetString(-1399711730), false));
        SetComment(reader.GetString(StringLookup.GetString(-1399711699), string.Empty, false));
    }

    public bool IsEnabled() => enabled;

    public void SetEnabled(bool value) => enabled = value;

    public bool IsVisible() => visible;

    public void SetVisible(bool value) => visible = value;

    public string GetComment() => comment;

    public void SetComment(string value) => comment = value;
}
