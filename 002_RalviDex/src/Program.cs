/*
 * Builds command text for a document change from looked-up fragments and BsonConverter JSON.
 * Create places the raw name first under a looked-up key, because BsonDocument keeps insertion
 * order. Update and Drop instead put the name, normalized by TextEscaper, into the text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;
using MongoDB.Bson;
using Unity;
using Task = System.Threading.Tasks.Task;

using Process = System.Diagnostics.Process;
using ArrayList = System.Collections.ArrayList;
using Timer = System.Windows.Forms.Timer;

internal sealed class CommandTextBuilder {
    public CommandTextBuilder() { }

    internal string BuildCommandText(DocumentBase document, ChangeKind3 kind) {
        BsonConverter converter = new BsonConverter();
        switch (kind) {
            case ChangeKind3.Create:
                MongoDB.Bson.BsonDocument insertCommand = new MongoDB.Bson.BsonDocument {
                    [StringLookup.GetString(-1399657171)] = document.GetName()
                };
                document.WriteTo(insertCommand);
                return StringLookup.GetString(-1399451163) + converter.ToJson(insertCommand) + StringLookup.GetString(-1399669886);

            case ChangeKind3.Update:
                MongoDB.Bson.BsonDocument updateCommand = new MongoDB.Bson.BsonDocument();
                document.WriteTo(updateCommand);
                // Update serializes only the document's own contents and places the name between a
                // looked-up prefix and separator.
                return StringLookup.GetString(-1399451150) + TextEscaper.NormalizeName(document.GetName()) + StringLookup.GetString(-1399670167) + converter.ToJson(updateCommand) + StringLookup.GetString(-1399669886);

            case ChangeKind3.Drop:
                return StringLookup.GetString(-1399451377) + TextEscaper.NormalizeName(document.GetName()) + StringLookup.GetString(-1399669886);

            default:
                // Every ChangeKind3 value other than Create, Update and Drop throws here.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399451366), kind, null);
        }
    }
}
