/*
 * Couples a batch writer (first) to a query builder view (second): writer events refresh the
 * view's enabled state, parts and text, and change events from three column views call reset,
 * flush or commit on the writer. DetachHandlers undoes every constructor subscription, so the two
 * lists must stay matched.
 */
namespace RalviDex
{
	internal sealed class EditorPresenter : ViewPresenterBase<IBatchWriter2, IQueryBuilder2>, IEditorPresenter2, IPresenterBinding<IBatchWriter2, IQueryBuilder2>, IBindingSource<IBatchWriter2, IQueryBuilder2>
	{
		public EditorPresenter(IBatchWriter2 writer, IQueryBuilder2 builder, ViewContext context)
			: base(writer, builder, context)
		{
			GetFirst().AddBatchFinish(OnBatchFinished);
			GetFirst().AddBatchStart(OnBatchStarted);
			GetFirst().AddBatchDone(OnBatchDone);
			GetSecond().GetQueryCount().AddChangeHandler(OnResetRequested);
			GetSecond().GetQueryLimit().AddChangeHandler(OnFlushRequested);
			GetSecond().GetQueryCommit().AddChangeHandler(OnCommitRequested);
			GetSecond().AddQueryCompletion(OnQueryCompleted);
		}

		/// <summary>
		/// Copies the view's token back to the writer, the reverse of what OnBatchStarted does.
		/// </summary>
		private void OnQueryCompleted()
		{
			GetFirst().SetBatchToken(GetSecond().GetQueryToken());
		}

		/// <summary>
		/// Locks the view and shows the writer's current names, documents and status text.
		/// </summary>
		private void OnBatchDone()
		{
			UpdateColumnStates();
			GetSecond().SetQueryEnabled(false);
			GetSecond().SetQueryParts(GetFirst().GetBatchNames(), GetFirst().GetBatchDocuments());
			GetSecond().SetQueryText(GetFirst().GetBatchStatus());
		}

		/// <summary>
		/// Re-enables the view and clears its text, leaving the parts as they were.
		/// </summary>
		private void OnBatchFinished()
		{
			UpdateColumnStates();
			GetSecond().SetQueryEnabled(true);
			GetSecond().SetQueryText(string.Empty);
		}

		/// <summary>
		/// Matches the done handler, except that it passes the writer's token to the view instead
		/// of its status text.
		/// </summary>
		private void OnBatchStarted()
		{
			UpdateColumnStates();
			GetSecond().SetQueryEnabled(false);
			GetSecond().SetQueryParts(GetFirst().GetBatchNames(), GetFirst().GetBatchDocuments());
			GetSecond().SetQueryToken(GetFirst().GetBatchToken());
		}

		protected override void OnInitialize()
		{
		}

		protected override void DetachHandlers()
		{
			GetSecond().RemoveQueryCompletion(OnQueryCompleted);
			GetFirst().RemoveBatchFinish(OnBatchFinished);
			GetFirst().RemoveBatchStart(OnBatchStarted);
			GetFirst().RemoveBatchDone(OnBatchDone);
			GetSecond().GetQueryCount().RemoveChangeHandler(OnResetRequested);
			GetSecond().GetQueryLimit().RemoveChangeHandler(OnFlushRequested);
			GetSecond().GetQueryCommit().RemoveChangeHandler(OnCommitRequested);
		}

		/// <summary>
		/// Each column view is enabled from one writer predicate: count from IsBatchOpen, limit
		/// from IsBatchEmpty, commit from IsBatchCommitted.
		/// </summary>
		private void UpdateColumnStates()
		{
			GetSecond().GetQueryCount().SetEnabled(GetFirst().IsBatchOpen());
			GetSecond().GetQueryLimit().SetEnabled(GetFirst().IsBatchEmpty());
			GetSecond().GetQueryCommit().SetEnabled(GetFirst().IsBatchCommitted());
		}

		private void OnResetRequested(IColumnView view)
		{
			GetFirst().ResetBatch();
		}

		private void OnFlushRequested(IColumnView view)
		{
			GetFirst().FlushBatch();
		}

		private void OnCommitRequested(IColumnView view)
		{
			GetFirst().CommitBatch();
		}
	}
}
