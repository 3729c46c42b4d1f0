/*
 * Forwards each query to the IConfigPresenter service for export under a target name. The four
 * typed handlers wrap a store or collection handle, with optional query, options and sort
 * documents, in a MongoDocumentQuery and use the node title as the target. SetChangeContext passes
 * its source unchanged and uses the listener name as the target.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class ResultWindowSink : IDocumentChangeListener
{
    #region Fields

    private string _resultTargetName;
    private readonly IDiContainer diContainer;

    #endregion

    #region Construction

    public ResultWindowSink(IDiContainer diContainer)
    {
        if (diContainer == null)
            throw new ArgumentNullException("diContainer");

        this.diContainer = diContainer;
        // Default target name for sources passed to SetChangeContext; SetListenerName can replace
        // it later.
        SetListenerName("result");
    }

    #endregion

    #region Methods

    public void OnEntityAdded(IMongoStore nodeParam)
    {
        Start(new MongoDocumentQuery(nodeParam), nodeParam.Title);
    }

    public void OnDocumentAdded(ICollectionHandle nodeParam)
    {
        Start(new MongoDocumentQuery(nodeParam), nodeParam.Title);
    }

    public void OnEntityChanged(IMongoStore nodeParam, BsonDocument queryParam, BsonDocument otherOptions, BsonDocument sortParam)
    {
        Start(new MongoDocumentQuery(nodeParam, queryParam, otherOptions, sortParam), nodeParam.Title);
    }

    public void OnDocumentChanged(ICollectionHandle nodeParam, BsonDocument queryParam, BsonDocument otherOptions, BsonDocument sortParam)
    {
        Start(new MongoDocumentQuery(nodeParam, queryParam, otherOptions, sortParam), nodeParam.Title);
    }

    /// <summary>
    /// Explicit implementation, so callers reach it only through an IDocumentChangeListener
    /// reference.
    /// </summary>
    void IDocumentChangeListener.SetChangeContext(IDocumentSource statement)
    {
        Start(statement, GetListenerName());
    }

    private void Start(IDocumentSource statement, string targetName)
    {
        this.diContainer.At<IConfigPresenter>().GetService().ExportData(statement, targetName);
    }

    #endregion

    #region Properties

    public string GetListenerName()
    {
        return this._resultTargetName;
    }

    public void SetListenerName(string value)
    {
        this._resultTargetName = value;
    }

    #endregion
}
