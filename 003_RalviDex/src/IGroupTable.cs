/*
 * Styled control initialized with a repository and loaded with a user node. It exposes apply,
 * cancel and show toggles, text values, a role list with a setter, and database lookup by prefix.
 * Role-change and saved events are subscribed through Add/Remove pairs.
 */
using System.Collections.Generic;

internal interface IGroupTable : IStyledControl
{
	void Initialize(IMongoRepository repository);

	void LoadUser(IUserNode user);

	string[] LookupDatabases(string prefix);

	IToggleControl ApplyCommand();

	IToggleControl CancelCommand();

	IToggleControl ShowCommand();

	StringValue UserName();

	StringValue Password();

	StringValue ConfirmPassword();

	StringValue CustomData();

	List<DbRole> Roles();

	void SetRoles(List<DbRole> roles);

	string[] DatabaseNames();

	string HeaderText();

	void AddRolesChanged(RoleListChangedHandler handler);

	void RemoveRolesChanged(RoleListChangedHandler handler);

	void AddSaved(UserSavedHandler handler);

	void RemoveSaved(UserSavedHandler handler);
}
