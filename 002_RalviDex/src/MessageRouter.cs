using System.Collections.Generic;

/// <summary>
/// Saved filter options per server and collection: each FilterOptions keeps the server in its
/// primary text and the collection in its secondary text.
/// </summary>
internal sealed class MessageRouter : IEntityWriter
{
    private readonly List<FilterOptions> handlers;

    public MessageRouter()
    {
        handlers = new List<FilterOptions>();
    }

    public MessageRouter GetHandlers()
    {
        return this;
    }

    /// <summary>Finds the options for the pair, adding empty ones when there are none yet.</summary>
    public FilterOptions GetFilterOptions(string server, string collection)
    {
        FilterOptions options = handlers.Find(o => o.GetPrimaryText() == server && o.GetSecondaryText() == collection);
        if (options == null)
        {
            options = new FilterOptions();
            options.SetPrimaryText(server);
            options.SetSecondaryText(collection);
            handlers.Add(options);
        }
        return options;
    }

    /// <summary>Follows a server rename.</summary>
    public void Post(string oldName, string newName)
    {
        foreach (FilterOptions options in handlers)
        {
            if (options.GetPrimaryText() == oldName)
            {
                options.SetPrimaryText(newName);
            }
        }
    }

    public void SaveTo(ISettingsWriter writer)
    {
        writer.WriteList("Filters", handlers);
    }

    public void LoadFrom(ISettingsStore reader, int version)
    {
        reader.ReadObjectList(handlers, "Filters");
    }
}
