using System;
using System.Drawing;

// Top-level class
/// <summary>
/// Encapsulates data that constitutes a single entry in a window list.
/// </summary>
public class WindowEntry
{
    // Instance fields
    readonly string title;
    readonly string description;
    readonly string windowType;
    readonly Color color;

    /// <summary>
    /// Initializes a new instance of the <see cref="WindowEntry"/> class that encapsulates the
    /// specified <paramref name="title"/>, <paramref name="description"/>,
    /// <paramref name="color"/> and <paramref name="windowType"/>.
    /// </summary>
    /// <param name="title">The event title. Cannot be null.</param>
    /// <param name="description">The event description. Cannot be null.</param>
    /// <param name="windowType">The event window type. Cannot be null.</param>
    /// <param name="color">The event display color.</param>
    /// <exception cref="ArgumentNullException">
    /// <para>The <paramref name="title"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="description"/> parameter is null.</para>
    /// <para>-or-</para>
    /// <para>The <paramref name="windowType"/> parameter is null.</para>
    /// </exception>
    public WindowEntry(string title, string description, string windowType, Color color)
    {
        // Only the three strings are checked; Color is a struct and cannot be null.
        if (title == null)
        {
            throw new ArgumentNullException("title");
        }
        if (description == null)
        {
            throw new ArgumentNullException("description");
        }
        if (windowType == null)
        {
            throw new ArgumentNullException("windowType");
        }
        // Every field is readonly, so an entry used as a key cannot change after it is stored.
        this.title = title;
        this.description = description;
        this.windowType = windowType;
        this.color = color;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string Title()
    {
        return title;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string Description()
    {
        return description;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string WindowType()
    {
        return windowType;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color Color()
    {
        return color;
    }
}
