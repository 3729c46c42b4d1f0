/*
 * Turns an index model into a shell script that creates the index. Keys and options are built as
 * BSON documents, rendered to JSON and placed into db.<collection>.createIndex(keys, options),
 * with CRLF line breaks between the parts. Each option is added only when the model sets it, and
 * one option depends on the server version as well.
 */
using MongoDB.Driver;

internal class IndexConverter
{
	internal IndexConverter()
	{
	}

	internal string Build(IndexModel index, string collectionName, ServerVersion version)
	{
		BsonConverter converter = new BsonConverter();
		string keys = converter.ToJson(BuildKeys(index));
		string options = converter.ToJson(BuildOptions(index, version));
		return string.Format("db.{0}.createIndex(\r\n{1},\r\n{2})", collectionName, keys, options);
	}

	internal static IndexKeysDocument BuildKeys(IndexModel index)
	{
		IndexKeysDocument indexKeysDocument = new IndexKeysDocument();
		// Keys keep the model's order, which matters for compound indexes.
		foreach (BsonElementEntry field in index.Keys())
		{
			indexKeysDocument.Add(field.GetName(), field.GetValue());
		}
		return indexKeysDocument;
	}

	internal static IndexOptionsDocument BuildOptions(IndexModel index, ServerVersion version)
	{
		IndexOptionsDocument indexOptionsDocument = new IndexOptionsDocument();
		// An empty name is left out, so the server picks its default index name.
		if (index.Name() != string.Empty)
		{
			indexOptionsDocument.Add("name", index.Name());
		}
		if (index.Background())
		{
			indexOptionsDocument.Add("background", true);
		}
		if (index.Sparse())
		{
			indexOptionsDocument.Add("unique", true);
			if (index.Unique())
			{
				indexOptionsDocument.Add("dropDups", true);
			}
		}
		if (index.Enabled())
		{
			indexOptionsDocument.Add("sparse", true);
		}
		if (index.Limit() != 0)
		{
			indexOptionsDocument.Add("v", index.Limit());
		}
		if (index.TextOptions().DefaultLanguage() != string.Empty)
		{
			indexOptionsDocument.Add("default_language", index.TextOptions().DefaultLanguage());
		}
		if (index.TextOptions().LanguageOverride() != string.Empty)
		{
			indexOptionsDocument.Add("language_override", index.TextOptions().LanguageOverride());
		}
		if (index.TextOptions().Weights() != null)
		{
			indexOptionsDocument.Add("weights", index.TextOptions().Weights());
		}
		if (index.ExpireAfter().HasBucketSize())
		{
			indexOptionsDocument.Add("bucketSize", index.ExpireAfter().BucketSize());
		}
		if (index.GeoOptions().HasBits())
		{
			indexOptionsDocument.Add("bits", index.GeoOptions().Bits());
		}
		if (index.GeoOptions().HasMin())
		{
			indexOptionsDocument.Add("min", index.GeoOptions().Min());
		}
		if (index.GeoOptions().HasMax())
		{
			indexOptionsDocument.Add("max", index.GeoOptions().Max());
		}
		// Both conditions must hold: servers older than 3.2 never get this option, and an empty
		// document is skipped.
		if (version.IsAtLeast3_2() && index.Raw().ElementCount != 0)
		{
			indexOptionsDocument.Add("partialFilterExpression", index.Raw());
		}
		return indexOptionsDocument;
	}
}
