/*
 * Applies field and document edits to an IMongoStore: single-document calls go straight to the
 * store, while adding or removing a field across documents runs as a background task. Each
 * background edit takes an id from a shared locked counter, registers a progress message with the
 * ICursorReader under that id, runs the store call on a task, and reports the count or the error
 * back through the same reader on the synchronization context that started it. Filtered variants
 * parse a query taken from the reader's Release method on the worker task before calling the
 * store.
 */
using System;
using System.Threading.Tasks;
using MongoDB.Bson;


internal class FieldEditService : IBsonUpdater
{
    /// <summary>
    /// Shared by all instances; NextOperationId increments before returning, so the first id issued
    /// is 555555033.
    /// </summary>
    private static int operationCounter = 555555032;
    private static readonly object counterLock = new object();
    private readonly ICursorReader backgroundActions;
    private readonly IMongoStore table;

    internal FieldEditService(ICursorReader backgroundActionProvider, IMongoStore table)
    {
        if (backgroundActionProvider == null)
        {
            throw new ArgumentNullException("backgroundActionProvider");
        }
        if (table == null)
        {
            throw new ArgumentNullException("table");
        }
        this.backgroundActions = backgroundActionProvider;
        this.table = table;
    }

    public void AddField(string fieldName, BsonValue value)
    {
        this.StartAddField(fieldName, value, false);
    }

    public void AddFieldMatching(string fieldName, BsonValue value)
    {
        this.StartAddField(fieldName, value, true);
    }

    public void RemoveField(BsonValue id, string fieldName, bool flag)
    {
        this.StartRemoveField(fieldName, false);
    }

    public void RemoveFieldMatching(BsonValue id, string fieldName, bool flag)
    {
        this.StartRemoveField(fieldName, true);
    }

    public void InsertDocument(BsonDocument document)
    {
        this.table.Insert(document);
    }

    public void UpdateDocument(BsonDocument document)
    {
        this.table.Save(document);
    }

    public void DeleteDocument(BsonValue id)
    {
        this.table.Delete(id);
    }

    public BsonDocument FindDocument(BsonValue id, string fieldName, BsonValue value)
    {
        return this.table.Update(id, fieldName, value);
    }

    public void SetFieldValue(BsonValue id, string fieldName, bool flag)
    {
        this.table.Increment(id, fieldName, flag);
    }

    /// <summary>
    /// Must be called on a thread with a synchronization context, because
    /// TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException when there
    /// is none. The progress message is registered under the id before the task starts, so the
    /// later SetFlags call refers to an id the reader already has.
    /// </summary>
    private void StartAddField(string fieldName, BsonValue value, bool hasFilter)
    {
        AddFieldOperation operation = new AddFieldOperation();
        operation.owner = this;
        operation.hasFilter = hasFilter;
        operation.fieldName = fieldName;
        operation.fieldValue = value;
        operation.operationId = NextOperationId();
        this.backgroundActions.SetCount(operation.operationId, string.Format("Adding '{0}' field, please wait", operation.fieldName));
        operation.affectedCount = 0L;
        operation.error = null;
        // The task is created unstarted and started only after the continuation is attached; the
        // continuation runs however the task ends, and failures in RunAdd are caught and kept on
        // the operation object rather than faulting the task.
        Task action = new Task(new Action(operation.RunAdd));
        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        action.ContinueWith(new Action<Task>(operation.ReportAddResult), scheduler);
        action.Start();
    }

    private void StartRemoveField(string fieldName, bool hasFilter)
    {
        RemoveFieldOperation operation = new RemoveFieldOperation();
        operation.owner = this;
        operation.hasFilter = hasFilter;
        operation.fieldName = fieldName;
        operation.operationId = NextOperationId();
        this.backgroundActions.SetCount(operation.operationId, string.Format("Removing '{0}' field, please wait", operation.fieldName));
        operation.affectedCount = 0L;
        operation.error = null;
        Task action = new Task(new Action(operation.RunRemove));
        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        action.ContinueWith(new Action<Task>(operation.ReportRemoveResult), scheduler);
        action.Start();
    }

    /// <summary>
    /// Runs on the worker task; a parse failure is wrapped in DetailedException, which RunAdd and
    /// RunRemove catch and store, so its message becomes the text reported for that operation.
    /// </summary>
    private BsonDocument ParseQuery()
    {
        try
        {
            return BsonConverter.ParseLenientDocument(this.backgroundActions.Release());
        }
        catch (Exception exception)
        {
            throw new DetailedException("Unable to parse query JSON.", exception);
        }
    }

    private static int NextOperationId()
    {
        lock (counterLock)
        {
            return (operationCounter = operationCounter + 1);
        }
    }

    /// <summary>
    /// The table field is checked in the constructor and never null afterwards; a null Title yields
    /// an empty string.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public string Name()
    {
        IMongoStore store = this.table;
        return store?.Title ?? string.Empty;
    }

    private sealed class AddFieldOperation
    {
        public long affectedCount;
        public bool hasFilter;
        public string fieldName;
        public BsonValue fieldValue;
        public Exception error;
        public int operationId;
        public FieldEditService owner;

        internal void RunAdd()
        {
            try
            {
                this.affectedCount = this.hasFilter
                    ? this.owner.table.CountWhere(this.fieldName, this.fieldValue, this.owner.ParseQuery())
                    : this.owner.table.Count(this.fieldName, this.fieldValue);
            }
            catch (Exception exception)
            {
                this.error = exception;
            }
        }

        /// <summary>
        /// Runs on the captured context; the fourth SetFlags argument is true exactly when an error
        /// was caught, and its message replaces the success text. For example 12 for field tags
        /// gives "12 'tags' fields added. Reload data to see changes."
        /// </summary>
        internal void ReportAddResult(Task task)
        {
            string message = this.error != null
                ? this.error.Message
                : string.Format("{0} '{1}' fields added. Reload data to see changes.", this.affectedCount, this.fieldName);
            this.owner.backgroundActions.SetFlags(this.operationId, message, false, this.error != null);
        }
    }

    private sealed class RemoveFieldOperation
    {
        public long affectedCount;
        public bool hasFilter;
        public string fieldName;
        public Exception error;
        public int operationId;
        public FieldEditService owner;

        /// <summary>
        /// Same shape as RunAdd, but SizeWhere and Size take no value, only the field name and,
        /// when filtered, the parsed query.
        /// </summary>
        internal void RunRemove()
        {
            try
            {
                this.affectedCount = this.hasFilter
                    ? this.owner.table.SizeWhere(this.fieldName, this.owner.ParseQuery())
                    : this.owner.table.Size(this.fieldName);
            }
            catch (Exception exception)
            {
                this.error = exception;
            }
        }

        internal void ReportRemoveResult(Task task)
        {
            string message = this.error != null
                ? this.error.Message
                : string.Format("{0} '{1}' fields removed. Reload data to see changes.", this.affectedCount, this.fieldName);
            this.owner.backgroundActions.SetFlags(this.operationId, message, false, this.error != null);
        }
    }
}
