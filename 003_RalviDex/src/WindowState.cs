/// <summary>
///     Represents layout properties of main window.
/// </summary>
internal class WindowState : IItemVisitor
{
    private int xPos;
    private int yPos;
    private int width;
    private int height;
    private bool maximized;
    private string monitors;
    private int dbExplorerWidth;

    public WindowState()
    {
        Monitors(string.Empty);
        DbExplorerWidth(0);
    }

    public virtual void SaveSettings(IOptionsWriter writer)
    {
        // Position and size are written only when the window is not maximized, so the stored
        // values keep the last normal bounds instead of the maximized ones.
        if (!Maximized())
        {
            writer.imethod_5("XPos", XPos(), false);
            writer.imethod_5("YPos", YPos(), false);
            writer.imethod_5("Width", Width(), false);
            writer.imethod_5("Height", Height(), false);
        }
        // Maximized and Monitors are written in every case, unlike the bounds above.
        writer.imethod_9("Maximized", Maximized());
        writer.imethod_3("Monitors", Monitors(), false);
        writer.imethod_5("DBExplorerWidth2", DbExplorerWidth(), false);
    }

    public virtual void LoadSettings(IOptionsReader reader, int version)
    {
        // Maximized must be read first because it decides whether the stored bounds are loaded.
        Maximized(reader.imethod_14("Maximized", false));
        Monitors(reader.imethod_4("Monitors", string.Empty, false));
        // When maximized, the bounds keep their current values, which after construction are zero.
        if (!Maximized())
        {
            XPos(reader.imethod_7("XPos", 0));
            YPos(reader.imethod_7("YPos", 0));
            Width(reader.imethod_7("Width", 0));
            Height(reader.imethod_7("Height", 0));
        }
        // The current width serves as the default, so a missing key keeps the value set in the
        // constructor.
        DbExplorerWidth(reader.imethod_7("DBExplorerWidth2", DbExplorerWidth()));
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
