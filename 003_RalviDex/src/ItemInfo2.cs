// Top-level class
/// <summary>
/// Represents descriptive data for a single item.
/// </summary>
internal class ItemInfo2
{
    // Instance fields
    string title;
    long offset;
    long length;
    bool pinned;
    string description;
    bool selectable;
    bool expanded;
    string windowType;
    bool visible;

    /// <summary>Returns an instance of the <see cref="ItemInfo2"/> class.</summary>
    /// <param name="description">
    /// The description.
    /// </param>
    /// <returns>
    /// Returns an instance of the <see cref="ItemInfo2"/> class.
    /// </returns>
    public static ItemInfo2 Create(string description)
    {
        // Title and window type stay empty strings and the flags stay false.
        var result = new ItemInfo2();
        result.SetDescription(description);
        return result;
    }

    /// <summary>Returns an expanded instance of the <see cref="ItemInfo2"/> class.</summary>
    /// <param name="description">
    /// The description.
    /// </param>
    /// <returns>
    /// Returns an instance of the <see cref="ItemInfo2"/> class.
    /// </returns>
    public static ItemInfo2 CreateExpanded(string description)
    {
        var result = new ItemInfo2();
        result.SetDescription(description);
        result.SetExpanded(true);
        return result;
    }

    /// <summary>Returns a selectable instance of the <see cref="ItemInfo2"/> class.</summary>
    /// <param name="description">
    /// The description.
    /// </param>
    /// <returns>
    /// Returns an instance of the <see cref="ItemInfo2"/> class.
    /// </returns>
    public static ItemInfo2 CreateSelectable(string description)
    {
        var result = new ItemInfo2();
        result.SetDescription(description);
        result.SetSelectable(true);
        return result;
    }

    /// <summary>Returns a visible instance of the <see cref="ItemInfo2"/> class.</summary>
    /// <param name="title">
    /// The title.
    /// </param>
    /// <param name="windowType">
    /// The window type.
    /// </param>
    /// <returns>
    /// Returns an instance of the <see cref="ItemInfo2"/> class.
    /// </returns>
    public static ItemInfo2 CreateWithType(string title, string windowType)
    {
        // Description is empty and the item is visible but not selectable.
        var result = new ItemInfo2();
        result.SetTitle(title);
        result.SetWindowType(windowType);
        result.SetVisible(true);
        return result;
    }

    /// <summary>Returns a pinned instance of the <see cref="ItemInfo2"/> class.</summary>
    /// <param name="title">
    /// The title.
    /// </param>
    /// <param name="offset">
    /// The offset.
    /// </param>
    /// <param name="length">
    /// The length.
    /// </param>
    /// <returns>
    /// Returns an instance of the <see cref="ItemInfo2"/> class.
    /// </returns>
    public static ItemInfo2 CreateRange(string title, long offset, long length)
    {
        var result = new ItemInfo2();
        result.SetTitle(title);
        result.SetOffset(offset);
        result.SetLength(length);
        // A range item has a title, offset and length; its description and window type stay empty.
        result.SetPinned(true);
        return result;
    }

    /// <summary>
    /// Strings start as empty rather than null so readers do not need null checks.
    /// </summary>
    ItemInfo2()
    {
        // The public constructor does not run this, so its title and window type start as null.
        SetTitle(string.Empty);
        SetDescription(string.Empty);
        SetWindowType(string.Empty);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ItemInfo2"/> class with the
    /// specified description.
    /// </summary>
    /// <param name="description">
    /// The description.
    /// </param>
    /// <param name="expanded">
    /// If true the item is expanded.
    /// </param>
    public ItemInfo2(string description, bool expanded)
    {
        // Calls only the setters, which run no checks, so a null description is kept as it is.
        SetDescription(description);
        SetExpanded(expanded);
    }

    // Properties

    [System.Runtime.CompilerServices.SpecialName]
    public string Title() { return title; }
    /// <summary>
    /// The setters are private, so the fields are set only by the factories and the constructors.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void SetTitle(string value) { title = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public long Offset() { return offset; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetOffset(long value) { offset = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public long Length() { return length; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetLength(long value) { length = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public bool Pinned() { return pinned; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetPinned(bool value) { pinned = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public string Description() { return description; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetDescription(string value) { description = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public bool Selectable() { return selectable; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetSelectable(bool value) { selectable = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public bool Expanded() { return expanded; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetExpanded(bool value) { expanded = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public string WindowType() { return windowType; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetWindowType(string value) { windowType = value; }

    [System.Runtime.CompilerServices.SpecialName]
    public bool Visible() { return visible; }
    [System.Runtime.CompilerServices.SpecialName]
    void SetVisible(bool value) { visible = value; }
}
