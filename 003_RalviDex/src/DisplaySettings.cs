/*
 * Mutable holder for a window's left, top, width, height, visibility, caption and index. Each
 * value is reached through a pair of same-named overloads: no argument reads it, one argument
 * writes it.
 */
using System;

public class DisplaySettings
{
    private int left;
    private int top;
    private int width;
    private int height;
    private bool isVisible;
    private string caption;
    private int index;

    /// <summary>
    /// Only the caption (empty string) and index (0) are set explicitly. Position and size stay at
    /// 0 and visibility stays false until written.
    /// </summary>
    public DisplaySettings()
    {
        Caption(string.Empty);
        Index(0);
    }

    public int Left()
    {
        return left;
    }

    public void Left(int value)
    {
        left = value;
    }

    public int Top()
    {
        return top;
    }

    public void Top(int value)
    {
        top = value;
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

    public bool IsVisible()
    {
        return isVisible;
    }

    public void IsVisible(bool value)
    {
        isVisible = value;
    }

    public string Caption()
    {
        return caption;
    }

    public void Caption(string value)
    {
        caption = value;
    }

    public int Index()
    {
        return index;
    }

    public void Index(int value)
    {
        index = value;
    }
}
