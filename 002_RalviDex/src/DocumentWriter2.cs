/*
 * Runs store commands that ScriptBuilder2 builds from a query, a view's root node, or both. Each
 * built document is wrapped as the single field of a BsonDocument and sent through
 * IUserStore.RunCommand. After each command, the page index in the store's settings goes up by
 * one. Read and Transfer tolerate one specific end-of-stream failure and still advance the page.
 * Any other exception propagates and leaves the page index unchanged.
 */
using System;
using System.IO;
using MongoDB.Bson;

internal sealed class DocumentWriter2 : IPageSink
{
    private readonly IUserStore mStore;

    internal DocumentWriter2(IUserStore store)
    {
        if (store == null) { throw new ArgumentNullException(StringLookup.GetString(-1399440960)); }
        mStore = store;
    }

    public void Write(DocumentQuery query)
    {
        // A fresh builder is made for each call, bound to the same store.
        ScriptBuilder2 tBuilder = new ScriptBuilder2(mStore);
        BsonDocument tCommand = new BsonDocument() { { StringLookup.GetString(-1399440949), tBuilder.BuildDocumentFromStages(query) } };

        mStore.RunCommand(tCommand);

        ExportSettings2 tSettings = mStore.GetSettings();
        int tPageIndex = tSettings.GetPageIndex();
        tSettings.SetPageIndex(tPageIndex + 1);
    }

    public void Read(INodeView2 view)
    {
        ScriptBuilder2 tBuilder = new ScriptBuilder2(mStore);
        BsonDocument tCommand = new BsonDocument() { { StringLookup.GetString(-1399440949), tBuilder.BuildDocumentWithoutStage(view.GetRootNode()) } };

        try
        {
            mStore.RunCommand(tCommand);
        }
        catch (Exception ex)
        {
            if (!IsExpectedEndOfStream(ex)) { throw; }
        }

        ExportSettings2 tSettings = mStore.GetSettings();
        int tPageIndex = tSettings.GetPageIndex();
        tSettings.SetPageIndex(tPageIndex + 1);
    }

    public void Transfer(INodeView2 view, DocumentQuery query)
    {
        ScriptBuilder2 tBuilder = new ScriptBuilder2(mStore);
        BsonDocument tCommand = new BsonDocument() { { StringLookup.GetString(-1399440949), tBuilder.BuildDocumentReplacingStage(query, view.GetRootNode()) } };

        try
        {
            mStore.RunCommand(tCommand);
        }
        catch (Exception ex)
        {
            if (!IsExpectedEndOfStream(ex)) { throw; }
        }

        ExportSettings2 tSettings = mStore.GetSettings();
        int tPageIndex = tSettings.GetPageIndex();
        tSettings.SetPageIndex(tPageIndex + 1);
    }

    /// <summary>
    /// Both the exception type and the exact message must match. An EndOfStreamException with any
    /// other message is rethrown.
    /// </summary>
    private static bool IsExpectedEndOfStream(Exception ex)
    {
        return ex is EndOfStreamException && ex.Message == StringLookup.GetString(-1399440927);
    }
}
