using System;
using System.Windows.Forms;

/// <summary>
/// The named item.
/// </summary>
public abstract class NamedItem : IComparable<NamedItem>
{
    /// <summary>
    /// The name.
    /// </summary>
    private string name;

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedItem"/> class.
    /// </summary>
    protected NamedItem()
    {
        // The parameterless form starts with an empty name, not null.
        SetName(string.Empty);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedItem"/> class.
    /// </summary>
    /// <param name="databaseName">Name of the database.</param>
    protected NamedItem(string databaseName)
    {
        // A null name is accepted and kept as null.
        this.SetName(databaseName);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedItem"/> class.
    /// </summary>
    /// <param name="database">The database.</param>
    protected NamedItem(NamedItem database)
    {
        // A null source throws NullReferenceException.
        this.SetName(database.GetName());
    }

    /// <summary>
    /// The equals operator.
    /// </summary>
    /// <param name="obj">The database.</param>
    /// <returns>The result of equal or not.</returns>
    public virtual bool IsEqualTo(NamedItem obj)
    {
        // Uses ordinal equality, while CompareTo uses the current culture, so the two can disagree
        // on names that differ only in culture-sensitive ways.
        return this.GetName() == obj.GetName();
    }

    /// <summary>
    /// The value assignments.
    /// </summary>
    /// <param name="other">The database.</param>
    public virtual void CopyFrom(NamedItem other)
    {
        this.SetName(other.GetName());
    }

    /// <summary>
    /// Compares to.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns>
    /// The result of compare.
    /// </returns>
    public int CompareTo(NamedItem other)
    {
        // The result depends on the thread's current culture. A null name sorts before any other
        // name, and a null other throws NullReferenceException.
        return string.Compare(this.GetName(), other.GetName(), StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Compares to.
    /// </summary>
    /// <param name="obj">Name of the database.</param>
    /// <returns>
    /// The result of compare.
    /// </returns>
    public int CompareUntyped(object obj)
    {
        // A non-NamedItem argument throws InvalidCastException; null passes the cast and then
        // fails in CompareTo.
        return this.CompareTo((NamedItem)obj);
    }

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string GetName()
    {
        return this.name;
    }

    /// <summary>
    /// Sets the name.
    /// </summary>
    /// <param name="name">
    /// The name of database.
    /// </param>
    public void SetName(string name)
    {
        this.name = name;
    }
}
