/*
 * Creates a new registered collection from an existing one and fills it through a server-side
 * aggregation. RunAsync checks the names on the calling thread and hands an ExecutionState to a
 * pool task. Execute then resets the source entry and reads its users. It registers a target entry
 * built from a renamed clone of the source connection options, and runs a pipeline whose last
 * stage names the target. The firstPage and skip fields, set through their accessors before
 * RunAsync, decide whether the aggregation runs and whether a leading skip stage is added.
 * Progress text goes to NameCallback handlers kept in one multicast field.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

internal sealed class AggregateRunner
{
    /// <summary>
    /// Starts true from the constructor; while it is true the aggregation runs and no skip stage is
    /// emitted, whatever skip holds.
    /// </summary>
    private bool firstPage;
    private int skip;
    /// <summary>
    /// Multicast handler list, changed only through the compare-exchange loops in AddProgress and
    /// RemoveProgress, and read again before each report in Execute.
    /// </summary>
    private NameCallback progress;
    private readonly IDocumentEntry manager;
    private readonly string sourceCollection;
    private readonly string targetCollection;

    internal AggregateRunner(IDocumentEntry manager, string sourceCollection, string targetCollection)
    {
        if (manager == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399418594));
        }

        // The source is checked with IsNullOrEmpty and the target with IsNullOrWhiteSpace, so a
        // source made only of spaces passes here and is left to the name lookup in RunAsync.
        if (string.IsNullOrEmpty(sourceCollection))
        {
            // Both name checks pass the same message key and differ only in the parameter-name
            // argument.
            throw new ArgumentException(StringLookup.GetString(-1399418591), StringLookup.GetString(-1399418569));
        }

        if (string.IsNullOrWhiteSpace(targetCollection))
        {
            throw new ArgumentException(StringLookup.GetString(-1399418591), StringLookup.GetString(-1399418566));
        }

        this.manager = manager;
        this.sourceCollection = sourceCollection;
        this.targetCollection = targetCollection;
        this.SetFirstPage(true);
    }

    internal Task<IUserEditor> RunAsync(CancellationToken cancellationToken)
    {
        // Gathers the runner, the source entry and the token in one object, so Execute has what it
        // needs on the pool thread.
        ExecutionState state = new ExecutionState();
        state.runner = this;
        state.token = cancellationToken;

        // These checks run before the task starts, so their exceptions are thrown by RunAsync
        // itself rather than stored in the returned task; the name comparison is ordinal and
        // case-sensitive.
        if (targetCollection == sourceCollection)
        {
            throw new CacheFailureException(StringLookup.GetString(-1399418547));
        }

        // A target name that is already registered is refused before any work starts.
        if (manager.GetDocuments().FindByName(targetCollection) != null)
        {
            throw new CacheFailureException(StringLookup.GetString(-1399417198) + targetCollection + StringLookup.GetString(-1399680731));
        }

        state.collection = manager.GetDocuments().FindByName(sourceCollection);

        if (state.collection == null)
        {
            throw new CacheFailureException(StringLookup.GetString(-1399417171) + sourceCollection + StringLookup.GetString(-1399658253));
        }

        // If the token is already canceled, StartNew returns a canceled task and Execute does not
        // run.
        return Task.Factory.StartNew<IUserEditor>(state.Execute, state.token);
    }

    internal bool IsFirstPage()
    {
        return firstPage;
    }

    internal void SetFirstPage(bool value)
    {
        firstPage = value;
    }

    internal int GetSkip()
    {
        return skip;
    }

    internal void SetSkip(int value)
    {
        skip = value;
    }

    /// <summary>
    /// Adds a handler without a lock: it combines the handler with the list it read and publishes
    /// the result only if the field still holds that list, otherwise it retries from the value
    /// CompareExchange returned. Adding the same handler twice puts it in the list twice.
    /// </summary>
    internal void AddProgress(NameCallback handler)
    {
        NameCallback current = progress;
        NameCallback previous;

        do
        {
            previous = current;
            NameCallback combined = (NameCallback)Delegate.Combine(previous, handler);

            current = Interlocked.CompareExchange<NameCallback>(ref progress, combined, previous);
        } while (current != previous);
    }

    /// <summary>
    /// Uses the same retry loop as AddProgress. Delegate.Remove drops the last occurrence of the
    /// handler, leaves the list unchanged if the handler is absent, and gives null once the last
    /// handler is removed.
    /// </summary>
    internal void RemoveProgress(NameCallback handler)
    {
        NameCallback current = progress;
        NameCallback previous;

        do
        {
            previous = current;
            NameCallback remaining = (NameCallback)Delegate.Remove(previous, handler);

            current = Interlocked.CompareExchange<NameCallback>(ref progress, remaining, previous);
        } while (current != previous);
    }

    private sealed class ExecutionState
    {
        public AggregateRunner runner;
        public IUserEditor collection;
        public CancellationToken token;

        public ExecutionState()
        {
        }

        internal IUserEditor Execute()
        {
            // Each step reports a start message and then the shared completion message; handlers
            // are called on the worker thread, not the caller's.
            runner.progress?.Invoke(string.Concat(StringLookup.GetString(-1399418482), runner.sourceCollection, StringLookup.GetString(-1399418471)));
            collection.Reset();
            runner.progress?.Invoke(StringLookup.GetString(-1399672818));

            runner.progress?.Invoke(string.Concat(StringLookup.GetString(-1399418482), runner.sourceCollection, StringLookup.GetString(-1399418438)));
            NamedItemCollection2<IDatabaseAware> users = collection.GetUsers();
            runner.progress?.Invoke(StringLookup.GetString(-1399672818));

            runner.progress?.Invoke(string.Concat(StringLookup.GetString(-1399418408), runner.targetCollection, StringLookup.GetString(-1399768289)));

            // The source connection options are cloned so that renaming them leaves the source
            // untouched; the cast throws InvalidCastException if Clone returns another type.
            CollectionOptions3 options = (CollectionOptions3)collection.GetConnection().Clone();
            options.SetName(runner.targetCollection);
            // The target is registered before any copying, so an aggregation that fails or is
            // canceled still leaves the new entry registered.
            IUserEditor result = runner.manager.RegisterDocument(options, users);

            runner.progress?.Invoke(StringLookup.GetString(-1399672818));

            // Example: firstPage true gives one stage, whatever skip holds. firstPage false with
            // skip 50 gives a skip stage holding 50, then the target stage. firstPage false with
            // skip 0 runs no aggregation at all, and only the registration is done.
            if (runner.IsFirstPage() || runner.GetSkip() > 0)
            {
                runner.progress?.Invoke(StringLookup.GetString(-1399418624));
                List<BsonDocument> stages = new List<BsonDocument>();

                if (!runner.IsFirstPage())
                {
                    stages.Add(new BsonDocument(StringLookup.GetString(-1399819161), (BsonValue)runner.GetSkip()));
                }

                stages.Add(new BsonDocument(StringLookup.GetString(-1399821165), (BsonValue)runner.targetCollection));

                IMongoCollection<BsonDocument> mongoCollection = collection.GetCollection();
                PipelineDefinition<BsonDocument, BsonDocument> pipeline = new BsonDocumentStagePipelineDefinition<BsonDocument, BsonDocument>(stages, null);
                // Lets stages use disk, and sets both the server time limit and the await time to
                // one day.
                AggregateOptions aggregateOptions = new AggregateOptions { AllowDiskUse = true, MaxTime = TimeSpan.FromDays(1d), MaxAwaitTime = TimeSpan.FromDays(1d) };

                // Blocks the worker thread until the aggregation ends; a server error or a
                // cancellation comes out of Wait as an AggregateException and faults the returned
                // task.
                mongoCollection.AggregateAsync<BsonDocument>(pipeline, aggregateOptions, token).Wait();

                runner.progress?.Invoke(StringLookup.GetString(-1399672818));
            }

            return result;
        }
    }
}
