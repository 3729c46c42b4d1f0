/*
 * Turns a CollectionOptions object into MongoDB shell script text and into a BsonDocument of
 * createCollection options. BuildScript picks a script by command kind, and only Create goes
 * through BuildCreateScript, which calls BuildOptions and appends the result as indented JSON.
 * Which keys BuildOptions writes depends both on the option values and on the server version given
 * to the constructor.
 */
using MongoDB.Bson;

// Builds scripts and option documents for collections
internal class CollectionScriptBuilder
{
    /// <summary>
    /// Fixed at construction; every version-dependent key in BuildOptions is gated on it.
    /// </summary>
    private readonly ProtocolVersion serverVersion;

    internal CollectionScriptBuilder(ProtocolVersion version)
    {
        if (version == null)
        {
            throw new System.ArgumentNullException("serverVersion");
        }
        serverVersion = version;
    }

    /// <summary>
    /// Drop, Stats, Find and Rename put the raw collection name after "db.", so a collection
    /// "orders" gives "db.orders.stats()". Rename always emits the fixed target "newname". An
    /// unlisted command value throws ArgumentOutOfRangeException.
    /// </summary>
    internal string BuildScript(CollectionOptions options, CollectionCommand scriptType)
    {
        switch (scriptType)
        {
            case CollectionCommand.Create:
                return BuildCreateScript(options);
            case CollectionCommand.Drop:
                return string.Format("db.{0}.drop()", options.GetName());
            case CollectionCommand.Stats:
                return string.Format("db.{0}.stats()", options.GetName());
            case CollectionCommand.Find:
                // The doubled braces are format escapes, so the output ends in "find({})".
                return string.Format("db.{0}.find({{}})", options.GetName());
            case CollectionCommand.Rename:
                return string.Format("db.{0}.renameCollection(\"newname\")", options.GetName());
            default:
                throw new System.ArgumentOutOfRangeException("scriptType", scriptType, null);
        }
    }

    /// <summary>
    /// Each key is added only when its condition holds, and size and max are considered only for
    /// capped collections. Because autoIndexId is added whenever the collection is not read-only,
    /// the document can only be empty when read-only is set and no other condition matches.
    /// </summary>
    internal BsonDocument BuildOptions(CollectionOptions options)
    {
        var document = new BsonDocument();
        if (options.GetIsCapped())
        {
            document.Add("capped", true);
            if (options.HasMaxSize())
            {
                document.Add("size", options.GetMaxSize());
            }
            if (options.HasMaxCount())
            {
                document.Add("max", options.GetMaxCount());
            }
        }
        if (!options.GetIsReadOnly())
        {
            document.Add("autoIndexId", options.GetIsReadOnly());
        }
        if (options.GetAllowDiskUse())
        {
            document.Add("noPadding", true);
        }
        // Both the version check and the element count must pass, so a null or empty document adds
        // nothing.
        if (serverVersion.IsAtLeast2_8() && (options.GetValidator() != null) && (options.GetValidator().ElementCount > 0))
        {
            document.Add("storageEngine", options.GetValidator());
        }
        // validationLevel and validationAction are only ever added together with validator, never
        // on their own.
        if (serverVersion.SupportsWriteConcern() && (options.GetCollation().ElementCount > 0))
        {
            document.Add("validator", options.GetCollation());
            document.Add("validationLevel", ValidationLevelConverter.ToModeName(options.GetSortOrder()));
            document.Add("validationAction", LogLevelConverter.ToLevelName(options.GetCollectionType()));
        }

        if (serverVersion.SupportsCollation() && !options.GetEncryptionSettings().HasNoLocale())
        {
            document.Add("collation", options.GetEncryptionSettings().ToBsonDocument());
        }

        return document;
    }

    /// <summary>
    /// With no option keys the output is just db.createCollection(&lt;name&gt;); otherwise a comma,
    /// a CRLF and the indented JSON follow the name inside the parentheses.
    /// </summary>
    private string BuildCreateScript(CollectionOptions options)
    {
        var commandDocument = BuildOptions(options);

        var commandText = string.Empty;
        if (commandDocument.ElementCount > 0)
        {
            var converter = new BsonConverter();
            converter.SetIndent(true);

            commandText = string.Format(",\r\n{0}", converter.ToJson(commandDocument));
        }
        return string.Format("db.createCollection({0}{1})", TextHelpers.IsExternalSymbol(options.GetName()), commandText);
    }
}
