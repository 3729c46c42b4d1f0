/*
 * Abstract named tree node whose name doubles as its tooltip and can be changed with Rename. It
 * always reports zero children, casts its children to typed collections on demand, and shares one
 * lazily loaded icon across every instance of every subclass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// A named tree node with a shared icon.
/// </summary>
internal abstract class ItemBase : CachedNodeBase, IPageReader, INodeBase, IIndexProvider
{
    private string roleName;
    /// <summary>
    /// Static, so the first load serves all derived nodes.
    /// </summary>
    private static Bitmap roleImage;

    public abstract IEnumerable<ElementDescriptor> GetIndexes();

    /// <summary>
    /// Create a <see cref="ItemBase"/>
    /// </summary>
    protected ItemBase(string roleName) : base(StringLookup.GetString(-1399709322))
    {
        // A null name throws, but an empty name is accepted here, unlike in Rename.
        this.roleName = roleName ?? throw new ArgumentNullException("roleName");
    }

    public void Rename(string newName)
    {
        // Null or empty names throw, and the old name is kept.
        if (string.IsNullOrEmpty(newName))
        {
            throw new Exception("You must supply a valid name, the collection " + this.roleName + " was not renamed.");
        }

        this.roleName = newName;
    }

    /// <inheritdoc />
    public override string GetTooltip()
    {
        return this.roleName;
    }

    /// <inheritdoc />
    public override int GetChildCount()
    {
        // Always reports zero, whatever GetChildren holds.
        return 0;
    }

    /// <inheritdoc />
    public override Image GetImage()
    {
        return roleImage ?? (roleImage = ImageResources4.LoadBitmap10());
    }

    public IEnumerable<INodeCollection> GetTypedItems()
    {
        // The cast runs lazily during enumeration, so a child that is not an INodeCollection
        // throws InvalidCastException only then.
        return this.GetChildren().Select(x => (INodeCollection)x);
    }
}
