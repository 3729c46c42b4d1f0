/*
 * Holds a list of ActionContext nodes that can be searched by name. The search covers the list's
 * own entries first and then, when recursive, each entry's Children depth-first.
 */
using System.Collections.Generic;

public class ItemCollection3 : List<ActionContext>
{
    public ItemCollection3()
    {
    }

    public ItemCollection3(params ActionContext[] items) : base(items)
    {
    }

    public ItemCollection3(IEnumerable<ActionContext> items) : base(items)
    {
    }

    /// <summary>
    /// Direct entries win over nested ones. If A is at top level and holds B, and B is also at top
    /// level, the top-level B is returned. Names match case-sensitively with ==, and a
    /// non-recursive miss returns null.
    /// </summary>
    public ActionContext FindByName(string name, bool recursive)
    {
        ItemCollection3.NameFilter filter = new ItemCollection3.NameFilter();
        filter.Name = name;
        ActionContext found = this.Find(new System.Predicate<ActionContext>(filter.MatchesName));
        if (found == null && recursive)
        {
            foreach (ActionContext child in this)
            {
                found = child.Children.FindByName(filter.Name, true);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        return found;
    }

    /// <summary>
    /// Holds the searched name so that MatchesName can serve as the Predicate for List.Find.
    /// </summary>
    private sealed class NameFilter
    {
        public string Name;
        internal bool MatchesName(ActionContext context)
        {
            return context.Name == this.Name;
        }
    }
}
