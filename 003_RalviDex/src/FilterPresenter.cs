/*
 * Forwards a result set's state to a document-writing view. WriteRecord must be called first: it
 * stores both objects, binds the reader settings, and subscribes to state and next events. A
 * Loaded state pushes write options, name, count and documents to the view; Closed detaches both
 * handlers.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal class FilterPresenter : IRecordWriter {
	private IResultSet model;
	private IDocumentWriter2 view;

	/// <summary>
	/// Both arguments are checked before any field is set, so a null argument leaves the presenter
	/// unbound.
	/// </summary>
	public void WriteRecord( IResultSet model,  IDocumentWriter2 view) {
		if(model == null) {
			  throw new ArgumentNullException("model");
		}
		if(view == null) {
			  throw new ArgumentNullException("view");
		}
		this.model = model;
		this.view = view;
		ControlBinder.BindView(this.model.GetReader(), this.view.ReaderSettings());
		this.model.AddHandler(new StateHandler(this.OnStateChanged));
		this.model.AddNextHandler(new LayoutHandler(this.OnNext));
	}

	/// <summary>
	/// Any state other than Closed or Loaded throws ArgumentOutOfRangeException.
	/// </summary>
	private void OnStateChanged( StateEventArgs value) {
		switch(value.GetState()) {
		case PresenterState.Closed: {
			this.model.RemoveHandler(new StateHandler(this.OnStateChanged));
			this.model.RemoveNextHandler(new LayoutHandler(this.OnNext));
			return;
		}
		case PresenterState.Loaded: {
			IDocumentWriter2 writer = this.view;
			WriteOptions options = new WriteOptions();
			options.Overwrite = this.model.HasNext();
			options.Append = this.model.IsComplete();
			options.Recursive = this.model.IsValid();
			options.Mode = this.model.GetMode();
			options.Compression = this.model.GetReadMode();
			options.Severity = FilterPresenter.ToSeverity(this.model.GetLevel());
			writer.ApplyDocumentMap(options);
			this.view.SetNameAndCount(this.model.GetName(), this.model.GetCount());
			this.view.InsertManyDocuments(this.model.GetDocuments(), this.model.IsEmpty());
			return;
		}
		}
		throw new ArgumentOutOfRangeException();
	}

	/// <summary>
	/// Example: FieldsOrder.Ascending gives Severity.Medium; a value outside the three named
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
	/// Only name and count are refreshed here, not options or documents.
	/// </summary>
	private void OnNext() {
		this.view.SetNameAndCount(this.model.GetName(), this.model.GetCount());
	}
}
