/*
 * Holds a set of INodeBase documents. SetDocuments loads them from an array, UpdateDocument
 * applies one change with its ChangeKind, and ClearDocuments empties the set. Reads go through
 * GetDocuments and GetCurrentDocument, and selection is set per document.
 */
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IDocumentCollectionEditor {
    void SetOwner( INodeView owner );
    void UpdateDocument( INodeBase dataItem, ChangeKind kind );
    /// <summary>
    /// Removal takes a MenuNode, not the INodeBase used by the other members.
    /// </summary>
    void RemoveDocument( MenuNode node );
    void ClearDocuments();
    void SetDocuments( INodeBase[] dataItems );
    IEnumerable<INodeBase> GetDocuments();
    INodeBase GetCurrentDocument();
    void SetDocumentSelected( INodeBase dataItem, bool selected );
    void AddSelectHandler( TwHandler handler );
    void RemoveSelectHandler( TwHandler handler );
    void AddCloseHandler( EntryHandler handler );
    void RemoveCloseHandler( EntryHandler handler );
}
