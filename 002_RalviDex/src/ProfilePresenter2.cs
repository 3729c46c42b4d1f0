/*
 * A presenter that links a profile model's index settings to a script-runner view. The constructor
 * runs a query handler over the model's index options, binds each index property to a view editor,
 * and gives six editors the model's index fields as their column source. Model index events are
 * routed by kind to refresh the mode list, run a script or fail a script. Changes to the view's
 * state and rows make the model rebuild the index or its text.
 */
using System;

internal sealed class ProfilePresenter2 : ViewPresenterBase<ProfileModel, IScriptRunner>, IView2, IPresenterBinding<ProfileModel, IScriptRunner>, IBindingSource<ProfileModel, IScriptRunner>
{
	public ProfilePresenter2(ProfileModel model, IScriptRunner view, ViewContext context) : base(model, view, context)
	{
		// This query runs before any handler or binding is attached, so it sees the model and the
		// view context as they were first passed in.
		QueryHandler2 queryHandler = new QueryHandler2();
		queryHandler.Execute(model.GetIndexOptions(), view.GetScriptContext());
		// The model calls back with a context kind; FormInitialized chooses the view action from
		// that kind.
		GetFirst().AddIndexHandler(new PageRecordHandler(FormInitialized));
		// A state change triggers BuildIndex and a rows change triggers BuildIndexText. The
		// parameter names btnExplore_Click and btnText_Click are not tied to any button.
		GetSecond().GetScriptState().AddChangeHandler(new ValueChangedCallback(btnExplore_Click));
		GetSecond().GetScriptRows().AddChangeHandler(new ValueChangedCallback(btnText_Click));
		BindingExtensions22.BindOptions(GetFirst().GetIndexes(), GetSecond().GetScriptCount());
		BindingExtensions3.BindEditor(GetFirst().GetIndexName(), (TextBinding)GetSecond().GetScriptMode());
		BindingExtensions3.BindEditor(GetFirst().GetIndexDefinition(), GetSecond().GetScriptPhase());
		BindingExtensions3.BindEditor(GetFirst().GetIndexStats(), GetSecond().GetScriptKind());
		BindingExtensions3.BindEditor(GetFirst().GetIndexPartial(), (TextBinding)GetSecond().GetScriptValue());
		BindingExtensions3.BindEditor(GetFirst().GetIndexCollation(), GetSecond().GetScriptBlock());
		BindingExtensions3.BindEditor(GetFirst().GetIndexWeights(), GetSecond().GetScriptBounds());
		BindingExtensions3.BindEditor(GetFirst().GetIndexCodeD(), (TextBinding)GetSecond().GetScriptCodeD());
		// Each code editor draws its column choices from the same index-field list.
		GetSecond().GetScriptCodeD().SetColumnSource(GetFirst().GetIndexFields());
		BindingExtensions3.BindEditor(GetFirst().GetIndexCodeE(), (TextBinding)GetSecond().GetScriptCodeE());
		GetSecond().GetScriptCodeE().SetColumnSource(GetFirst().GetIndexFields());
		BindingExtensions3.BindEditor(GetFirst().GetIndexBackground(), (TextBinding)GetSecond().GetScriptCodeF());
		GetSecond().GetScriptCodeF().SetColumnSource(GetFirst().GetIndexFields());
		BindingExtensions3.BindEditor(GetFirst().GetIndexCodeA(), (TextBinding)GetSecond().GetScriptCodeA());
		GetSecond().GetScriptCodeA().SetColumnSource(GetFirst().GetIndexFields());
		BindingExtensions3.BindEditor(GetFirst().GetIndexUnique(), (TextBinding)GetSecond().GetScriptCodeB());
		GetSecond().GetScriptCodeB().SetColumnSource(GetFirst().GetIndexFields());
		BindingExtensions3.BindEditor(GetFirst().GetIndexSparse(), (TextBinding)GetSecond().GetScriptCodeC());
		GetSecond().GetScriptCodeC().SetColumnSource(GetFirst().GetIndexFields());
	}

	/// <summary>
	/// Only three kinds are handled. Any other kind throws, so a new kind raised by the model needs
	/// its own case here.
	/// </summary>
	private void FormInitialized(ContextHolder6 _)
	{
		switch (_.GetContext())
		{
			// The items are refilled before the value is set, so the restored index name can match
			// an entry in the new list.
			case CommandKind.FormClosing:
				GetSecond().GetScriptMode().SetItems(GetFirst().GetIndexFields());
				GetSecond().GetScriptMode().SetValue(GetFirst().GetIndexName().GetValue());
				break;
			case CommandKind.AfterClosing:
				GetSecond().RunScript(GetFirst().GetIndexLabel());
				break;
			case CommandKind.SizeChanged:
				GetSecond().FailScript(GetFirst().GetIndexLabel());
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// The mode editor lists index fields and the value editor lists index keys. FormClosing
	/// refills only the mode editor.
	/// </summary>
	protected override void OnInitialize()
	{
		GetSecond().GetScriptMode().SetItems(GetFirst().GetIndexFields());
		GetSecond().GetScriptValue().SetItems(GetFirst().GetIndexKeys());
	}

	/// <summary>
	/// A new delegate built from the same instance and method compares equal to the one that was
	/// added, so this removes the subscription.
	/// </summary>
	protected override void DetachHandlers()
	{
		GetFirst().RemoveIndexHandler(new PageRecordHandler(FormInitialized));
	}

	private void btnExplore_Click(IColumnView _)
	{
		GetFirst().BuildIndex();
	}

	private void btnText_Click(IColumnView _)
	{
		GetFirst().BuildIndexText();
	}
}
