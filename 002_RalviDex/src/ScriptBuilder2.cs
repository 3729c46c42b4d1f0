/// <summary>
/// Builds a command document listing one stage entry per item from userStore.GetRoles(), in three
/// variants: with a new item appended, with the item of a given rank left out, or with that item
/// replaced. Each variant builds a BsonArray of stage documents, and BuildCommandDocument wraps it
/// with the store's label, a one-based page number and the page size. Results are returned either
/// as a BsonDocument or as shell text from FormatShellCommand, which wraps the JSON between two
/// looked-up strings. Stage documents leave out fields that hold default values unless a comparison
/// item shows the field changed.
/// </summary>
internal sealed class ScriptBuilder2
{
    private readonly IUserStore userStore;

    internal ScriptBuilder2(IUserStore controller)
    {
        // The store supplies the roles, settings and logger on every build, so its current state
        // is read each time rather than captured here.
        userStore = controller ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399447564));
    }

    internal MongoDB.Bson.BsonDocument BuildDocumentFromStages(DocumentQuery schemaItem)
    {
        return BuildCommandDocument(BuildStagesWith(schemaItem));
    }

    internal MongoDB.Bson.BsonDocument BuildDocumentWithoutStage(DocumentQuery schemaItem)
    {
        return BuildCommandDocument(BuildStagesWithout(schemaItem));
    }

    internal MongoDB.Bson.BsonDocument BuildDocumentReplacingStage(DocumentQuery schemaItem, DocumentQuery @as)
    {
        return BuildCommandDocument(BuildStagesReplacing(schemaItem, @as));
    }

    internal string BuildShellCommand(DocumentQuery schemaItem)
    {
        return FormatShellCommand(BuildCommandDocument(BuildStagesWith(schemaItem)));
    }

    internal string BuildShellCommandWithoutStage(DocumentQuery schemaItem)
    {
        return FormatShellCommand(BuildCommandDocument(BuildStagesWithout(schemaItem)));
    }

    internal string BuildShellCommandReplacingStage(DocumentQuery schemaItem, DocumentQuery @as)
    {
        return FormatShellCommand(BuildCommandDocument(BuildStagesReplacing(schemaItem, @as)));
    }

    private MongoDB.Bson.BsonDocument BuildCommandDocument(MongoDB.Bson.BsonArray schemaMessage)
    {
        // The page index is kept zero-based but written one-based, so index 0 is sent as 1.
        return new MongoDB.Bson.BsonDocument()
        {
            { StringLookup.GetString(-1399715747), (MongoDB.Bson.BsonValue)userStore.GetSettings().GetLabel() },
            { StringLookup.GetString(-1399717360), (MongoDB.Bson.BsonValue)(userStore.GetSettings().GetPageIndex() + 1) },
            { StringLookup.GetString(-1399447990), (MongoDB.Bson.BsonValue)userStore.GetSettings().GetPageSize() },
            { StringLookup.GetString(-1399448038), schemaMessage }
        };
    }

    private static string FormatShellCommand(MongoDB.Bson.BsonDocument bsonDocument)
    {
        var converter = new BsonConverter();

        return StringLookup.GetString(-1399447553) + converter.ToJson(bsonDocument) + StringLookup.GetString(-1399447788);
    }

    private MongoDB.Bson.BsonArray BuildStagesWith(DocumentQuery schemaItem)
    {
        var columnList = new MongoDB.Bson.BsonArray();

        // Existing entries keep the order GetRoles yields, and the new item is always added last,
        // with no check for an existing entry of the same rank.
        foreach (INodeView2 column in userStore.GetRoles())
        {
            columnList.Add(BuildStageDocument(column.GetRootNode(), null));
        }

        // Append the new item
        columnList.Add(BuildStageDocument(schemaItem, null));

        return columnList;
    }

    private MongoDB.Bson.BsonArray BuildStagesWithout(DocumentQuery schemaItem)
    {
        var columnList = new MongoDB.Bson.BsonArray();

        foreach (INodeView2 column in userStore.GetRoles())
        {
            // Entries are matched by rank alone, so every entry sharing the given item's rank is
            // dropped.
            if (column.GetRootNode().GetRank() != schemaItem.GetRank())
            {
                columnList.Add(BuildStageDocument(column.GetRootNode(), null));
            }
        }

        return columnList;
    }

    private MongoDB.Bson.BsonArray BuildStagesReplacing(DocumentQuery schemaItem, DocumentQuery @as)
    {
        var by = new MongoDB.Bson.BsonArray();

        foreach (INodeView2 column in userStore.GetRoles())
        {
            // The matching entry is rebuilt from schemaItem's values in the same position, with
            // @as as the baseline for detecting changes. If no rank matches, the array is just a
            // copy.
            if (column.GetRootNode().GetRank() != schemaItem.GetRank())
            {
                by.Add(BuildStageDocument(column.GetRootNode(), null));
            }
            else
            {
                by.Add(BuildStageDocument(schemaItem, @as));
            }
        }

        return by;
    }

    /// <summary>
    /// Rank and name are always written. Every other field is written when it differs from its
    /// default, or when alter is given and differs in that field, so a value returned to its
    /// default is still sent explicitly. Example: take 1 is normally omitted, but with alter's take
    /// at 3 it is written as 1.
    /// </summary>
    private MongoDB.Bson.BsonDocument BuildStageDocument(DocumentQuery schemaItem, DocumentQuery alter)
    {
        MongoDB.Bson.BsonDocument bsonDocument = new MongoDB.Bson.BsonDocument();

        bsonDocument.Add(StringLookup.GetString(-1399715747), (MongoDB.Bson.BsonValue)schemaItem.GetRank());
        bsonDocument.Add(StringLookup.GetString(-1399711444), (MongoDB.Bson.BsonValue)schemaItem.GetName());

        // The weight is left out only when the item is enabled and
        // userStore.GetLogger().IsAtLeast3_6() returns true.
        if (!schemaItem.IsEnabled() || !userStore.GetLogger().IsAtLeast3_6())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447968), (MongoDB.Bson.BsonValue)schemaItem.GetWeight());
        }

        // A true flag is always written. False is written only when alter exists and has the flag
        // set, so the change is explicit.
        if (schemaItem.IsEnabled())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447945), (MongoDB.Bson.BsonValue)true);
        }
        else if (alter != null && alter.IsEnabled() != schemaItem.IsEnabled())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447945), (MongoDB.Bson.BsonValue)false);
        }

        // Here the default is true: false is always written, and true is written only when alter
        // differs.
        if (!schemaItem.IsVisible())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447679), (MongoDB.Bson.BsonValue)false);
        }
        else if (alter != null && alter.IsVisible() != schemaItem.IsVisible())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447679), (MongoDB.Bson.BsonValue)true);
        }

        if (schemaItem.IsReadOnly())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447652), (MongoDB.Bson.BsonValue)true);
        }
        else if (alter != null && alter.IsReadOnly() != schemaItem.IsReadOnly())
        {
            bsonDocument.Add(StringLookup.GetString(-1399447652), (MongoDB.Bson.BsonValue)false);
        }

        // Skip defaults to 0 and is written whenever it is non-zero or differs from alter's skip.
        if ((schemaItem.GetSkip() != 0) || (alter != null && alter.GetSkip() != schemaItem.GetSkip()))
        {
            bsonDocument.Add(StringLookup.GetString(-1399447647), (MongoDB.Bson.BsonValue)schemaItem.GetSkip());
        }

        // Take defaults to 1 and is written whenever it is not 1 or differs from alter's take.
        if ((schemaItem.GetTake() != 1) || (alter != null && alter.GetTake() != schemaItem.GetTake()))
        {
            bsonDocument.Add(StringLookup.GetString(-1399447630), (MongoDB.Bson.BsonValue)schemaItem.GetTake());
        }

        // The test compares the filter's JSON text, but the value stored is the filter object from
        // GetFilter.
        if (schemaItem.ToJsonText() != StringLookup.GetString(-1399417887) || (alter != null && alter.ToJsonText() != schemaItem.ToJsonText()))
        {
            bsonDocument.Add(StringLookup.GetString(-1399447610), schemaItem.GetFilter());
        }

        return bsonDocument;
    }
}
