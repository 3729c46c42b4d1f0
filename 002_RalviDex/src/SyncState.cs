/*
 * Mutable holder of sync settings with plain get and set pairs and none of the setters check their
 * input. The tag list is created once and returned by reference, so callers add and remove tags on
 * it directly.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class SyncState {
    private readonly IList<string> tags;

    private int retryCount;

    private int batchSize;

    private string databaseName;

    private string collectionName;

    private string filter;

    private BsonDocument options;

    private DateTime lastRun;

    private string indexName;

    /// <summary>
    /// Inicializa
    /// </summary>
    internal SyncState() {
        // Names default to empty strings, options to null and lastRun to DateTime.MinValue, while
        // filter stays null and retryCount and batchSize stay 0, so callers must handle a null
        // filter and options rather than empty ones.
        tags = new List<string>();
        SetDatabaseName(string.Empty);
        SetCollectionName(string.Empty);
        SetOptions(null);
        SetLastRun(DateTime.MinValue);
        SetIndexName(string.Empty);
    }

    internal IList<string> GetTags() {
        return tags;
    }

    internal int GetRetryCount() {
        return retryCount;
    }

    internal void SetRetryCount(int value) {
        retryCount = value;
    }

    internal int GetBatchSize() {
        return batchSize;
    }

    internal void SetBatchSize(int value) {
        batchSize = value;
    }

    internal string GetDatabaseName() {
        return databaseName;
    }

    internal void SetDatabaseName(string value) {
        databaseName = value;
    }

    internal string GetCollectionName() {
        return collectionName;
    }

    internal void SetCollectionName(string value) {
        collectionName = value;
    }

    internal string GetFilter() {
        return filter;
    }

    internal void SetFilter(string value) {
        filter = value;
    }

    internal BsonDocument GetOptions() {
        return options;
    }

    internal void SetOptions(BsonDocument value) {
        options = value;
    }

    internal DateTime GetLastRun() {
        return lastRun;
    }

    internal void SetLastRun(DateTime value) {
        lastRun = value;
    }

    internal string GetIndexName() {
        return indexName;
    }

    internal void SetIndexName(string value) {
        indexName = value;
    }
}
