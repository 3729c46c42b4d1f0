/*
 * Builds shell-style command text for one collection from a CollectionOptions3 and the
 * ProductVersion fixed at construction. BuildOptions gathers into a BsonDocument only the creation
 * options that are switched on, differ from the default, or are supported by that version.
 * BuildCommandText turns that document into indented JSON placed after the quoted collection name,
 * then adds one line per source query produced by QueryTextBuilder. BuildOperationText picks a
 * text for each CollectionOperation, and for Create it reuses BuildCommandText with no sources.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalviDex;

/// <summary>
/// 類別：集合指令產生器類別
/// </summary>
internal sealed class CollectionCommandBuilder
{
    /// <summary>
    /// 當下資料庫版本
    /// </summary>
    private readonly ProductVersion version;

    /// <summary>
    /// 建構式
    /// </summary>
    internal CollectionCommandBuilder(ProductVersion productVersion)
    {
        // A version is required up front, because every IsAtLeast check in BuildOptions and every
        // query built in BuildCommandText reads it without a null check.
        version = productVersion ?? throw new ArgumentNullException(StringLookup.GetString(-1399454905));
    }

    /// <summary>
    /// 產生建立集合指令稿
    /// </summary>
    internal string BuildCommandText(CollectionOptions3 options, IEnumerable<IDatabaseAware> sources)
    {
        StringBuilder builder = new StringBuilder();
        BsonDocument optionDocument = BuildOptions(options);
        string optionText = string.Empty;
        // With no options set, optionText stays empty, so the create line holds only the prefix,
        // the quoted name and the suffix.
        if (optionDocument.ElementCount != 0)
        {
            BsonConverter converter = new BsonConverter();
            converter.SetIndent(true);
            optionText = StringLookup.GetString(-1399676856) + converter.ToJson(optionDocument);
        }

        // The create line is appended first, so the length check in the loop puts a line break
        // before every source line whenever this line left any text in the builder.
        builder.Append(StringLookup.GetString(-1399454902) + TextEscaper.QuoteLiteral(options.GetName()) + optionText + StringLookup.GetString(-1399400461));
        QueryTextBuilder queryBuilder = new QueryTextBuilder();
        foreach (IDatabaseAware source in sources)
        {
            // Each source yields a query aimed at this collection name and version, followed by a
            // fixed suffix.
            string line = queryBuilder.BuildQuery(source.GetSource(), options.GetName(), version) + StringLookup.GetString(-1399680857);
            if (builder.Length != 0)
            {
                builder.AppendLine();
            }
            builder.Append(line);
        }
        return builder.ToString();
    }

    /// <summary>
    /// 回傳此集合指定操作的指令
    /// </summary>
    internal string BuildOperationText(CollectionOptions3 options, CollectionOperation operation)
    {
        switch (operation)
        {
            case CollectionOperation.Create:
                {
                    CollectionCommandBuilder builder = new CollectionCommandBuilder(version);
                    // A fresh builder with the same version and an empty source array yields only
                    // the create line, with no query lines after it.
                    return builder.BuildCommandText(options, new IDatabaseAware[0]);
                }
            case CollectionOperation.Drop:
                // Drop, Stats, Find and Rename share one prefix and append the name as it stands;
                // only Create passes it through TextEscaper.QuoteLiteral.
                return StringLookup.GetString(-1399774433) + options.GetName() + StringLookup.GetString(-1399454867);
            case CollectionOperation.Stats:
                return StringLookup.GetString(-1399774433) + options.GetName() + StringLookup.GetString(-1399454861);
            case CollectionOperation.Find:
                return StringLookup.GetString(-1399774433) + options.GetName() + StringLookup.GetString(-1399455614);
            case CollectionOperation.Rename:
                return StringLookup.GetString(-1399774433) + options.GetName() + StringLookup.GetString(-1399455598);
            default:
                // Any operation value outside the five handled cases throws here instead of
                // returning text.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399455555), operation, null);
        }
    }

    /// <summary>
    /// 取得集合建立時可用的選項
    /// </summary>
    internal BsonDocument BuildOptions(CollectionOptions3 options)
    {
        BsonDocument document = new BsonDocument();
        // The max-documents and max-size entries are only written for a capped collection; for any
        // other collection they are dropped even if set.
        if (options.IsCapped())
        {
            document.Add(StringLookup.GetString(-1399451466), true);
            if (options.HasMaxDocuments())
            {
                document.Add(StringLookup.GetString(-1399593498), options.GetMaxDocuments());
            }
            if (options.HasMaxSize())
            {
                document.Add(StringLookup.GetString(-1399450904), options.GetMaxSize());
            }
        }
        // The auto-index entry is added only when it is off, so whenever it appears its value is
        // false.
        if (!options.IsAutoIndexed())
        {
            document.Add(StringLookup.GetString(-1399451461), options.IsAutoIndexed());
        }
        if (options.IsNoPadding())
        {
            document.Add(StringLookup.GetString(-1399455552), true);
        }
        // The validator is added only when the version passes, the validator is not null, and it
        // has at least one element.
        if (version.IsAtLeast2_8() && (options.GetValidator() != null) && options.GetValidator().ElementCount != 0)
        {
            document.Add(StringLookup.GetString(-1399451435), options.GetValidator());
        }
        // When this holds, three entries go in together: the index defaults, the validation
        // level's name and the validation action's label.
        if (version.IsAtLeast3_2Compat() && options.GetIndexDefaults().ElementCount != 0)
        {
            document.Add(StringLookup.GetString(-1399439735), options.GetIndexDefaults());
            document.Add(StringLookup.GetString(-1399439719), LevelConverter.GetLevelName(options.GetValidationLevel()));
            document.Add(StringLookup.GetString(-1399439689), SeverityLabels.SeverityToLabel(options.GetValidationAction()));
        }
        if (version.IsAtLeast3_4B() && !options.GetStorageEngine().IsEmpty())
        {
            document.Add(StringLookup.GetString(-1399589229), options.GetStorageEngine().ToBsonDocument());
        }
        // Collation is added only when it is non-empty; the ordinal follows it only when positive,
        // so 0 or a negative value is left out.
        if (version.IsCodeAtLeast50000B() && !options.GetCollation().IsEmpty())
        {
            document.Add(StringLookup.GetString(-1399451497), options.GetCollation().ToBsonDocument());
            if (options.GetCollation().GetOrdinal() > 0)
            {
                document.Add(StringLookup.GetString(-1399451120), options.GetCollation().GetOrdinal());
            }
        }
        return document;
    }
}
