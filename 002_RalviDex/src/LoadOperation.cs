/*
 * Loads one user through IUserEditor on a background task and reports progress and completion to
 * registered handlers. StartLoad starts the task, which stores either the result or the caught
 * exception. It also attaches OnTaskCompleted on the caller's synchronization context and starts
 * PollProgress, which asks the cluster for status every two seconds until the load ends.
 * UpdateProgress turns two sizes from that status into a percentage and reports it only when the
 * value rises. Handler lists change through lock-free compare-and-swap loops, and the cancelled
 * flag is read only by OnTaskCompleted, where it suppresses the handlers.
 */
using System;
using System.Threading.Tasks;

using MongoDB.Bson;

internal sealed class LoadOperation
{
    private int progress;
    private bool cancelled = false;


    private CompletedCallback completedHandlers;
    private ResultHandler progressHandlers;


    /// <summary>
    /// Set by the load task: result holds what LoadUser returned, and failure stays null unless
    /// LoadUser threw, in which case result is null.
    /// </summary>
    private IDatabaseAware result;
    private Exception failure;


    private readonly IUserEditor editor;
    private readonly IDocumentEntry entry;
    private readonly QueryState query;

    private Task task;


    internal LoadOperation(IUserEditor editor, QueryState query)
    {
        if(editor == null)
        {
            throw new ArgumentNullException(nameof(editor));
        }

        if (query == null)
        {
            throw new ArgumentNullException(nameof(query));
        }

        this.editor = editor;
        entry = editor.GetEntry();
        this.query = query;
    }


    internal Task StartLoad()
    {
        SetProgress(0);

        // Created unstarted so the continuation is attached first; exceptions from LoadUser are
        // caught and stored, so the task never faults and WaitFor does not throw for a failed
        // load.
        task = new Task(() =>
        {
            try
            {
                result = editor.LoadUser(query);
            } catch (Exception ex)
            {
                result = null;
                failure = ex;
            }
        });

        // Throws InvalidOperationException when the calling thread has no synchronization context,
        // such as a plain thread-pool thread; completion handlers run on the context captured
        // here.
        TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        task.ContinueWith(OnTaskCompleted, scheduler);
        task.Start();

        // Polling is a separate thread-pool task, not part of the returned task, so waiting on the
        // returned task does not wait for polling to end.
        Task.Factory.StartNew(PollProgress);

        return task;
    }


    /// <summary>
    /// Missing or wrongly typed fields leave progress unchanged. A totalIndexSize of 300 over a
    /// storageSize of 1200 gives 300 / 1200.0 * 100 = 25, while 299 gives 24.9, truncated to 24.
    /// Handlers called here run on the polling thread, not on the captured context.
    /// </summary>
    private void UpdateProgress(BsonDocument status)
    {
        BsonValue operations;
        if(!status.TryGetValue("$collStats", out operations) || !operations.IsBsonArray)
        {
            return;
        }

        BsonDocument operation = FindOperation(operations.AsBsonArray);
        if (operation == null)
        {
            return;
        }

        BsonValue statsValue;
        if (!operation.TryGetValue("storageStats", out statsValue) || !statsValue.IsBsonDocument)
        {
            return;
        }

        BsonDocument stats = statsValue.AsBsonDocument;

        BsonValue indexSizeValue;
        BsonValue storageSizeValue;

        if(!stats.TryGetValue("totalIndexSize", out indexSizeValue) || !indexSizeValue.IsNumeric ||
            !stats.TryGetValue("storageSize", out storageSizeValue) || !storageSizeValue.IsNumeric)
        {
            return;
        }

        long storageSize = BsonConverter.ToLongValue(storageSizeValue);
        if (storageSize == 0) return;

        int percent = (int)(BsonConverter.ToLongValue(indexSizeValue) / (double)storageSize * 100);
        if (percent <= GetProgress())
        {
            return;
        }

        SetProgress(percent);
        progressHandlers?.Invoke(this);
    }


    /// <summary>
    /// Returns the first document that the version-dependent matcher accepts, or null; non-document
    /// entries are skipped.
    /// </summary>
    private BsonDocument FindOperation(BsonArray operations)
    {
        foreach (BsonValue operation in operations)
        {
            if (operation.IsBsonDocument)
            {
                bool matches;

                if(entry.GetClusterSettings().GetLogger().IsAtLeast3_6())
                {
                    matches = MatchesOperationDescription(operation.AsBsonDocument);
                } else if (entry.GetClusterSettings().GetLogger().IsAtLeast3())
                {
                    matches = MatchesCommand(operation.AsBsonDocument);
                } else
                {
                    matches = MatchesQuery(operation.AsBsonDocument);
                }
                
                if (matches)
                {
                    return operation.AsBsonDocument;
                }
            }
        }

        return null;
    }


    private bool MatchesOperationDescription(BsonDocument operation)
    {
        BsonValue description;
        if (!operation.TryGetValue("operationDescription", out description) || !description.IsBsonDocument)
        {
            return false;
        }

        BsonValue indexes;
        // Only an indexes array of exactly one document counts, so an operation on two indexes
        // never matches.
        if (!description.AsBsonDocument.TryGetValue("indexes", out indexes) || !indexes.IsBsonArray || indexes.AsBsonArray.Count != 1 || !indexes.AsBsonArray[0].IsBsonDocument)
        {
            return false;
        }

        BsonValue name;
        if (!indexes.AsBsonArray[0].AsBsonDocument.TryGetValue("name", out name) || !name.IsString)
        {
            return false;
        }

        return name.AsString == query.GetName();
    }


    private bool MatchesCommand(BsonDocument operation)
    {
        BsonValue command;
        if (!operation.TryGetValue("command", out command) || !command.IsBsonDocument)
        {
            return false;
        }

        BsonValue indexes;
        if (!command.AsBsonDocument.TryGetValue("indexes", out indexes) || !indexes.IsBsonArray || indexes.AsBsonArray.Count != 1 || !indexes.AsBsonArray[0].IsBsonDocument)
        {
            return false;
        }

        BsonValue name;
        if (!indexes.AsBsonArray[0].AsBsonDocument.TryGetValue("name", out name) || !name.IsString)
        {
            return false;
        }

        return name.AsString == query.GetName();
    }


    private bool MatchesQuery(BsonDocument operation)
    {
        BsonValue queryValue;
        if (!operation.TryGetValue("query", out queryValue) || !queryValue.IsBsonDocument)
        {
            return false;
        }

        BsonValue filter;
        if (!queryValue.AsBsonDocument.TryGetValue("filter", out filter) || !filter.IsString)
        {
            return false;
        }

        // The filter must equal both tooltips joined by "::": an entry tooltip a and an editor
        // tooltip b require exactly a::b.
        if (filter.AsString != entry.GetTooltip() + "::" + editor.GetTooltip())
        {
            return false;
        }

        BsonValue name;
        if (!queryValue.AsBsonDocument.TryGetValue("name", out name) || !name.IsString)
        {
            return false;
        }

        return name.AsString == query.GetName();
    }


    /// <summary>
    /// Depends on StartLoad having run, since task is assigned only there; false means the load was
    /// still running when the time ran out.
    /// </summary>
    internal bool WaitFor(int milliseconds)
    {
        return task.Wait(milliseconds);
    }


    internal QueryState GetOptions()
    {
        return query;
    }


    internal Exception GetFailure()
    {
        return failure;
    }


    internal IDatabaseAware GetResult()
    {
        return result;
    }


    internal int GetProgress()
    {
        return progress;
    }


    private void SetProgress(int value)
    {
        progress = value;
    }


    internal bool IsCancelled()
    {
        return cancelled;
    }


    internal void SetCancelled(bool value)
    {
        cancelled = value;
    }


    internal void AddCompletedHandler(CompletedCallback handler)
    {
        CompletedCallback current = completedHandlers;
        CompletedCallback previous;

        // If another thread replaced the list between the read and the swap, CompareExchange
        // returns the newer list and the combine is redone on it, so no concurrent change is lost.
        do
        {
            previous = current;
            CompletedCallback combined = (CompletedCallback)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref completedHandlers, combined, previous);

        } while (current != previous);
    }


    internal void RemoveCompletedHandler(CompletedCallback handler)
    {
        CompletedCallback current = completedHandlers;
        CompletedCallback previous;

        do
        {
            previous = current;
            // Delegate.Remove drops the last occurrence of handler; removing a handler that was
            // never added leaves the list as it was.
            CompletedCallback combined = (CompletedCallback)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref completedHandlers, combined, previous);

        } while (current != previous);
    }


    internal void AddProgressHandler(ResultHandler handler)
    {
        ResultHandler current = progressHandlers;
        ResultHandler previous;

        do
        {
            previous = current;
            ResultHandler combined = (ResultHandler)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressHandlers, combined, previous);

        } while (current != previous);
    }


    internal void RemoveProgressHandler(ResultHandler handler)
    {
        ResultHandler current = progressHandlers;
        ResultHandler previous;

        do
        {
            previous = current;
            ResultHandler combined = (ResultHandler)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressHandlers, combined, previous);

        } while (current != previous);
    }


    private void OnTaskCompleted(Task completedTask)
    {
        // A cancelled operation fires no handlers; a failed load fires the completion handlers but
        // leaves progress where polling left it rather than setting it to 100.
        if(!IsCancelled())
        {
            if (failure == null)
            {
                SetProgress(100);
                progressHandlers?.Invoke(this);
            }

            completedHandlers?.Invoke(this);
        }
    }


    private void PollProgress()
    {
        while (!task.IsCompleted)
        {
            // The two-second wait both spaces the polls and ends the loop as soon as the load
            // finishes.
            if(task.Wait(2000))
            {
                break;
            }

            try
            {
                BsonDocument status;
                if (entry.GetClusterSettings().GetLogger().IsAtLeast3())
                {
                    status = entry.GetClusterSettings().RunCommand(new BsonDocument("tableRename", new BsonDocument("previousName", editor.GetTooltip())));
                } else
                {
                    status = entry.GetStats();
                }

                UpdateProgress(status);
            } catch (Exception)
            {
                break;
            }
        }
    }
}
