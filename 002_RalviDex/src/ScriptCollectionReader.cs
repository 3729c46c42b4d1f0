/// <summary>
/// Reads every document from one named collection of the store and turns each into a TaggedItem
/// with a name and code text. A document is kept only when its name field is a string and its code
/// field exists and is either BSON JavaScript or a string. For JavaScript, the item takes the Code
/// text. All documents are read eagerly into a list before returning.
/// </summary>
internal sealed class ScriptCollectionReader : IPageGroupSource
{
    private readonly IMongoStore2 store;

    internal ScriptCollectionReader(IMongoStore2 store)
    {
        if (store == null) {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399442421));
        }

        this.store = store;
    }

    public System.Collections.Generic.IEnumerable<TaggedItem> GetGroups()
    {
        TaggedItem item;
        MongoDB.Bson.BsonValue codeValue;
        System.Collections.Generic.List<TaggedItem> items = new System.Collections.Generic.List<TaggedItem>();

        // The empty filter matches every document, and ToEnumerable pulls cursor batches as the
        // loop advances.
        foreach (MongoDB.Bson.BsonDocument document in MongoDB.Driver.IAsyncCursorSourceExtensions.ToEnumerable<MongoDB.Bson.BsonDocument>(MongoDB.Driver.IMongoCollectionExtensions.Find<MongoDB.Bson.BsonDocument>(store.GetCollection(StringLookup.GetString(-1399440976)), FilterFactory.Empty(), null), default(System.Threading.CancellationToken))) {
            MongoDB.Bson.BsonValue nameValue;

            if (document.TryGetValue(StringLookup.GetString(-1399715747), out nameValue) && nameValue.IsString) {
                item = new TaggedItem(nameValue.AsString);

                // A document with a name but no code field is skipped.
                if (document.TryGetValue(StringLookup.GetString(-1399669281), out codeValue)) {
                    if (codeValue.IsBsonJavaScript) {
                        item.SetTagValue(codeValue.AsBsonJavaScript.Code);
                    } else {
                        if (!codeValue.IsString) {
                            // A code value of any other BSON type, such as a number, skips the
                            // document.
                            continue;
                        }

                        item.SetTagValue(codeValue.AsString);
                    }

                    items.Add(item);
                }
            }
        }

        return items;
    }
}
