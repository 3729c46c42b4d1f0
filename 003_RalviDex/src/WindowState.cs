/// <summary>
///     Represents layout properties of main window.
/// </summary>
internal class WindowState : IEntityWriter
{
    private int xPos;
    private int yPos;
    private int width;
    private int height;
    private bool maximized;
    /// <summary>
    /// Saved and restored as a plain string under "Monitors"; nothing in this class reads its
    /// contents.
    /// </summary>
    private string monitors;
    private int dbExplorerWidth;

    public WindowState()
    {
        // Monitors starts empty instead of null, and the explorer width starts at 0, which
        // LoadFrom passes as the default when the DBExplorerWidth2 key is absent.
        Monitors(string.Empty);
        DbExplorerWidth(0);
    }

    public virtual void SaveTo(ISettingsWriter writer)
    {
        // Position and size are written only when the window is not maximized; LoadFrom mirrors
        // this and reads them under the same condition.
        if (!Maximized())
        {
            writer.WriteInt("XPos", XPos(), false);
            writer.WriteInt("YPos", YPos(), false);
            writer.WriteInt("Width", Width(), false);
            writer.WriteInt("Height", Height(), false);
        }
        writer.WriteBool("Maximized", Maximized());
        writer.WriteString("Monitors", Monitors(), false);
        writer.WriteInt("DBExplorerWidth2", DbExplorerWidth(), false);
    }

    public virtual void LoadFrom(ISettingsStore reader, int version)
    {
        // Maximized is read first because it decides whether the four geometry keys are read. When
        // it is true, XPos, YPos, Width and Height keep whatever values the object already holds.
        Maximized(reader.ReadBoolOrDefault("Maximized", false));
        Monitors(reader.ReadStringOrDefault("Monitors", string.Empty, false));
        if (!Maximized())
        {
            XPos(reader.ReadInt32("XPos", 0));
            YPos(reader.ReadInt32("YPos", 0));
            Width(reader.ReadInt32("Width", 0));
            Height(reader.ReadInt32("Height", 0));
        }
        // The current width serves as the default, so a missing key leaves it unchanged, for
        // example 0 on a fresh object.
        DbExplorerWidth(reader.ReadInt32("DBExplorerWidth2", DbExplorerWidth()));
    }

    public int XPos()
    {
        return xPos;
    }

    public void XPos(int value)
    {
        xPos = value;
    }

    public string Monitors()
    {
        return monitors;
    }

    public void Monitors(string value)
    {
        monitors = value;
    }

    public int DbExplorerWidth()
    {
        return dbExplorerWidth;
    }

    public void DbExplorerWidth(int value)
    {
        dbExplorerWidth = value;
    }

    public int YPos()
    {
        return yPos;
    }

    public void YPos(int value)
    {
        yPos = value;
    }

    public int Width()
    {
        return width;
    }

    public void Width(int value)
    {
        width = value;
    }

    public int Height()
    {
        return height;
    }

    public void Height(int value)
    {
        height = value;
    }

    public bool Maximized()
    {
        return maximized;
    }

    public void Maximized(bool value)
    {
        maximized = value;
    }
}
