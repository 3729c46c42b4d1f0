using System;
using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// Base de clase para clases import massive
/// </summary>
internal abstract class DocumentProcessorBase {
    /// <summary>
    /// evento para parrar la carga
    /// </summary>
    private DocumentFilterHandler callback;

    /// <summary>
    /// Cancela la tarea
    /// </summary>
    private volatile bool cancelled;

    private int processed;

    /// <summary>
    /// Called once before the first document, even when the sequence is empty.
    /// </summary>
    protected abstract void OnStarting();

    /// <summary>
    /// Runs from finally, so it also runs after cancellation or an exception from OnDocument.
    /// </summary>
    protected abstract void OnCompleted();

    protected abstract void OnDocument(BsonDocument document);

    public void Process(IEnumerable<BsonDocument> documents) {
        processed = 0;
        cancelled = false;
        OnStarting();
        try {
            // A document is counted only after OnDocument returns, so a throwing document is never
            // counted.
            foreach (var document in documents) {
                OnDocument(document);
                processed++;
                if (callback != null) {
                    // A handler that sets stop ends the run after this document; the flag is
                    // cleared when the next run starts.
                    callback(document, out var stop);
                    if (stop) {
                        cancelled = true;
                    }
                }

                // Stop may come from another thread. It is read through a volatile field and
                // checked once per document.
                if (cancelled) {
                    break;
                }
            }
        }
        finally {
            OnCompleted();
        }
    }

    /// <summary>
    /// Cancela la operacion
    /// </summary>
    public void Stop() {
        cancelled = true;
    }

    /// <summary>
    /// Lock-free add: retries the compare-exchange until no other thread has replaced the delegate
    /// in between.
    /// </summary>
    public void AddCallback(DocumentFilterHandler handler) {
        DocumentFilterHandler current = callback;
        while (true) {
            var previous = current;
            var combined = (DocumentFilterHandler)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref callback, combined, previous);
            if (current == previous) {
                break;
            }
        }
    }

    public void RemoveCallback(DocumentFilterHandler handler) {
        DocumentFilterHandler current = callback;
        while (true) {
            var previous = current;
            var remaining = (DocumentFilterHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref callback, remaining, previous);
            if (current == previous) {
                break;
            }
        }
    }

    protected int GetProcessed() {
        return processed;
    }
}
