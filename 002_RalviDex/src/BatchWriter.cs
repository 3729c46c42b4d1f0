/*
 * Copies documents from a DocumentMapping into the MongoDB collection returned by an IUserEditor.
 * Run resets the counters and calls ReadFrom. It then pulls documents with ToBson until one comes
 * back null, and calls WriteTo in a finally block. In upsert mode each document is written on its
 * own; otherwise documents are buffered and inserted 200 at a time. RequestCancel sets a flag that
 * the loop checks before each read.
 */
using MongoDB.Bson;
using MongoDB.Driver;

using System;
using System.Collections.Generic;

sealed class BatchWriter
{
    private bool upsertMode, wasCancelled;
    private int importedCount, failedCount;
    private StopHandler3 itemImported;
    private LogHandler itemError;
    /// <summary>
    /// Volatile so that a RequestCancel made on another thread is seen by the running loop.
    /// </summary>
    private volatile bool cancelRequest;

    internal BatchWriter()
    {
        // Upsert mode is the default; calling SetUpsertMode(false) before Run switches to batched
        // inserts.
        SetUpsertMode(true);
    }

    internal void Run(IUserEditor acp, DocumentMapping mis)
    {
        if (acp == null)
            throw new ArgumentNullException("acp");
        if (mis == null)
            throw new ArgumentNullException("mis");

        // Cleared at the start, so a cancel requested before Run begins has no effect.
        cancelRequest = false;

        SetWasCancelled(false);
        SetImportedCount(0);
        SetFailedCount(0);

        var coll = acp.GetCollection();

        // Called outside the try, so if ReadFrom throws, WriteTo is not called.
        mis.ReadFrom();
        try
        {
            var list = new List<BsonDocument>(200);
            var eof = false;
            while (!eof)
            {
                // Checked only between documents; in batch mode up to 199 buffered documents are
                // left unwritten when the run stops here.
                if (cancelRequest)
                {
                    SetWasCancelled(true);
                    return;
                }
                // Holds how many documents the write covers, so a failed write adds that number to
                // the failure count; an exception from ToBson leaves it at zero.
                var count = 0;
                try
                {
                    var doc = mis.ToBson();
                    eof = doc == null;
                    if (GetUpsertMode())
                    {
                        if (!eof)
                        {
                            count = 1;
                            // When FilterFactory.ById returns null the document is inserted;
                            // otherwise it replaces the matching document, or is inserted if none
                            // matches.
                            var filter = FilterFactory.ById(doc);
                            if (filter != null)
                                coll.ReplaceOne(filter, doc, new UpdateOptions { IsUpsert = true });
                            else
                                coll.InsertOne(doc);
                        }
                    }
                    else
                    {
                        if (!eof)
                            list.Add(doc);
                        // Flushes a full batch or the remainder at end of input: 450 documents
                        // give inserts of 200 and 200, then 50 on the null read.
                        if (list.Count == 200 || (eof && list.Count > 0))
                        {
                            count = list.Count;
                            try
                            {
                                coll.InsertMany(list);
                            }
                            finally
                            {
                                // Cleared even if InsertMany throws, so a failed batch is dropped
                                // and counted whole as failed rather than retried.
                                list.Clear();
                            }
                        }
                    }
                    if (count > 0)
                    {
                        SetImportedCount(GetImportedCount() + count);
                        // Fires once per write: once per document in upsert mode, once per batch
                        // otherwise.
                        itemImported?.Invoke();
                    }
                }
                catch (Exception e)
                {
                    SetFailedCount(GetFailedCount() + count);
                    itemError?.Invoke(e.Message);
                }
            }
        }
        finally
        {
            mis.WriteTo();
        }
    }

    internal void RequestCancel()
    {
        cancelRequest = true;
    }

    internal bool GetUpsertMode() => upsertMode;
    internal void SetUpsertMode(bool v) => upsertMode = v;

    internal bool GetWasCancelled() => wasCancelled;
    private void SetWasCancelled(bool v) => wasCancelled = v;

    internal int GetImportedCount() => importedCount;
    private void SetImportedCount(int v) => importedCount = v;

    internal int GetFailedCount() => failedCount;
    private void SetFailedCount(int v) => failedCount = v;

    internal void AddProgressChanged(StopHandler3 value) => itemImported = (StopHandler3)Delegate.Combine(itemImported, value);
    internal void RemoveProgressChanged(StopHandler3 value) => itemImported = (StopHandler3)Delegate.Remove(itemImported, value);

    internal void AddErrorOccurred(LogHandler value) => itemError = (LogHandler)Delegate.Combine(itemError, value);
    internal void RemoveErrorOccurred(LogHandler value) => itemError = (LogHandler)Delegate.Remove(itemError, value);
}
