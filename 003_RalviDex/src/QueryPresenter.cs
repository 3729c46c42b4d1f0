/*
 * Connects a bulk-writer model to a collection-writing view in both directions. Bind checks and
 * stores both objects, subscribes four handlers on the model and nine on the view, and binds the
 * writer texts and reader settings. Unbind removes the same thirteen handlers and relies on the
 * fields Bind stored. Model events refresh the view's write options, count, names and flags, or
 * insert documents. View events are forwarded to the model as inserts, updates, removals and
 * finds, with NodeState converted to ViewMatchMode where a match mode is needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal class QueryPresenter : ILifetimeRegistry {
	private IBulkWriter model;
	private ICollectionWriter view;

	/// <summary>
	/// Null arguments throw before either field changes.
	/// </summary>
	public void Bind( IBulkWriter model,  ICollectionWriter view) {
		if(model == null) {
			  throw new ArgumentNullException("model");
		}
		if(view == null) {
			  throw new ArgumentNullException("view");
		}
		this.model = model;
		this.view = view;
		this.model.AddCompletedHandler(new ApplyQueryHandler(this.OnCompleted));
		this.model.AddProgressHandler(new NameHandler(this.OnProgress));
		this.model.AddFailedHandler(new DocumentsHandler(this.ShowDocuments));
		this.model.AddCancelHandler(new CountHandler(this.RefreshCount));
		ModelBinder.BindReadOnlyText(this.model.GetWriter(), this.view.Writer());
		ModelBinder.BindReadOnlyText(this.model.GetWriterAlt(), this.view.WriterAlternate());
		ControlBinder.BindView(this.model.GetReader(), this.view.ReaderSettingsPrimary());
		ControlBinder.BindView(this.model.GetReaderAlt(), this.view.ReaderSettingsSecondary());
		this.view.AddWriteHandler(new InsertDocumentHandler(this.OnInsertDocument));
		this.view.AddFlushHandler(new UpdateDocumentHandler(this.OnInsertDocuments));
		this.view.AddCommitHandler(new DeleteDocumentsHandler(this.OnInsertValues));
		this.view.AddRollbackHandler(new ReplaceDocumentHandler(this.OnUpdateValue));
		this.view.AddAbortHandler(new UnsetFieldHandler(this.OnUpdateValues));
		this.view.AddRetryHandler(new SetFlagHandler(this.OnUpdateFlag));
		this.view.AddTimeoutHandler(new NameChangedHandler(this.OnRemoveByName));
		this.view.AddDisposeHandler(new FieldValueHandler(this.OnSetValueByName));
		this.view.AddCloseHandler(new FindHandler(this.FindDocuments));
	}

	/// <summary>
	/// Must follow Bind. Before that, both fields are null and the first call throws
	/// NullReferenceException. The links made by ModelBinder and ControlBinder in Bind are not
	/// removed here.
	/// </summary>
	public void Unbind() {
		this.model.RemoveCompletedHandler(new ApplyQueryHandler(this.OnCompleted));
		this.model.RemoveProgressHandler(new NameHandler(this.OnProgress));
		this.model.RemoveFailedHandler(new DocumentsHandler(this.ShowDocuments));
		this.model.RemoveCancelHandler(new CountHandler(this.RefreshCount));
		this.view.RemoveWriteHandler(new InsertDocumentHandler(this.OnInsertDocument));
		this.view.RemoveFlushHandler(new UpdateDocumentHandler(this.OnInsertDocuments));
		this.view.RemoveCommitHandler(new DeleteDocumentsHandler(this.OnInsertValues));
		this.view.RemoveRollbackHandler(new ReplaceDocumentHandler(this.OnUpdateValue));
		this.view.RemoveAbortHandler(new UnsetFieldHandler(this.OnUpdateValues));
		this.view.RemoveRetryHandler(new SetFlagHandler(this.OnUpdateFlag));
		this.view.RemoveTimeoutHandler(new NameChangedHandler(this.OnRemoveByName));
		this.view.RemoveDisposeHandler(new FieldValueHandler(this.OnSetValueByName));
		this.view.RemoveCloseHandler(new FindHandler(this.FindDocuments));
	}

	/// <summary>
	/// The view's find request is answered with the model's documents for the given pipeline
	/// string.
	/// </summary>
	private IList<BsonDocument> FindDocuments( string pipeline) {
		return this.model.GetDocuments(pipeline);
	}

	private void ShowDocuments( IEnumerable<BsonDocument> results) {
		this.view.InsertDocuments(results);
	}

	/// <summary>
	/// The progress text is not used; the handler only calls the view's EndWrite.
	/// </summary>
	private void OnProgress( string value) {
		this.view.EndWrite();
	}

	/// <summary>
	/// Fills a WriteOptions from the model's bulk, ordered, acknowledged, write-mode, read-mode,
	/// batch-size and level values, then applies it as a class map. Unlike FilterPresenter, this
	/// version also sets Depth, from the batch size. It ends by updating count, error flag, names
	/// and the has-more flag.
	/// </summary>
	private void OnCompleted() {
		this.view.BeginWrite();
		ICollectionWriter writer = this.view;
		WriteOptions options = new WriteOptions();
		options.Overwrite = this.model.IsBulk();
		options.Append = this.model.IsOrdered();
		options.Recursive = this.model.IsAcknowledged();
		options.Mode = this.model.GetWriteMode();
		options.Compression = this.model.GetReadMode();
		options.Depth = this.model.GetBatchSize();
		options.Severity = QueryPresenter.ToSeverity(this.model.GetLevel());
		writer.ApplyClassMap(options);
		this.view.SetLimitValue(this.model.GetName(), this.model.GetCount());
		this.view.SetFlagTwo(this.model.HasErrors());
		this.view.SetNames(this.model.GetNames());
		this.view.SetFlagOne(this.model.HasMore());
	}

	/// <summary>
	/// Refreshes only name and count.
	/// </summary>
	private void RefreshCount() {
		this.view.SetLimitValue(this.model.GetName(), this.model.GetCount());
	}

	/// <summary>
	/// Example: FieldsOrder.Descending gives Severity.High; any value outside the three named
	/// members throws, with that value attached.
	/// </summary>
	private static Severity ToSeverity( FieldsOrder value) {
		switch(value) {
		case FieldsOrder.None: {
			return Severity.Low;
		}
		case FieldsOrder.Ascending: {
			return Severity.Medium;
		}
		case FieldsOrder.Descending: {
			return Severity.High;
		}
		default: {
			  throw new ArgumentOutOfRangeException("value", value, null);
		}
		}
	}

	/// <summary>
	/// Maps the three node states to match modes: Unchecked to Exact, Checked to Partial,
	/// Indeterminate to Any. Any other value throws.
	/// </summary>
	private static ViewMatchMode ToMatchMode( NodeState value) {
		switch(value) {
		case NodeState.Unchecked: {
			return ViewMatchMode.Exact;
		}
		case NodeState.Checked: {
			return ViewMatchMode.Partial;
		}
		case NodeState.Indeterminate: {
			return ViewMatchMode.Any;
		}
		default: {
			  throw new ArgumentOutOfRangeException("value", value, null);
		}
		}
	}

	private void OnRemoveByName( string value) {
		this.model.RemoveByName(value);
	}

	private void OnSetValueByName( string columnName,  BsonValue filterValue) {
		this.model.SetValueByName(columnName, filterValue);
	}

	private void OnInsertDocument( BsonDocument document) {
		this.model.InsertDocument(document);
	}

	private void OnInsertDocuments( BsonDocument document) {
		this.model.InsertDocuments(document);
	}

	private void OnInsertValues( IEnumerable<BsonValue> values) {
		this.model.InsertValues(values);
	}

	/// <summary>
	/// The node state is converted before the call, and the model's updated document is returned to
	/// the view.
	/// </summary>
	private BsonDocument OnUpdateValue( BsonValue id,  string fieldName,  BsonValue value,  NodeState state) {
		return this.model.UpdateValue(id, fieldName, value, QueryPresenter.ToMatchMode(state));
	}

	private void OnUpdateValues( BsonValue id,  string fieldName,  BsonValue value) {
		this.model.UpdateValues(id, fieldName, value);
	}

	/// <summary>
	/// Uses the same NodeState to ViewMatchMode conversion as OnUpdateValue, but returns nothing.
	/// </summary>
	private void OnUpdateFlag( BsonValue id,  string fieldName,  bool flag,  NodeState state) {
		this.model.UpdateFlag(id, fieldName, flag, QueryPresenter.ToMatchMode(state));
	}
}
