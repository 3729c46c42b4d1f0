/*
 * Creates MongoDB indexes from a QueryState model and renames collections by running a
 * renameCollection command through the store. Import turns the model into a key document and
 * builds creation options that depend on the server version. It then creates the index and raises
 * ImportException when the returned document carries an error text. Export needs no result and
 * sends the command document as is.
 */
using System;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// Creates indexes and sends the rename command through the store.
/// </summary>
internal sealed class IndexCreator : IndexWriterBase
{
    private readonly IMongoStore2 store;

    internal IndexCreator(IMongoStore2 store)
    {
        // A null store is rejected here, so later calls can use it without checking.
        this.store = store ?? throw new ArgumentNullException(nameof(store));
    }

    public void Import(string collectionName, QueryState model)
    {
        var key = new BsonDocumentIndexKeysDefinition<BsonDocument>(QueryTextBuilder.ToDocument(model));
        var options = PopulateOptions(model, this.store.GetServer());
        CreateIndexModel<BsonDocument> indexModel = new CreateIndexModel<BsonDocument>(key, options);

        // A null result ends the import without error; only a returned document is checked for a
        // failure message.
        var result = this.store.GetCollection(collectionName).Indexes.CreateOneEx(indexModel, null, default(CancellationToken));

        if (result == null)
        {
            return;
        }

        // "errmsg" is checked before "$err", and a key whose value is not a string is ignored, so
        // an empty message means no error was reported.
        string errorMessage = result.TryGetValue("errmsg", out var value) && value.IsString
            ? value.AsString
            : result.TryGetValue("$err", out var value2) && value2.IsString
                ? value2.AsString
                : String.Empty;

        if (errorMessage != String.Empty)
        {
            throw new ImportException(errorMessage);
        }
    }

    public void Export(IUserEditor collection, string newName)
    {
        // The collection's current name comes from its tooltip and is sent with the new name as
        // the command's "to" field.
        var grr = new BsonDocument
        {
            {"renameCollection", collection.GetTooltip()},
            {"to", newName}
        };

        this.store.RunDocument(grr);
    }

    /// <summary>
    /// Options are set only when the model holds a non-empty string, a true flag or a present
    /// value, so everything else keeps the driver's unset default.
    /// </summary>
    private static CreateIndexOptions<BsonDocument> PopulateOptions(QueryState model, ProductVersion version)
    {
        var options = new CreateIndexOptions<BsonDocument>();

        if (model.GetName() != String.Empty)
        {
            options.Name = model.GetName();
        }

        if (model.GetBackground())
        {
            options.Background = true;
        }

        if (model.GetUnique())
        {
            options.Unique = true;
        }

        if (model.GetSparse())
        {
            options.Sparse = true;
        }

        if (model.GetTextOptions().GetDefaultLanguage() != String.Empty)
        {
            options.DefaultLanguage = model.GetTextOptions().GetDefaultLanguage();
        }

        if (model.GetTextOptions().GetLanguageOverride() != String.Empty)
        {
            options.LanguageOverride = model.GetTextOptions().GetLanguageOverride();
        }

        if (model.GetTextOptions().GetWeights() != null)
        {
            options.Weights = model.GetTextOptions().GetWeights();
        }

        // Bucket size is applied only when the server reports a version below 5 and the model has
        // a value.
        if (version.IsBelow5() && model.GetBucketSize().HasValue())
        {
            options.BucketSize = model.GetBucketSize().GetValue();
        }

        if (model.GetGeoOptions().HasBits())
        {
            // The stored bit count is cast to int, which the driver option requires.
            options.Bits = (int)model.GetGeoOptions().GetBits();
        }

        if (model.GetGeoOptions().HasMin())
        {
            options.Min = model.GetGeoOptions().GetMin();
        }

        if (model.GetGeoOptions().HasMax())
        {
            options.Max = model.GetGeoOptions().GetMax();
        }

        // A partial filter is added only for servers at 3.2 or later and only when the extra
        // options document has at least one element.
        if (version.IsAtLeast3_2() && model.GetExtraOptions().ElementCount > 0)
        {
            options.PartialFilterExpression = new BsonDocumentFilterDefinition<BsonDocument>(model.GetExtraOptions());
        }

        if (model.GetExpireEnabled())
        {
            // The expiry is given in seconds, so a stored 3600 becomes a one-hour TimeSpan.
            options.ExpireAfter = TimeSpan.FromSeconds(model.GetExpireAfterSeconds());
        }

        return options;
    }

}
