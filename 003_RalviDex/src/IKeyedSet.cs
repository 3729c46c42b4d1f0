/*
 * Widget that takes database names and a user name. It exposes apply, cancel and show items, name
 * and password bindings, a custom-data editor and a role list. Role-change and database-lookup
 * events are subscribed through Add/Remove pairs.
 */
using System.Collections.Generic;

internal interface IKeyedSet : IWidget
{
	void SetDbNames(string[] names);

	void SetUserName(string userName);

	IColumnView ApplyItem();

	IColumnView CancelItem();

	IColumnView ShowCommandItem();

	ITextBinding NameBinding();

	ITextBinding PasswordBinding();

	ITextBinding ConfirmPasswordBinding();

	IScriptEditorBinding CustomDataBinding();

	List<DbRole> Roles();

	void LoadRoles(List<DbRole> roles);

	void AddRolesChanged(RolesChangedHandler handler);

	void RemoveRolesChanged(RolesChangedHandler handler);

	void AddDbLookup(DbLookupHandler handler);

	void RemoveDbLookup(DbLookupHandler handler);
}
