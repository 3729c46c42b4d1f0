/// <summary>
/// A presenter that links a role-editor model to a list view. Four model commands are bound to the
/// view's four buttons, and the name text is bound to the tree. View requests for role lookup, role
/// removal and privilege add, edit or remove are forwarded to the matching model method, with its
/// result and out/ref values passed straight back. RefreshView pushes privileges, profile name,
/// database roles and role entries into the view at initialization and on each model refresh.
/// </summary>
internal sealed class ResultPresenter : ViewPresenterBase<IRoleEditorView, IListView>, IResultView, IPresenterBinding<IRoleEditorView, IListView>, IBindingSource<IRoleEditorView, IListView>
{
	public ResultPresenter(IRoleEditorView model, IListView view, ViewContext context) : base(model, view, context)
	{
		GetFirst().AddRefreshHandler(new ResetCallback(OnRefresh));
		BindingExtensions22.BindOptions(GetFirst().RefreshCommand(), GetSecond().GetFirstButton());
		BindingExtensions22.BindOptions(GetFirst().SaveCommand(), GetSecond().GetSecondButton());
		BindingExtensions22.BindOptions(GetFirst().RevertCommand(), GetSecond().GetThirdButton());
		BindingExtensions22.BindOptions(GetFirst().CopyCommand(), GetSecond().GetFourthButton());
		BindingExtensions3.BindEditor(GetFirst().NameText(), GetSecond().GetTree());
		// The view hands these callbacks to the model without changing them. A false result from a
		// Try method is returned to the view as it is.
		GetSecond().AddSelectHandler(new TryGetValuesHandler(OnTryGetRoles));
		GetSecond().AddOpenHandler(new StringHandler(OnRemoveRoles));
		GetSecond().AddTryGetHandler(new TryGetHandler(OnTryAddPrivilege));
		GetSecond().AddDeleteHandler(new IDeletable(OnTryEditPrivilege));
		GetSecond().AddMatchHandler(new MatchHandler(OnTryRemovePrivilege));
	}

	/// <summary>
	/// The model fills in the database and privilege names; the view receives them only through the
	/// out parameters.
	/// </summary>
	private bool OnTryAddPrivilege(out string database, out string privilege)
	{
		return GetFirst().TryAddPrivilege(out database, out privilege);
	}

	private bool OnTryRemovePrivilege(string database, string privilege)
	{
		return GetFirst().TryRemovePrivilege(database, privilege);
	}

	/// <summary>
	/// These are ref parameters, so the model can rewrite the values the view sent, and the view
	/// sees the edited pair.
	/// </summary>
	private bool OnTryEditPrivilege(ref string database, ref string privilege)
	{
		return GetFirst().TryEditPrivilege(ref database, ref privilege);
	}

	private void OnRemoveRoles(string name)
	{
		GetFirst().RemoveRoles(name);
	}

	private void OnRefresh()
	{
		RefreshView();
	}

	protected override void OnInitialize()
	{
		RefreshView();
	}

	/// <summary>
	/// Each handler is removed with a new delegate of the same method on this instance. Delegate
	/// equality makes this match the handler added in the constructor.
	/// </summary>
	protected override void DetachHandlers()
	{
		GetFirst().RemoveRefreshHandler(new ResetCallback(OnRefresh));
		GetSecond().RemoveSelectHandler(new TryGetValuesHandler(OnTryGetRoles));
		GetSecond().RemoveOpenHandler(new StringHandler(OnRemoveRoles));
		GetSecond().RemoveTryGetHandler(new TryGetHandler(OnTryAddPrivilege));
		GetSecond().RemoveDeleteHandler(new IDeletable(OnTryEditPrivilege));
		GetSecond().RemoveMatchHandler(new MatchHandler(OnTryRemovePrivilege));
	}

	private bool OnTryGetRoles(string name, out System.Collections.Generic.IReadOnlyList<string> roles)
	{
		return GetFirst().TryGetRoles(name, out roles);
	}

	/// <summary>
	/// The view is overwritten in full each time, with no merging or diffing against its current
	/// contents.
	/// </summary>
	private void RefreshView()
	{
		GetSecond().SetItems(GetFirst().GetPrivileges());
		GetSecond().SetFilter(GetFirst().ProfileName());
		GetSecond().SetDatabaseRoles(GetFirst().DatabaseRoles());
		GetSecond().SetEntries(ToTextPairs(GetFirst().GetRoleEntries()));
	}

	/// <summary>
	/// Copies each pair in order: NamePair("read","db1") becomes TextPair("read","db1"). An empty
	/// list gives an empty list, and ToList materializes the result so later changes to the source
	/// do not affect it.
	/// </summary>
	private static System.Collections.Generic.IReadOnlyList<TextPair> ToTextPairs(System.Collections.Generic.IReadOnlyList<NamePair> keyvalueList)
	{
		return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(keyvalueList, static _ => new TextPair(_.GetName(), _.GetValue())));
	}
}
