/*
 * Connects a page document store to a cursor session view. Process stores both objects, subscribes
 * to five store events and ten view events, binds seven store values to view items, and then
 * pushes the first query options. View events turn into store calls, with SelectionScope and
 * CursorMode converted to store types on the way. Store events send batches, fonts, view settings,
 * column order and the read-only state back to the view. OnClosed removes each subscription and
 * clears both fields, so Process must run before any handler can fire.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

sealed class DocumentCollectionBinder : IRequestProcessor {
	/// <summary>
	/// Set by Process and cleared by OnClosed. Every instance handler reads this field or _view
	/// without a null check.
	/// </summary>
	private IPageDocumentStore _presenter;

	private ICursorSession _view;

	public DocumentCollectionBinder() : base() {
		// empty
	}

	public void Process(IPageDocumentStore presenter, ICursorSession view) {
		// A null argument throws before any handler is registered. A null view still leaves
		// _presenter assigned.
		_presenter = presenter ?? throw new ArgumentNullException(StringLookup.GetString(-1399424664));
		_view = view ?? throw new ArgumentNullException(StringLookup.GetString(-1399424653));

		// These store events drive the view. Batches append rows, progress shows the loaded state,
		// start applies the font, and page completion refreshes the whole view.
		_presenter.AddCompleteHandler(new PageCompletedHandler(OnPageCompleted));
		_presenter.AddProgressHandler(new StringHandler2(OnProgress));
		_presenter.AddErrorHandler(new BatchHandler(OnBatchLoaded));
		_presenter.AddStartHandler(new StartHandler(OnStarted));
		_presenter.AddCloseHandler(new CompletedHandler(OnClosed));

		// Seven one-time bindings pair store values with view items: two queries, the cursor and
		// four option fields.
		BindingExtensions3.BindEditor(_presenter.GetFirstQuery(), _view.PrimaryItemHandle);
		BindingExtensions3.BindEditor(_presenter.GetSecondQuery(), _view.SecondaryItemHandle);
		BindingExtensions22.BindOptions(_presenter.GetThirdField(), _view.get_FirstOptionsItem());
		BindingExtensions22.BindOptions(_presenter.GetFourthField(), _view.get_SecondOptionsItem());
		BindingExtensions3.BindEditor(_presenter.GetCursor(), _view.EditorItem);
		BindingExtensions22.BindOptions(_presenter.GetFirstField(), _view.AddItem);
		BindingExtensions22.BindOptions(_presenter.GetSecondField(), _view.RemoveItem);

		// These view events only forward their arguments to the store. Scope and mode enums are
		// converted first where the store uses its own types.
		_view.AddContentChangedHandler(new DocumentHandler4(OnInsertDocument));
		_view.AddPreviewHandler(new DocumentHandler2(OnUpdateDocument));
		_view.AddSelectionHandler(new PageBatchHandler(OnDeleteByIds));
		_view.AddDocumentLoadedHandler(new DocumentTransformHandler(OnFindDocument));
		_view.AddDocumentSavedHandler(new DocumentFieldHandler(OnFieldSet));
		_view.AddDocumentDeletedHandler(new BsonDocumentHandler(OnFlagFieldSet));
		_view.AddDocumentEditedHandler(new TitleHandler(OnDeleteByName));
		_view.AddDocumentSelectedHandler(new FieldChangedHandler(OnValueSet));
		_view.AddJsonImportHandler(new DocumentLoader(OnFindAll));
		_view.AddViewModeHandler(new FnHandler(OnViewModeChanged));

		// Pushes the store's current options so the view matches it before the first page
		// completes.
		UpdateQueryOptions();
	}

	/// <summary>
	/// Converts the view's CursorMode to the store's CredentialSet. An unmapped mode throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	private void OnViewModeChanged(CursorMode value) {
		_presenter.SetCredentials(ToCredentialSet(value));
	}

	private void OnFlagFieldSet(BsonDocument settings,
								string path,
								bool value,
								SelectionScope isValueForThisFile) {

		_presenter.SetFlagField(settings, path, value, ToExportScope(isValueForThisFile));
	}

	private void OnFieldSet(BsonDocument settings, string path, BsonValue value) {
		_presenter.SetField(settings, path, value);
	}

	private BsonDocument OnFindDocument(BsonDocument settings,
										string path,
										BsonValue value,
										SelectionScope isValueForThisFile) {

		return _presenter.FindDocument(settings, path, value, ToExportScope(isValueForThisFile));
	}

	private void OnDeleteByIds(IEnumerable<BsonValue> id) {
		_presenter.DeleteByIds(id);
	}

	private void OnUpdateDocument(BsonDocument document) {
		_presenter.UpdateDocument(document);
	}

	private void OnInsertDocument(BsonDocument document) {
		_presenter.InsertDocument(document);
	}

	/// <summary>
	/// Undoes each subscription made in Process, including this close handler, and then drops both
	/// references.
	/// </summary>
	private void OnClosed() {
		_presenter.RemoveCompleteHandler(new PageCompletedHandler(OnPageCompleted));
		_presenter.RemoveProgressHandler(new StringHandler2(OnProgress));
		_presenter.RemoveErrorHandler(new BatchHandler(OnBatchLoaded));
		_presenter.RemoveStartHandler(new StartHandler(OnStarted));
		_presenter.RemoveCloseHandler(new CompletedHandler(OnClosed));

		_view.RemoveContentChangedHandler(new DocumentHandler4(OnInsertDocument));
		_view.RemovePreviewHandler(new DocumentHandler2(OnUpdateDocument));
		_view.RemoveSelectionHandler(new PageBatchHandler(OnDeleteByIds));
		_view.RemoveDocumentLoadedHandler(new DocumentTransformHandler(OnFindDocument));
		_view.RemoveDocumentSavedHandler(new DocumentFieldHandler(OnFieldSet));
		_view.RemoveDocumentDeletedHandler(new BsonDocumentHandler(OnFlagFieldSet));
		_view.RemoveDocumentEditedHandler(new TitleHandler(OnDeleteByName));
		_view.RemoveDocumentSelectedHandler(new FieldChangedHandler(OnValueSet));
		_view.RemoveJsonImportHandler(new DocumentLoader(OnFindAll));
		_view.RemoveViewModeHandler(new FnHandler(OnViewModeChanged));

		_view = null;
		_presenter = null;
	}

	private IList<BsonDocument> OnFindAll(string timeZonedatabsePath) {
		return _presenter.FindAll(timeZonedatabsePath);
	}

	/// <summary>
	/// The batch and the total count are passed together, so the view can size itself from
	/// totalCount while rows arrive in parts.
	/// </summary>
	private void OnBatchLoaded(IEnumerable<BsonDocument> value, int totalCount) {
		_view.AppendDocuments(value, totalCount);
	}

	/// <summary>
	/// The path argument is not passed on. The view only receives a ShowLoaded signal.
	/// </summary>
	private void OnProgress(string path) {
		_view.ShowLoaded();
	}

	/// <summary>
	/// Clears old content first, then refreshes the options, font, view settings and column order.
	/// The read-only state is taken from IsValid.
	/// </summary>
	private void OnPageCompleted() {
		_view.ClearContent();
		UpdateQueryOptions();
		_view.ApplyFont(_presenter.GetDescription(), _presenter.GetSize());
		_view.ApplyViewSettings(_presenter.GetViewSettings());
		_view.SetColumnOrder(_presenter.GetNames());
		_view.SetReadOnly(_presenter.IsValid());
	}

	/// <summary>
	/// Builds a new ExportOptions2 on each call from eight store values. The sort and credential
	/// values are converted to view enums.
	/// </summary>
	private void UpdateQueryOptions() {
		ICursorSession view = _view;
		ExportOptions2 data = new();

		data.SetTrimValues(_presenter.IsOpen());
		data.SetWriteBom(_presenter.IsClosed());
		data.SetQuoteAll(_presenter.IsEmpty());
		data.SetKind(_presenter.GetKind());
		data.SetTimeMode(_presenter.GetStatus());
		data.SetChunkSize(_presenter.GetTotal());
		data.SetMode(ToSortOrder(_presenter.GetInfo()));
		data.SetLevel(ToCursorMode(_presenter.GetCredentials()));

		view.ApplyQueryOptions(data);
	}

	/// <summary>
	/// Only the font is applied at start. The other view state waits for OnPageCompleted.
	/// </summary>
	private void OnStarted() {
		_view.ApplyFont(_presenter.GetDescription(), _presenter.GetSize());
	}

	/// <summary>
	/// Maps each SortMode to the SortOrder of the same name. Any other value throws.
	/// </summary>
	private static SortOrder ToSortOrder(SortMode orderByOption) {
		return orderByOption switch {
			SortMode.Unsorted => SortOrder.Unsorted,
			SortMode.Name => SortOrder.Name,
			SortMode.ProjectionAndName => SortOrder.ProjectionAndName,
			_ => throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399423354), orderByOption, null)
		};
	}

	/// <summary>
	/// Unknown values fall back to Canonical rather than throwing, so UpdateQueryOptions never
	/// fails on this value. ToCredentialSet, the reverse mapping, throws instead.
	/// </summary>
	private static CursorMode ToCursorMode(CredentialSet bsonOption) {
		return bsonOption switch {
			CredentialSet.MongoDBExtendedJson => CursorMode.Canonical,
			CredentialSet.RelaxedJSON => CursorMode.Relaxed,
			CredentialSet.ShellJavaScriptSerializer => CursorMode.Shell,

			_ => CursorMode.Canonical
		};
	}

	private static CredentialSet ToCredentialSet(CursorMode bsonOption) {
		return bsonOption switch {
			CursorMode.Canonical => CredentialSet.MongoDBExtendedJson,
			CursorMode.Relaxed => CredentialSet.RelaxedJSON,
			CursorMode.Shell => CredentialSet.ShellJavaScriptSerializer,

			_ => throw new ArgumentOutOfRangeException(nameof(bsonOption), bsonOption, null)
		};
	}

	/// <summary>
	/// Maps Current, All and Filtered one to one. Any other value throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	private static ExportScope ToExportScope(SelectionScope isValueForCurrentFile) {
		return isValueForCurrentFile switch {
			SelectionScope.Current => ExportScope.Current,
			SelectionScope.All => ExportScope.All,
			SelectionScope.Filtered => ExportScope.Filtered,
			_ => throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399423351), isValueForCurrentFile, null)
		};
	}

	private void OnDeleteByName(string searchText) {
		_presenter.DeleteByName(searchText);
	}

	private void OnValueSet(string timeZonedatabsePath, BsonValue timeDateTimeValue) {
		_presenter.SetValue(timeZonedatabsePath, timeDateTimeValue);
	}
}
