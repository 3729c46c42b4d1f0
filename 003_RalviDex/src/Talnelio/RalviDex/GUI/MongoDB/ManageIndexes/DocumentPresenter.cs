/*
 * Connects a query model to a document grid view once Bind has run. Model notifications start,
 * stop, fill and re-page the view. The view's edit requests are each forwarded to one model call:
 * insert, update, delete, set field, modify and remove field. When a query starts, the view is
 * started and loaded with display settings read from the model. The sort order and the remove mode
 * are translated into the other side's enums.
 */
using System;
using System.Collections.Generic;


using MongoDB.Bson;
using MongoDB.Driver;

namespace Talnelio.RalviDex.GUI.MongoDB.ManageIndexes
{
    internal class DocumentPresenter : IBinder
    {
        /// <summary>
        /// Both fields stay null until Bind sets them, and every handler below reads them.
        /// </summary>
        private IQueryExecutor model;
        private IBatchWriter view;
        
        public void Bind(IQueryExecutor model, IBatchWriter view)
        {
            if (model == null)
            {
                throw new System.ArgumentNullException("model");
            }

            if (view == null)
            {
                throw new System.ArgumentNullException("view");
            }

            this.model = model;
            this.view = view;

            // Four model notifications. Unbind removes the same four using newly built delegates
            // for the same handler methods.
            this.model.AddStarted(new Delegate58(this.OnQueryStarted));
            this.model.AddFinished(new Delegate59(this.OnQueryFailed));
            this.model.AddChanged(new Delegate60(this.OnDocumentsLoaded));
            this.model.AddFailed(new Delegate61(this.OnPagingChanged));

            // Query and projection text go to the view's writer and reader editors, and the two
            // commands drive the outbox and inbox actions.
            BindingExtensions2.BindLabelEditor(this.model.QueryText(), this.view.Writer());
            BindingExtensions2.BindLabelEditor(this.model.ProjectionText(), this.view.Reader());
            BindingExtensions.BindTo(this.model.ExecuteCommand(), this.view.Outbox());
            BindingExtensions.BindTo(this.model.CancelCommand(), this.view.Inbox());
            // Six view requests, each routed to a handler that makes exactly one model call.
            this.view.AddProgress(new DocumentInsertHandler(this.OnInsertDocument));
            this.view.AddCompleted(new DocumentUpdateHandler(this.OnUpdateDocument));
            this.view.AddError(new DocumentsDeleteHandler(this.OnDeleteDocuments));
            this.view.AddCancelled(new FieldModifyHandler(this.OnModifyField));
            this.view.AddStarted(new FieldSetHandler(this.OnSetField));
            this.view.AddStopped(new FieldRemoveHandler(this.OnRemoveField));
        }
        
        /// <summary>
        /// Calling this before Bind fails because the model field is still null.
        /// </summary>
        public void Unbind()
        {
            this.model.RemoveStarted(new Delegate58(this.OnQueryStarted));
            this.model.RemoveFinished(new Delegate59(this.OnQueryFailed));
            this.model.RemoveChanged(new Delegate60(this.OnDocumentsLoaded));
            this.model.RemoveFailed(new Delegate61(this.OnPagingChanged));
            this.view.RemoveProgress(new DocumentInsertHandler(this.OnInsertDocument));
            this.view.RemoveCompleted(new DocumentUpdateHandler(this.OnUpdateDocument));
            this.view.RemoveError(new DocumentsDeleteHandler(this.OnDeleteDocuments));
            this.view.RemoveCancelled(new FieldModifyHandler(this.OnModifyField));
            this.view.RemoveStarted(new FieldSetHandler(this.OnSetField));
            this.view.RemoveStopped(new FieldRemoveHandler(this.OnRemoveField));
        }
        
        private void OnDocumentsLoaded(IEnumerable<BsonDocument> documents)
        {
            this.view.InsertMany(documents);
        }
        
        /// <summary>
        /// The message is not used; the view is stopped whatever the text says.
        /// </summary>
        private void OnQueryFailed(string message)
        {
            this.view.Stop();
        }

        private void OnQueryStarted()
        {
            // The view is started first. The settings are then gathered into one ViewData and
            // applied in a single Apply call, before paging, wrapping, field selection and edit
            // state are set.
            this.view.Start();
            ViewData viewData = new ViewData();
            viewData.SetAllowPartial(this.model.HasSsl());
            viewData.SetSecondaryPreferred(this.model.HasAuthentication());
            viewData.SetCacheResults(this.model.HasCompression());
            viewData.SetReadPreference(this.model.AuthMode());
            viewData.SetWriteConcern(this.model.DateFormat());
            viewData.SetBatchSize(this.model.PageSize());
            // An unmapped FieldOrder throws here, and the rest of the start-up setup is skipped.
            viewData.SetCursor(DocumentPresenter.ToTargetKind(this.model.SortOrder()));
            this.view.Apply(viewData);
            this.view.Configure(this.model.DatabaseName(), this.model.Limit());
            this.view.SetVerbose(this.model.WrapText());
            this.view.Select(this.model.FieldNames());
            this.view.SetEnabled(this.model.IsEditable());
        }

        private void OnPagingChanged()
        {
            // Resends only the database name and limit, the same Configure call made when a query
            // starts.
            this.view.Configure(this.model.DatabaseName(), this.model.Limit());
        }

        /// <summary>
        /// Maps one-to-one by member name. Any other value, such as an integer cast to FieldOrder
        /// outside its members, throws with the parameter name "value".
        /// </summary>
        private static TargetKind ToTargetKind(FieldOrder order)
        {
            switch (order)
            {
                case FieldOrder.Natural:
                    return TargetKind.Natural;
                case FieldOrder.Ascending:
                    return TargetKind.Ascending;
                case FieldOrder.Descending:
                    return TargetKind.Descending;
                default:
                    throw new ArgumentOutOfRangeException("value", order, null);
            }
        }

        /// <summary>
        /// Used by OnModifyField and OnRemoveField. The mapping pairs members by position, not by
        /// name; for example, rmAll becomes Compact. A new RemoveMode member needs a case here, or
        /// both of those calls throw.
        /// </summary>
        private static ModeKind ToModeKind(RemoveMode mode)
        {
            switch (mode)
            {
                case RemoveMode.rmCurrent:
                    return ModeKind.Default;
                case RemoveMode.rmAll:
                    return ModeKind.Compact;
                case RemoveMode.rmFiltered:
                    return ModeKind.Expanded;
                default:
                    throw new ArgumentOutOfRangeException("value", mode, null);
            }
        }
        
        private void OnInsertDocument(BsonDocument document)
        {
            this.model.InsertDocument(document);
        }

        private void OnUpdateDocument(BsonDocument document)
        {
            this.model.UpdateDocument(document);
        }

        private void OnDeleteDocuments(IEnumerable<BsonValue> ids)
        {
            this.model.DeleteDocuments(ids);
        }

        /// <summary>
        /// The document found by the model is returned to the view unchanged.
        /// </summary>
        private BsonDocument OnModifyField(BsonValue id, string fieldName, BsonValue value, RemoveMode mode)
        {
            return this.model.FindDocument(id, fieldName, value, DocumentPresenter.ToModeKind(mode));
        }
        
        private void OnSetField(BsonValue id, string fieldName, BsonValue value)
        {
            this.model.SetFieldValue(id, fieldName, value);
        }

        /// <summary>
        /// The boolean flag passes through as is; only the mode is translated.
        /// </summary>
        private void OnRemoveField(BsonValue id, string fieldName, bool flag, RemoveMode mode)
        {
            this.model.RemoveField(id, fieldName, flag, DocumentPresenter.ToModeKind(mode));
        }
    }
}
