/*
 * Forwards document edits to a user editor, and runs the connection-list save and remove
 * operations as tasks whose outcome is reported in a progress bar through the event logger. Each
 * of those operations takes a fresh id from a shared, lock-guarded static counter and shows a
 * starting text under that id. It then runs the editor call on a separate task and overwrites the
 * text from a continuation scheduled on the synchronization context that was current when the
 * operation began. The "Add" variants also parse the logger's keys text into a BSON document and
 * pass it to the editor, while plain document calls go straight to the editor.
 */
using System;
using System.Threading.Tasks;
using MongoDB.Bson;

internal sealed class CacheFailureException : Exception
{
    public CacheFailureException (string message) : base (message) { }
}

internal sealed class AsyncCollectionWriter : IDocumentEditor2
{
    readonly IEventLogger eventLogger;
    readonly IUserEditor userEditor;

    internal AsyncCollectionWriter (IEventLogger eventLogger, IUserEditor userEditor)
    {
        // Both dependencies are required, so a null argument fails construction instead of a later
        // call.
        this.eventLogger = eventLogger ?? throw new ArgumentNullException (StringLookup.GetString (-1399418861));
        this.userEditor = userEditor ?? throw new ArgumentNullException (StringLookup.GetString (-1399418842));
    }

    /// <summary>
    /// Takes the save path with isSystem false, so only the value-based count runs and the keys
    /// text is never parsed.
    /// </summary>
    public void SetElement (string clientRelatedGuid, BsonValue connListObject) 
    {
        SaveConnectionList (clientRelatedGuid, connListObject, false);
    }

    /// <summary>
    /// Takes the save path with isSystem true, so a keys text that cannot be parsed shows up as the
    /// error message in the bar.
    /// </summary>
    public void AddElement (string clientRelatedGuid, BsonValue connListObject)
    {
        SaveConnectionList (clientRelatedGuid, connListObject, true);
    }

    public void SetBoolElement (string documentId, bool flag) 
    {
        RemoveConnectionList (documentId, false);
    }

    public void AddBoolElement (string documentId, bool flag)
    {
        RemoveConnectionList (documentId, true);
    }

    public void MergeDocument (BsonDocument document)
    {
        userEditor.InsertUserDocument (document);
    }

    public void UpdateDocument (BsonDocument document)
    {
        userEditor.UpdateDocument (document);
    }

    public void RemoveDocument (BsonValue value)
    {
        userEditor.RemoveKeyDocument (value);
    }

    public BsonDocument WithElement (BsonDocument document, string name, BsonValue value)
    {
        return userEditor.SetUserField (document, name, value);
    }

    public void SetFlag (BsonDocument document, string name, bool flag)
    {
        userEditor.SetUserFlag (document, name, flag);
    }

    /// <summary>
    /// Shares its shape with RemoveConnectionList: reserve an id, show a starting text, run the
    /// editor call, then report the result under the same id.
    /// </summary>
    private void SaveConnectionList (string clientRelatedGuid, BsonValue connListObject, bool isSystem)
    {
        int taskId = GetNewSaveCounterCount ();
        eventLogger.SetBarText (taskId, StringLookup.GetString (-1399418839) + clientRelatedGuid + StringLookup.GetString (-1399418824));

        // The task writes these captured locals and the continuation reads them only after the
        // task has finished. Because every exception is caught inside the task, the task never
        // faults, and the continuation checks error instead of the task's own exception.
        long changedCount = 0;
        Exception error = null;
        Task saveTask = new Task (() => {
            try {
                if (isSystem)
                    changedCount = userEditor.CountByDocument (clientRelatedGuid, connListObject, LoadConnectionList ());
                else
                    changedCount = userEditor.CountByValue (clientRelatedGuid, connListObject);
            }
            catch (Exception ex) {
                error = ex;
            }
        });

        // This must run on a thread with a current synchronization context, otherwise it throws
        // before the task is started and the starting text stays in the bar.
        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext ();
        Task completeTask = saveTask.ContinueWith ((finishedSaveTask) => {
            string message;
            // An error takes precedence over the count, and a negative count gets its own message.
            // For example, a count of 3 yields "3", a lookup string, the guid and another lookup
            // string.
            if (error != null)
                message = error.Message;
            else if (changedCount >= 0L)
                message = string.Concat (changedCount, StringLookup.GetString (-1399679199), clientRelatedGuid, StringLookup.GetString (-1399418049));
            else
                message = StringLookup.GetString (-1399669951) + clientRelatedGuid + StringLookup.GetString (-1399418007);

            // The last argument marks the bar entry as failed only when an exception was caught.
            eventLogger.ReplaceBarContent (taskId, message, false, error != null);
        }, scheduler);
        // The continuation is attached before the task starts, so it cannot miss the task's
        // completion.
        saveTask.Start ();
    }

    private void RemoveConnectionList (string documentId, bool isSystem)
    {
        int taskId = GetNewSaveCounterCount ();
        eventLogger.SetBarText (taskId, StringLookup.GetString (-1399418797) + documentId + StringLookup.GetString (-1399418824));

        long changedCount = 0;
        Exception error = null;
        Task removeTask = new Task (() => {
            try {
                if (isSystem)
                    changedCount = userEditor.CountByNameAndDocument (documentId, LoadConnectionList ());
                else
                    changedCount = userEditor.CountByName (documentId);
            }
            catch (Exception ex) {
                error = ex;
            }
        });

        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext ();
        Task completeTask = removeTask.ContinueWith ((finishedRemoveTask) => {
            string message;
            if (error != null)
                message = error.Message;
            else if (changedCount >= 0L)
                message = string.Concat (changedCount, StringLookup.GetString (-1399679199), documentId, StringLookup.GetString (-1399418717));
            else
                message = StringLookup.GetString (-1399669951) + documentId + StringLookup.GetString (-1399418657);

            eventLogger.ReplaceBarContent (taskId, message, false, error != null);
        }, scheduler);
        removeTask.Start ();
    }

    /// <summary>
    /// Runs inside the task, so a parse failure is wrapped here and then caught by the task, and
    /// the wrapper's message is what the bar shows.
    /// </summary>
    private BsonDocument LoadConnectionList ()
    {
        try {
            return BsonConverter.ParseLenientDocument(eventLogger.KeysText ());
        }
        catch (Exception ex) {
            throw new ContextualException (StringLookup.GetString (-1399418772), ex);
        }
    }

    /// <summary>
    /// Because the counter is pre-incremented, the first id handed out is one above this starting
    /// value.
    /// </summary>
    private static int ConnListSaveCounter = 555555032;
    private static readonly object CountingLocker = new object ();

    static int GetNewSaveCounterCount ()
    {
        // The lock keeps the increment and the read together, so concurrent callers never get the
        // same id.
        lock (CountingLocker) {
            return ++ConnListSaveCounter;
        }
    }

    public string GetDocumentName ()
    {
        // Returns an empty string when the editor gives no tooltip.
        return userEditor?.GetTooltip () ?? string.Empty;
    }
}
