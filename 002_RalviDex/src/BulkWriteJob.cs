/*
 * Copies one MongoDB collection at a time from the source store to the target store on a
 * background task. After each collection it asks the state callback for the next result set, and
 * it repeats until that returns null or no callback is attached. For each collection,
 * CopyCollection can drop the target first. It creates the target with its indexes when the target
 * is absent, then either bulk-inserts in batches or upserts one document at a time. The counters
 * processed, failed, inserted and total are shared by the copy methods and the progress reports,
 * and Worker resets most of them per collection. Start must supply a result set before anything
 * runs, and Cancel only raises a flag that the copy loops poll between documents.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed class BulkWriteJob {
    /// <summary>
    /// Delegado loggin
    /// </summary>
    private ResultCallback logCallback;

    /// <summary>
    /// Called after each collection to hand back the next result set through an out parameter; with
    /// no handler attached, Worker stops after the first collection.
    /// </summary>
    private ConvertHandler stateCallback;

    /// <summary>
    /// Invoked with the collection name only when CopyCollection had to create the target
    /// collection.
    /// </summary>
    private PageLoadedHandler progressCallback;

    /// <summary>
    /// Helper mongo
    /// </summary>
    private readonly IMongoStore2 source;

    /// <summary>
    /// helper del motor
    /// </summary>
    private readonly IMongoStore2 target;

    /// <summary>
    /// limpia la colleccion
    /// </summary>
    private readonly bool dropExisting;

    /// <summary>
    /// When the target collection already existed, true makes CopyCollection upsert by id instead
    /// of inserting in batches.
    /// </summary>
    private readonly bool merge;

    /// <summary>
    /// Tamaño de importacion
    /// </summary>
    private readonly int batchSize;

    /// <summary>
    /// False copies only the collection and its indexes and skips the documents, logging that
    /// instead.
    /// </summary>
    private readonly bool copyData;

    private volatile bool running;

    /// <summary>
    /// Volatile because Cancel runs on the caller's thread while the worker task polls this flag;
    /// Worker clears it before each collection, so a request made before that reset is discarded.
    /// </summary>
    private volatile bool cancelRequested;

    /// <summary>
    /// Vandera para fin de carga por cancelacion
    /// </summary>
    private bool cancelled;

    /// <summary>
    /// Document count of the source collection from CountDocuments, sent as the denominator of each
    /// progress report.
    /// </summary>
    private long total;

    /// <summary>
    /// Documents attempted in the current collection; InsertBatch adds the whole batch before
    /// writing, so a batch that fails is still counted here.
    /// </summary>
    private long processed;

    /// <summary>
    /// Raised by the size of every batch whose InsertMany threw.
    /// </summary>
    private long failed;

    /// <summary>
    /// Counts upserts whose ReplaceOne result has no UpsertedId; Upsert subtracts it from processed
    /// for the summary.
    /// </summary>
    private long inserted;

    /// <summary>
    /// Job de carga
    /// </summary>
    private ResultSet resultSet;

    /// <summary>
    /// Used only for the start delay in Worker.
    /// </summary>
    private readonly Random random;

    /// <summary>
    /// reporta cada x segundos
    /// </summary>
    private readonly TimeSpan reportInterval = new TimeSpan(0, 0, 0, 0, 900);

    /// <summary>
    /// Ctor primario
    /// </summary>
    internal BulkWriteJob(IMongoStore2 source, IMongoStore2 target, bool dropExisting, bool merge, int batchSize, bool copyData) {
        // Both stores are required; the flags and batchSize are stored unchecked, and a negative
        // batchSize makes InsertBatches throw ArgumentOutOfRangeException when it sizes its list.
        this.source = source ?? throw new ArgumentNullException(StringLookup.GetString(-1399420162));
        this.target = target ?? throw new ArgumentNullException(StringLookup.GetString(-1399420415));
        this.dropExisting = dropExisting;
        this.merge = merge;
        this.batchSize = batchSize;
        this.copyData = copyData;
        random = new Random();
    }

    /// <summary>
    /// Inicializa la carga
    /// </summary>
    internal void Start(ResultSet results) {
        resultSet = results;
        // Starts Worker as a task and returns at once; failures inside CopyCollection are logged
        // by Worker and never reach this caller.
        Task.Factory.StartNew(Worker);
    }

    /// <summary>
    /// Cancela la carga
    /// </summary>
    internal void Cancel() {
        // Only raises the flag; the copy loops notice it before their next document, and
        // InsertBatches then drops any partly filled batch.
        cancelRequested = true;
    }

    private void CopyCollection() {
        Log(StringLookup.GetString(-1399669951) + GetCollectionName() + StringLookup.GetString(-1399420396));
        var sourceCollection = source.GetCollection(GetCollectionName());
        var commandService = new MongoCommandService(target);
        var indexCreator = new IndexCreator(target);
        // Dropping first means the existence check below finds no collection, so it is recreated
        // with indexes and filled by batch insert even when merge is set.
        if (dropExisting && target.CollectionExists(GetCollectionName())) {
            commandService.DropIfExists(GetCollectionName());
        }

        var created = !target.CollectionExists(GetCollectionName());
        if (created) {
            // The result set's schema goes to the command service first, then every row whose
            // IsDefaultIndex is not true is imported as an index under the schema name.
            commandService.InsertDocument(resultSet.GetSchema());
            foreach (var index in resultSet.GetRows()) {
                if (index.IsDefaultIndex() != true) {
                    indexCreator.Import(resultSet.GetSchema().GetName(), index);
                }
            }

            progressCallback?.Invoke(GetCollectionName());
        }

        if (copyData) {
            var targetCollection = target.GetCollection(GetCollectionName());
            // The empty filter selects every document, batchSize also sets the cursor batch size,
            // and total comes from a separate count taken before the copy starts.
            var findFluent = MongoDB.Driver.IMongoCollectionExtensions.Find(sourceCollection, FilterFactory.Empty(),
                                                                            new MongoDB.Driver.FindOptions
                                                                            {
                                                                                BatchSize = batchSize
                                                                            });
            total = findFluent.CountDocuments();
            // A freshly created or just dropped collection is always bulk inserted; Upsert runs
            // only for a collection that already existed with merge set.
            if (created || !merge) {
                InsertBatches(findFluent.ToEnumerable(), targetCollection);
            }
            else {
                Upsert(findFluent.ToEnumerable(), targetCollection);
            }
        }
        else {
            Log(StringLookup.GetString(-1399669951) + GetCollectionName() + StringLookup.GetString(-1399420378));
        }
    }

    /// <summary>
    /// Carga por partición
    /// </summary>
    /// <param name="documents"></param>
    /// <param name="collection"></param>
    private void InsertBatches(
        System.Collections.Generic.IEnumerable<BsonDocument> documents,
        IMongoCollection<BsonDocument> collection
    ) {
        var now = DateTime.Now;
        var list = new System.Collections.Generic.List<BsonDocument>(batchSize);
        foreach (var document in documents) {
            if (cancelRequested) {
                cancelled = true;
                break;
            }

            list.Add(document);
            // Example: batchSize 1000 with 2500 documents flushes at 1000 and 2000, and the last
            // 500 go in the insert after the loop; with batchSize 0 the count never matches, so
            // everything is held and written in that final insert.
            if (list.Count == batchSize) {
                InsertBatch(collection, list);
                list.Clear();
                // Time is checked only right after a flush, so reports come at most every 900 ms
                // and not at all while a batch is filling.
                if (DateTime.Now - now >= reportInterval) {
                    ReportProgress();
                    now = DateTime.Now;
                }
            }
        }

        // After a cancel the buffered remainder is discarded, so the target holds only the whole
        // batches written before it.
        if (!cancelled && list.Count != 0) {
            InsertBatch(collection, list);
        }

        // Always sends one last report so the progress shows the final count even if no interval
        // elapsed.
        ReportProgress();
        var str = !cancelled ? StringLookup.GetString(-1399679190) : StringLookup.GetString(-1399671569);
        string msj;
        if (failed == 0L) {
            msj = StringLookup.GetString(-1399669951) + GetCollectionName() + StringLookup.GetString(-1399679174) + str + StringLookup.GetString(-1399679156) + processed +
                  StringLookup.GetString(-1399420366);
        }
        else {
            // With failures the message also gives processed minus failed as the success count;
            // for example 3000 processed and 1000 failed reports 2000.
            msj = StringLookup.GetString(-1399669951) + GetCollectionName() + StringLookup.GetString(-1399679174) + str + StringLookup.GetString(-1399679156) + processed +
                  StringLookup.GetString(-1399679147)
                  + (processed - failed) + StringLookup.GetString(-1399420321) + failed + StringLookup.GetString(-1399668784);
        }

        Log(msj);
    }

    /// <summary>
    /// Carga por inserccion
    /// </summary>
    /// <param name="collection"></param>
    /// <param name="documents"></param>
    private void InsertBatch(IMongoCollection<BsonDocument> collection, System.Collections.Generic.ICollection<BsonDocument> documents) {
        // On failure the whole batch is added to failed and the exception is rethrown, which ends
        // this collection's copy; Worker then logs it and asks for the next result set.
        processed += documents.Count;
        try {
            collection.InsertMany(documents);
        }
        catch {
            failed += documents.Count;
            throw;
        }
    }

    /// <summary>
    /// Carga masiva por incrementar
    /// </summary>
    /// <param name="documents"></param>
    /// <param name="collection"></param>
    private void Upsert(
        System.Collections.Generic.IEnumerable<BsonDocument> documents,
        IMongoCollection<BsonDocument> collection
    ) {
        // Each document replaces the stored one with the same id, or is inserted when none
        // matches, using the same 900 ms reporting rule checked after every document.
        var now = DateTime.Now;
        foreach (var document in documents) {
            if (cancelRequested) {
                cancelled = true;
                break;
            }

            processed++;
            var updateOptions = new UpdateOptions
            {
                IsUpsert = true
            };
            var filterDefinition = FilterFactory.ById(document);
            var updateResult = collection.ReplaceOne(filterDefinition, document, updateOptions);
            if (updateResult.UpsertedId == null) {
                inserted++;
            }

            if (DateTime.Now - now >= reportInterval) {
                ReportProgress();
                now = DateTime.Now;
            }
        }

        ReportProgress();
        var str = !cancelled ? StringLookup.GetString(-1399679190) : StringLookup.GetString(-1399671569);
        // Example: 10 processed, 4 counted in inserted and failed 0 gives 6 as the second count in
        // the summary.
        var num = processed - failed - inserted;
        var msj = string.Format(StringLookup.GetString(-1399420292), GetCollectionName(), str, processed, num, inserted, failed);
        Log(msj);
    }

    /// <summary>
    /// Log wrapper sin color
    /// </summary>
    /// <param name="message"></param>
    private void Log(string message) {
        // Each of these wrappers does nothing when no log handler is attached.
        logCallback?.Invoke(ExportRequest.CreateVisibleIn(message, false));
    }

    /// <summary>
    /// Log wrapper rojo
    /// </summary>
    /// <param name="message"></param>
    private void LogError(string message) {
        logCallback?.Invoke(ExportRequest.CreateLocked(message));
    }

    /// <summary>
    /// Log wrapper progress bar
    /// </summary>
    private void ReportProgress() {
        // Carries processed and total, so total must already be set by CopyCollection's count.
        logCallback?.Invoke(ExportRequest.CreateActive(GetCollectionName(), processed, total));
    }

    internal string GetCollectionName() {
        // Reads from the current result set, so it throws NullReferenceException while resultSet
        // is null, as before Start.
        return resultSet.GetSchema().GetName();
    }

    /// <summary>
    /// Lock-free subscribe: combines the handler with a snapshot and retries whenever another
    /// thread swapped the field in between, so concurrent adds and removes are not lost; the other
    /// five add and remove methods use the same loop.
    /// </summary>
    internal void AddLogHandler(ResultCallback handler) {
        ResultCallback current = logCallback;
        while (true) {
            var previous = current;
            var combined = (ResultCallback)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref logCallback, combined, previous);
            if (current == previous) {
                break;
            }
        }
    }

    /// <summary>
    /// Removing a handler that was never added leaves the field as it was, and removing the last
    /// one sets it to null.
    /// </summary>
    internal void RemoveLogHandler(ResultCallback handler) {
        ResultCallback current = logCallback;
        while (true) {
            var previous = current;
            var remaining = (ResultCallback)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref logCallback, remaining, previous);
            if (current == previous) {
                break;
            }
        }
    }

    internal void AddStateCallback(ConvertHandler handler) {
        ConvertHandler current = stateCallback;
        while (true) {
            var previous = current;
            var combined = (ConvertHandler)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref stateCallback, combined, previous);
            if (current == previous) {
                break;
            }
        }
    }

    internal void RemoveStateCallback(ConvertHandler handler) {
        ConvertHandler current = stateCallback;
        while (true) {
            var previous = current;
            var remaining = (ConvertHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref stateCallback, remaining, previous);
            if (current == previous) {
                break;
            }
        }
    }

    internal void AddProgressCallback(PageLoadedHandler handler) {
        PageLoadedHandler current = progressCallback;
        while (true) {
            var previous = current;
            var combined = (PageLoadedHandler)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressCallback, combined, previous);
            if (current == previous) {
                break;
            }
        }
    }

    internal void RemoveProgressCallback(PageLoadedHandler handler) {
        PageLoadedHandler current = progressCallback;
        while (true) {
            var previous = current;
            var remaining = (PageLoadedHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressCallback, remaining, previous);
            if (current == previous) {
                break;
            }
        }
    }

    private void Worker() {
        // Waits between 10 and 99 ms, since Next excludes its upper bound.
        Thread.Sleep(random.Next(10, 100));
        while (resultSet != null) {
            // Counters and cancel flags are per collection and are cleared before each one is
            // copied.
            processed = 0L;
            failed = 0L;
            inserted = 0L;
            cancelRequested = false;
            cancelled = false;
            running = true;
            try {
                CopyCollection();
            }
            catch (Exception ex) {
                LogError(StringLookup.GetString(-1399669951) + GetCollectionName() + StringLookup.GetString(-1399679174) + ex.Message);
            }

            // With a state callback, its out value replaces resultSet and a null value ends the
            // loop at the while check.
            if (stateCallback == null) {
                break;
            }

            stateCallback(this, out resultSet);
        }
    }
}
