/// <summary>
/// Request pipeline for editing one user: it is initialized with a repository and loaded with a
/// user node. It holds get/set pairs for the name, both passwords, custom role settings, selected
/// roles and a stored hash. It also has queries for saving, editing state and user kind.
/// </summary>
internal interface IUserAccount : IRequestPipeline
{
	void Initialize(IMongoRepository repository);

	void LoadUser(IUserNode user);

	bool CanSave();

	bool IsEditing();

	string UserName();

	void SetUserName(string userName);

	string Password();

	void SetPassword(string password);

	string ConfirmPassword();

	void SetConfirmPassword(string password);

	bool UseCustomRoles();

	void SetUseCustomRoles(bool useCustomRoles);

	bool HasCustomRoleName();

	void SetHasCustomRoleName(bool hasCustomRoleName);

	string CustomRoleName();

	void SetCustomRoleName(string roleName);

	string[] RoleNames();

	string[] SelectedRoles();

	void SetSelectedRoles(string[] roles);

	string StoredPasswordHash();

	void SetStoredPasswordHash(string hash);

	bool IsRoleUser();

	bool IsUserInfoUser();
}
