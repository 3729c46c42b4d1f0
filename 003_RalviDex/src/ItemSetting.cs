/*
 * Pairs an item with an ItemMode. Both are set only in the constructor, which rejects a null item,
 * so an instance does not change afterwards.
 */
using System;

public class ItemSetting
{
    private IItem item;
    private ItemMode mode;
    public ItemSetting(IItem item, ItemMode mode)
    {
        if (item == null)
        {
            throw new ArgumentNullException("item");
        }
        this.SetItem(item);
        this.SetMode(mode);
    }

    public IItem Item()
    {
        return this.item;
    }

    private void SetItem(IItem value)
    {
        this.item = value;
    }

    public ItemMode Mode()
    {
        return this.mode;
    }

    private void SetMode(ItemMode value)
    {
        this.mode = value;
    }
}
