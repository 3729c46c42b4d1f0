using System.Windows.Forms;

/// <summary>
/// Mutable layout record. Label starts empty rather than null, style starts as a new
/// PersistedSettings instance, and depth starts at 0.
/// </summary>
sealed class ControlLayout
{
    /// <summary>
    /// The edges are raw integers with no check that left is not past right or top not past bottom.
    /// </summary>
    int left;
    int top;
    int right;
    int bottom;
    /// <summary>
    /// The record starts disabled because the constructor never sets this field.
    /// </summary>
    bool enabled;
    string label;
    PersistedSettings style;
    int depth;
    public ControlLayout()
    {
        this.SetLabel(string.Empty);
        this.SetStyle(new PersistedSettings());
        this.SetDepth(0);
    }
    public int GetLeft()
    {
        return this.left;
    }
    public void SetLeft(int a)
    {
        this.left = a;
    }
    public int GetTop()
    {
        return this.top;
    }
    public void SetTop(int a)
    {
        this.top = a;
    }
    public int GetRight()
    {
        return this.right;
    }
    public void SetRight(int a)
    {
        this.right = a;
    }
    public int GetBottom()
    {
        return this.bottom;
    }
    public void SetBottom(int a)
    {
        this.bottom = a;
    }
    public bool IsEnabled()
    {
        return this.enabled;
    }
    public void SetEnabled(bool a)
    {
        this.enabled = a;
    }
    public string GetLabel()
    {
        return this.label;
    }
    public void SetLabel(string a)
    {
        this.label = a;
    }
    public PersistedSettings GetStyle()
    {
        return this.style;
    }
    public void SetStyle(PersistedSettings a)
    {
        this.style = a;
    }
    public int GetDepth()
    {
        return this.depth;
    }
    public void SetDepth(int a)
    {
        this.depth = a;
    }
}
