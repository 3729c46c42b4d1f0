/*
 * Holds a list of tags, each identified by its primary text, and an integer limit that starts at
 * 10. Both are saved to and loaded from settings. GetOrCreateTag returns the first tag with
 * exactly the given text or appends a new one. RenameTag updates every tag that has the old text.
 */
using System.Collections.Generic;
namespace RalviDex;
internal sealed class TagCollection : IEntityWriter
{
    private int limit;
    private readonly List<Tag> tags;
    public TagCollection()
    {
        tags = new List<Tag>();
        SetLimit(10);
    }
    public void SaveTo(ISettingsWriter writer)
    {
        writer.WriteList("var_ShortcutKeys", tags);
        writer.SetIntFlag("var_MaxRecentPath", GetLimit(), false);
    }
    public void LoadFrom(ISettingsStore reader, int version)
    {
        reader.ReadObjectList(tags, "var_ShortcutKeys");
        // The current limit is passed as ReadInt's second argument, which is 10 on a fresh
        // collection.
        SetLimit(reader.ReadInt("var_MaxRecentPath", GetLimit()));
    }
    internal void RenameTag(string oldName, string newName)
    {
        foreach (Tag tag in tags)
        {
            if (tag.GetPrimaryText() == oldName)
            {
                tag.SetPrimaryText(newName);
            }
        }
    }
    public Tag GetOrCreateTag(string name)
    {
        Tag tag = tags.Find((Tag e) => e.GetPrimaryText() == name);
        if (tag == null)
        {
            Tag item = new Tag();
            item.SetPrimaryText(name);
            tag = item;
            tags.Add(tag);
        }
        return tag;
    }
    /// <summary>
    /// Returns the live list, not a copy.
    /// </summary>
    public List<Tag> GetTags()
    {
        return tags;
    }
    public int GetLimit()
    {
        return limit;
    }
    public void SetLimit(int value)
    {
        limit = value;
    }
}
