/*
 * Contract for a batch of BSON documents that are added as a list, flushed and read back. It also
 * has an enabled toggle, ready, closed and connected checks, and accessors for options, platform,
 * credentials, name and count. Change observers and reset-all handlers each get a matching add and
 * remove pair.
 */
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal interface IDocumentBatch2
{
    void AddDocuments(IList<BsonDocument> documents);
    void Flush();
    IList<BsonDocument> GetDocuments2();
    bool IsEnabled();
    void SetEnabled(bool enabled);
    IEditorState GetOptions();
    bool IsReady();
    bool IsClosed();
    bool IsConnected();
    Platform GetPlatform();
    TimeKind GetCursor();
    SortMode GetResult();
    CredentialSet GetCredentials();
    string GetName();
    int GetCount();
    void Attach(ChangeObserver observer);
    void Detach(ChangeObserver observer);
    void AddResetAllHandler(ResetAllHandler handler);
    void RemoveResetAllHandler(ResetAllHandler handler);
}
