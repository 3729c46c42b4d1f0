/*
 * Holds a window's position, size, maximized flag, a monitors string and a DB explorer width, and
 * moves them to and from settings. Position and size are written and read only while the window is
 * not maximized. The flag, the monitors string and the explorer width are handled every time.
 */
using System.Windows.Forms;
public class WindowPlacement : IEntityWriter
{
    private int xPos;
    private int yPos;
    private int width;
    private int height;
    private bool maximized;
    private string monitors;
    private int dbExplorerWidth;
    /// <summary>
    /// Starts with an empty monitors string and an explorer width of 0. The bounds and the
    /// maximized flag keep their default zero and false.
    /// </summary>
    public WindowPlacement()
    {
        SetMonitors(string.Empty);
        SetDbExplorerWidth(0);
    }
    public virtual void SaveTo(ISettingsWriter writer)
    {
        if (!IsMaximized())
        {
            writer.WriteInt("XPos", GetXPos(), false);
            writer.WriteInt("YPos", GetYPos(), false);
            writer.WriteInt("Width", GetWidth(), false);
            writer.WriteInt("Height", GetHeight(), false);
        }
        writer.WriteBool("Maximized", IsMaximized());
        writer.WriteString("Monitors", GetMonitors(), false);
        writer.WriteInt("DBExplorerWidth2", GetDbExplorerWidth(), false);
    }
    /// <summary>
    /// Maximized is read first because it decides whether the bounds are read at all. When it is
    /// true, the bounds fields keep whatever values they already held.
    /// </summary>
    public virtual void LoadFrom(ISettingsStore store, int version)
    {
        SetMaximized(store.ReadBoolOrDefault("Maximized", false));
        SetMonitors(store.ReadStringOrDefault("Monitors", string.Empty, false));
        if (!IsMaximized())
        {
            SetXPos(store.ReadInt32("XPos", 0));
            SetYPos(store.ReadInt32("YPos", 0));
            SetWidth(store.ReadInt32("Width", 0));
            SetHeight(store.ReadInt32("Height", 0));
        }
        // The current width, rather than a fixed constant, is the fallback, so a missing setting
        // leaves the width unchanged (0 on a fresh instance).
        SetDbExplorerWidth(store.ReadInt32("DBExplorerWidth2", GetDbExplorerWidth()));
    }
    public int GetXPos()
    {
        return xPos;
    }
    public void SetXPos(int value)
    {
        xPos = value;
    }
    public int GetYPos()
    {
        return yPos;
    }
    public void SetYPos(int value)
    {
        yPos = value;
    }
    public int GetWidth()
    {
        return width;
    }
    public void SetWidth(int value)
    {
        width = value;
    }
    public int GetHeight()
    {
        return height;
    }
    public void SetHeight(int value)
    {
        height = value;
    }
    public bool IsMaximized()
    {
        return maximized;
    }
    public void SetMaximized(bool value)
    {
        maximized = value;
    }
    public string GetMonitors()
    {
        return monitors;
    }
    public void SetMonitors(string value)
    {
        monitors = value;
    }
    public int GetDbExplorerWidth()
    {
        return dbExplorerWidth;
    }
    public void SetDbExplorerWidth(int value)
    {
        dbExplorerWidth = value;
    }
}
