/*
 * Contract for a grid session over BsonDocument results. It clears content, appends documents from
 * a start offset, and applies query options, font, read-only, editable, column order and service
 * mode. It exposes its toolbar items and lets listeners subscribe to content, preview, selection,
 * load, save, delete, edit, select, JSON import and view-mode events, each through an Add method
 * with a matching Remove. It is IDisposable, so its owner disposes it.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal interface ICursorSession : IDisposable
{
	void ClearContent();

	void ShowLoaded();

	void AppendDocuments(IEnumerable<BsonDocument> documents, int start);

	void ApplyQueryOptions(ExportOptions2 options);

	void ApplyFont(string fontName, int size);

	void SetReadOnly(bool value);

	void SetEditable(bool value);

	void SetColumnOrder(IEnumerable<string> columns);

	void SetServiceMode(bool value);

	/// <summary>
	/// Read-only handles on the session's toolbar items.
	/// </summary>
	ButtonSet PrimaryItemHandle { get; }

	ButtonSet SecondaryItemHandle { get; }

	SpinBinding EditorItem { get; }

	IColumnView AddItem { get; }

	IColumnView RemoveItem { get; }

	IColumnView SaveItem { get; }

	IColumnView RefreshItem { get; }

	IColumnView PreviousNavItem { get; }

	IColumnView NextNavItem { get; }

	/// <summary>
	/// Each event has its own delegate type, so an Add or Remove method accepts only handlers of
	/// that exact signature.
	/// </summary>
	void AddContentChangedHandler(DocumentHandler4 handler);

	void RemoveContentChangedHandler(DocumentHandler4 handler);

	void AddPreviewHandler(DocumentHandler2 handler);

	void RemovePreviewHandler(DocumentHandler2 handler);

	void AddSelectionHandler(PageBatchHandler handler);

	void RemoveSelectionHandler(PageBatchHandler handler);

	/// <summary>
	/// DocumentTransformHandler returns a BsonDocument, so a document-loaded subscriber hands a
	/// document back rather than only observing it.
	/// </summary>
	void AddDocumentLoadedHandler(DocumentTransformHandler handler);

	void RemoveDocumentLoadedHandler(DocumentTransformHandler handler);

	void AddDocumentSavedHandler(DocumentFieldHandler handler);

	void RemoveDocumentSavedHandler(DocumentFieldHandler handler);

	void AddDocumentDeletedHandler(BsonDocumentHandler handler);

	void RemoveDocumentDeletedHandler(BsonDocumentHandler handler);

	void AddDocumentEditedHandler(TitleHandler handler);

	void RemoveDocumentEditedHandler(TitleHandler handler);

	void AddDocumentSelectedHandler(FieldChangedHandler handler);

	void RemoveDocumentSelectedHandler(FieldChangedHandler handler);

	void AddJsonImportHandler(DocumentLoader handler);

	void RemoveJsonImportHandler(DocumentLoader handler);

	void AddViewModeHandler(FnHandler handler);

	void RemoveViewModeHandler(FnHandler handler);
}
