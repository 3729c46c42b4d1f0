/// <summary>
/// Accessible view for a user form: it loads role names, switches edit and user-source modes, gets
/// or sets selected roles, and exposes field bindings.
/// </summary>
internal interface IFilterOptions : IAccessible
{
	void SetUserSourceMode(bool enabled);

	void LoadRoles(string[] roles);

	void SetEditMode(bool editing);

	string[] SelectedRoles();

	void SelectedRoles(string[] roles);

	ITextBinding UserNameBinding();

	ITextBinding PasswordBinding();

	ITextBinding ConfirmPasswordBinding();

	ICheckBinding ReadOnlyBinding();

	ICheckBinding UsePasswordBinding();

	ICheckBinding UseUserSourceBinding();

	ITextBinding UserSourceBinding();
}
