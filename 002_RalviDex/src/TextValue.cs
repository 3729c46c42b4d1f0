using System;

[Priority(1)]
internal sealed class TextValue : IEntityWriter
{
    private string s;

    public TextValue()
    {
        // Starts as an empty string, so GetText never returns null unless a read supplies null.
        SetText(string.Empty);
    }

    public TextValue(string s)
    {
        // Null is rejected up front so the stored text begins non-null.
        SetText(s ?? throw new ArgumentNullException(StringLookup.GetString(-1399682672)));
    }

    public void LoadFrom(ISettingsStore d, int i)
    {
        SetText(d.GetString(StringLookup.GetString(-1399672359), false));
    }

    /// <summary>
    /// Writes under the same key that LoadFrom reads, so a value survives a write and read
    /// round trip.
    /// </summary>
    public void SaveTo(ISettingsWriter d)
    {
        d.SetStringFlag(StringLookup.GetString(-1399672359), GetText(), false);
    }

    public string GetText()
    {
        return s;
    }

    private void SetText(string s)
    {
        this.s = s;
    }
}
