/*
 * Holds an integer code, a title and a body, and writes them to or reads them from a settings
 * store under three fixed keys.
 */
using System;

[Priority(1)]
internal sealed class Message2 : IEntityWriter
{
    private int code;
    private string title;
    private string body;

    /// <summary>
    /// Sets title and body to empty strings and leaves code at its default of 0.
    /// </summary>
    public Message2()
    {
        SetTitle(string.Empty);
        SetBody(string.Empty);
    }

    /// <summary>
    /// Rejects a null body or title before any field is set, and accepts any code; the parameters
    /// run code, body, title.
    /// </summary>
    public Message2(int code, string body, string title)
    {
        if (body == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399710233));
        }
        if (title == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399710230));
        }
        SetCode(code);
        SetBody(body);
        SetTitle(title);
    }

    /// <summary>
    /// Writes the same three keys that LoadFrom reads back, so renaming one key on either side
    /// breaks the round trip.
    /// </summary>
    public void SaveTo(ISettingsWriter setter)
    {
        setter.SetIntFlag(StringLookup.GetString(-1399710211), GetCode(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399710458), GetBody(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399710455), GetTitle(), false);
    }

    /// <summary>
    /// When a key is missing, code falls back to 0 and title falls back to an empty string; body
    /// uses a GetString overload that takes no fallback value.
    /// </summary>
    public void LoadFrom(ISettingsStore reader, int span)
    {
        SetCode(reader.GetInt32(StringLookup.GetString(-1399710211), 0));
        SetBody(reader.GetString(StringLookup.GetString(-1399710458), false));
        SetTitle(reader.GetString(StringLookup.GetString(-1399710455), string.Empty, false));
    }

    public int GetCode()
    {
        return code;
    }

    public void SetCode(int value)
    {
        code = value;
    }

    public string GetTitle()
    {
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
    }

    public string GetBody()
    {
        return body;
    }

    public void SetBody(string value)
    {
        body = value;
    }
}
