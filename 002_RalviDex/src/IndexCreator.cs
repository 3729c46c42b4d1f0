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
        this.store = store ?? throw new ArgumentNullException(nameof(store));
    }

    public void Import(string collectionName, QueryState model)
    {
        // Builds the index keys and options from the same model; options depend on the server
        // version.
        var key = new BsonDocumentIndexKeysDefinition<BsonDocument>(QueryTextBuilder.ToDocument(model));
        var options = PopulateOptions(model, this.store.GetServer());
        CreateIndexModel<BsonDocument> indexModel = new CreateIndexModel<BsonDocument>(key, options);

        var result = this.store.GetCollection(collectionName).Indexes.CreateOneEx(indexModel, null, default(CancellationToken));

        // A null result is treated as success.
        if (result == null)
        {
            return;
        }

        // The error text comes from errmsg, otherwise from $err, and only when the value is a
        // string. Any other reply counts as success.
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
        // renameCollection takes the current name from the node's tooltip; the server reply is not
        // inspected here.
        var grr = new BsonDocument
        {
            {"renameCollection", collection.GetTooltip()},
            {"to", newName}
        };

        this.store.RunDocument(grr);
    }

    /// <summary>
    /// Only set options are written, so unset values stay as the driver's defaults; an empty name
    /// lets the server choose one.
    /// </summary>
    private static CreateIndexOptions<BsonDocument> PopulateOptions(QueryState model, ProductVersion version)
    {
        var options = new CreateIndexOptions<BsonDocument>();

        if (model.Name() != String.Empty)
        {
            options.Name = model.Name();
        }

        if (model.BackgroundBuild())
        {
            options.Background = true;
        }

        if (model.IsUnique())
        {
            options.Unique = true;
        }

        if (model.IsSparse())
        {
            options.Sparse = true;
        }

        if (model.Text().Language() != String.Empty)
        {
            options.DefaultLanguage = model.Text().Language();
        }

        if (model.Text().LanguageOverride() != String.Empty)
        {
            options.LanguageOverride = model.Text().LanguageOverride();
        }

        if (model.Text().Weight() != null)
        {
            options.Weights = model.Text().Weight();
        }

        // Bucket size is sent only to servers below 5, and the partial filter only to servers at
        // 3.2 or later; otherwise these settings are silently dropped.
        if (version.IsBelow5() && model.Geospatial().HasValue())
        {
            options.BucketSize = model.Geospatial().Value();
        }

        if (model.Hashed().HasBits())
        {
            options.Bits = (int)model.Hashed().Bits();
        }

        if (model.Hashed().HasMinimumValue())
        {
            options.Min = model.Hashed().Minimum();
        }

        if (model.Hashed().HasMaximumValue())
        {
            options.Max = model.Hashed().Maximum();
        }

        if (version.IsAtLeast3_2() && model.Partial().ElementCount > 0)
        {
            options.PartialFilterExpression = new BsonDocumentFilterDefinition<BsonDocument>(model.Partial());
        }

        // Expire is in seconds, so 3600 gives an expiry of one hour.
        if (model.IsExpire())
        {
            options.ExpireAfter = TimeSpan.FromSeconds(model.Expire());
        }

        return options;
    }

}
