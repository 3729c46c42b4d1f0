/*
 * Holds a required name and a flag, exposed through GetValue and GetFlag. The constructor rejects
 * a null name. Both setters are private, so the values are fixed after construction.
 */
using System;

internal sealed class ItemInfo3
{
    private bool isArrayOrArrayItem;

    private string name;

    public ItemInfo3(string name, bool isArrayOrArrayItem)
    {
        if (name == null)
        {
            throw new ArgumentNullException(nameof(name));
        }
        this.SetName(name);
        this.SetIsArrayOrArrayItem(isArrayOrArrayItem);
    }

    public bool GetFlag()
    {
        return this.isArrayOrArrayItem;
    }

    private void SetIsArrayOrArrayItem(bool isArrayOrArrayItem)
    {
        this.isArrayOrArrayItem = isArrayOrArrayItem;
    }

    public string GetValue()
    {
        return this.name;
    }

    private void SetName(string name)
    {
        this.name = name;
    }
}
