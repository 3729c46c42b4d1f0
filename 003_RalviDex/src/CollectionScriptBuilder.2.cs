/*
 * Turns a CollectionInfo into either a MongoDB shell snippet or the options document for the
 * create command. BuildOptions writes only the fields that differ from the server defaults and
 * gates newer options on the server version given to the constructor. BuildCreateScript calls
 * BuildOptions, so the script it produces carries the same options that CollectionCommands sends
 * when it creates the collection.
 */
using MongoDB.Bson;
using System;


class CollectionScriptBuilder
{
    private readonly ServerVersion serverVersion;
    internal CollectionScriptBuilder(ServerVersion version)
    {
        if (version == null)
        {
            throw new ArgumentNullException("serverVersion");
        }
        serverVersion = version;
    }
    internal string CreateScript(CollectionInfo collection, CollectionAction action)
    {
        // Drop, stats, find and rename give one-line snippets with the name inserted as is, and
        // rename uses the literal placeholder "newname". Any other action throws.
        switch (action)
        {
            default:
                throw new ArgumentOutOfRangeException("scriptType", action, null);
            case CollectionAction.Create:
                return BuildCreateScript(collection);
            case CollectionAction.Drop:
                return string.Format("db.{0}.drop()", collection.GetName());
            case CollectionAction.Stats:
                return string.Format("db.{0}.stats()", collection.GetName());
            case CollectionAction.Find:
                // Doubled braces escape string.Format, so the output reads db.name.find({}).
                return string.Format("db.{0}.find({{}})", collection.GetName());
            case CollectionAction.Rename:
                return string.Format("db.{0}.renameCollection(\"newname\")", collection.GetName());
        }
    }
    internal BsonDocument BuildOptions(CollectionInfo collection)
    {
        BsonDocument bsonDocument = new BsonDocument();
        // Size and max are written only under the capped flag, e.g. IsSparse true with
        // HasTtlSeconds true and TtlSeconds 1024 gives { capped: true, size: 1024 }.
        if (collection.IsSparse)
        {
            bsonDocument.Add("capped", true);
            if (collection.HasTtlSeconds)
            {
                bsonDocument.Add("size", collection.TtlSeconds);
            }
            if (collection.HasCappedSize)
            {
                bsonDocument.Add("max", collection.CappedSize);
            }
        }
        // autoIndexId is written only when false, so the default stays implicit.
        if (!collection.AutoIndex)
        {
            bsonDocument.Add("autoIndexId", collection.AutoIndex);
        }
        if (collection.IsBackground)
        {
            bsonDocument.Add("noPadding", true);
        }
        // storageEngine needs server 2.8 or later and a document with at least one element; a null
        // or empty one is omitted.
        if (serverVersion.IsAtLeast2_8() && collection.PartialFilter != null && collection.PartialFilter.ElementCount != 0)
        {
            bsonDocument.Add("storageEngine", collection.PartialFilter);
        }
        // Needs server 3.2 or later; validationLevel and validationAction are written only
        // together with a non-empty validator.
        if (serverVersion.IsAtLeast3_2() && collection.ExtraOptions.ElementCount != 0)
        {
            bsonDocument.Add("validator", collection.ExtraOptions);
            bsonDocument.Add("validationLevel", ValidationLevelMapper.ToName(collection.Direction));
            bsonDocument.Add("validationAction", ValidationActionMapper.ToName(collection.Kind));
        }
        // Collation needs server 3.4 or later and is skipped when its locale is empty.
        if (serverVersion.IsAtLeast3_4() && !collection.Collation.IsEmptyLocale())
        {
            bsonDocument.Add("collation", collection.Collation.ToBsonDocument());
        }
        return bsonDocument;
    }
    private string BuildCreateScript(CollectionInfo collection)
    {
        BsonDocument bsonDocument = BuildOptions(collection);
        string text = string.Empty;
        // With no options the script is just db.createCollection(name); otherwise a comma, a line
        // break and the indented JSON are appended.
        if (bsonDocument.ElementCount != 0)
        {
            BsonConverter converter = new BsonConverter();
            converter.SetIndent(true);
            BsonConverter jsonConverter = converter;
            text = string.Format(",\r\n{0}", jsonConverter.ToJson(bsonDocument));
        }
        return string.Format("db.createCollection({0}{1})", TextHelpers.IsExternalSymbol(collection.GetName()), text);
    }
}
