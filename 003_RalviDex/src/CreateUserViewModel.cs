/*
 * View model for creating or editing a database user. Initialize resets every field for a new
 * user, while LoadUser fills the fields from an existing user node and puts a fixed placeholder in
 * both password fields. Execute picks the definition shape from the server version: a role-flag
 * user from 2.4 on, a read-only user below that. It then either adds the definition through the
 * workspace or updates the loaded node, and locks the node in the explorer tree. The password is
 * hashed from the user name and password, except when editing with the placeholder unchanged,
 * where the stored hash is reused.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
internal class CreateUserViewModel : CommandBase, IUserAccount, IRequestPipeline {
    private string userName;
    private string password;
    private string confirmPassword;
    private bool useCustomRoles;
    private bool hasCustomRoleName;
    private string customRoleName;
    private string[] roleNames;
    private string[] selectedRoles;
    private string storedPasswordHash;
    private IMongoRepository database;
    private readonly IWorkspace workareaModel;
    private readonly IItemList dbExplorerTreeModel;
    private readonly IErrorLogger errorDialog;
    private IUserNode existingUser;
    private string existingPasswordHash;
    /// <summary>
    /// Shown in the password fields while editing. GetPasswordHash treats an unchanged placeholder
    /// as a request to keep the existing hash.
    /// </summary>
    private const string PasswordPlaceholder = "БляЛяЛЯ";
    public CreateUserViewModel(IWorkspace workareaModel, IItemList dbExplorerTreeModel, IErrorLogger errorDialog) {
        if (workareaModel == null) {
            throw new System.ArgumentNullException("workareaModel");
        }
        if (dbExplorerTreeModel == null) {
            throw new System.ArgumentNullException("dbExplorerTreeModel");
        }
        if (errorDialog == null) {
            throw new System.ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.errorDialog = errorDialog;
        List<string> names = new List<string>();
        // The role list offers every role from the mapper except RoleFlag.None, formatted as text.
        foreach (RoleFlag role in RoleNameMapper.GetAllRoles()) {
            if (role != RoleFlag.None) {
                names.Add(RoleNameMapper.FormatFlag(role));
            }
        }
        SetRoleNames(names.ToArray());
    }
    public override void Execute() {
        try {
            // Servers at 2.6 or later throw here, so the exception is logged and nothing is saved.
            if (database.Server.ServerVersion.IsAtLeast2_6()) {
                throw new System.InvalidOperationException();
            }
            UserDefinition definition;
            if (database.Server.ServerVersion.IsAtLeast2_4()) {
                definition = CreateRoleFlagUser();
            } else {
                definition = CreateReadOnlyUser();
            }
            IUserNode node;
            // existingUser decides between add and update: only LoadUser sets it, and Initialize
            // clears it.
            if (existingUser == null) {
                node = workareaModel.AddProcedure(database, definition);
            } else {
                workareaModel.UpdateProcedure(existingUser, definition);
                node = existingUser;
            }
            dbExplorerTreeModel.SetLocked(node, true);
            Refreshed();
        } catch (System.Exception ex) {
            errorDialog.LogException(ex);
        }
    }
    private UserDefinition CreateReadOnlyUser() {
        RalviDex.Class.ReadOnlyUser user = new RalviDex.Class.ReadOnlyUser(UserName());
        user.SetPassword(GetPasswordHash());
        user.SetReadOnly(UseCustomRoles());
        return user;
    }
    /// <summary>
    /// With a custom role name, the user gets that name as user source and an empty password;
    /// otherwise the source is empty and the password is hashed. The selected role names are parsed
    /// and OR-ed into one flag set, so two roles give their two flags combined and no roles gives
    /// RoleFlag.None.
    /// </summary>
    private UserDefinition CreateRoleFlagUser() {
        RoleFlagUser user = new RoleFlagUser(UserName());
        if (HasCustomRoleName()) {
            user.SetUserSource(CustomRoleName());
            user.SetPassword(string.Empty);
        } else {
            user.SetUserSource(string.Empty);
            user.SetPassword(GetPasswordHash());
        }
        RoleFlag flags = RoleFlag.None;
        IEnumerable<string> roles = SelectedRoles();
        foreach (string roleName in roles) {
            RoleFlag flag = RoleNameMapper.ParseRole(roleName);
            flags |= flag;
        }
        user.SetRoleFlags(flags);
        // The StoredPasswordHash text is parsed as a BSON document for the custom data. Null or
        // empty text gives null, and text that does not parse throws out to Execute's handler.
        user.SetCustomData(string.IsNullOrEmpty(StoredPasswordHash()) ? null : BsonDocument.Parse(StoredPasswordHash()));
        return user;
    }
    /// <summary>
    /// Must be called before Execute or CanSave for a new user. It clears existingUser so that
    /// Execute adds instead of updating, and proposes a name from MakeUniqueName on the database's
    /// Indexes with the base "user".
    /// </summary>
    public void Initialize(IMongoRepository database) {
        if (database == null) {
            throw new System.ArgumentNullException("database");
        }
        this.database = database;
        existingUser = null;
        SetUserName(this.database.Indexes.MakeUniqueName("user", true));
        SetPassword(string.Empty);
        SetConfirmPassword(string.Empty);
        SetUseCustomRoles(false);
        SetCustomRoleName(string.Empty);
        SetSelectedRoles(new string[0]);
        SetStoredPasswordHash(string.Empty);
        SetHasCustomRoleName(false);
        Refresh2();
    }
    public void LoadUser(IUserNode user) {
        if (user == null) {
            throw new System.ArgumentNullException("user");
        }
        existingUser = user;
        // The database is taken from the node, so calling LoadUser alone is enough before Execute.
        database = NodeExtensions.GetDatabase(user);
        SetUserName(user.Title);
        SetPassword(PasswordPlaceholder);
        SetConfirmPassword(PasswordPlaceholder);
        // Only read-only and role-based definitions feed the fields and existingPasswordHash. A
        // UserInfo definition leaves them as they were, and any other kind throws.
        UserKind kind = user.Definition.GetKind();
        switch (kind) {
        case UserKind.ReadOnly:
            RalviDex.Class.ReadOnlyUser readOnlyUser = (RalviDex.Class.ReadOnlyUser)user.Definition;
            SetUseCustomRoles(readOnlyUser.IsReadOnly());
            existingPasswordHash = readOnlyUser.GetPassword();
            break;
        case UserKind.RoleBased:
            RoleFlagUser roleUser = (RoleFlagUser)user.Definition;
            SetCustomRoleName(roleUser.GetUserSource());
            SetSelectedRoles(RoleNameMapper.GetRoleNames(roleUser.GetRoleFlags()));
            SetHasCustomRoleName(roleUser.GetUserSource() != string.Empty);
            if (roleUser.GetCustomData() != null) {
                // Custom data is shown in its string form. When it is null, the previous
                // StoredPasswordHash value is kept.
                SetStoredPasswordHash(roleUser.GetCustomData().ToString());
            }
            existingPasswordHash = roleUser.GetPassword();
            break;
        case UserKind.UserInfo:
            break;
        default:
            throw new ArgumentOutOfRangeException();
        }
        Refresh2();
    }
    /// <summary>
    /// Role-capable servers are checked before the UserInfo branch, so that branch applies only
    /// when IsRoleUser is false. There, a custom role name is enough on its own; otherwise a
    /// non-empty name and a matching, non-empty password are required. For example, name "bob" with
    /// password "x" and confirmation "y" fails.
    /// </summary>
    public bool CanSave() {
        if (IsRoleUser()) {
            if (HasCustomRoleName() && CustomRoleName() != string.Empty) {
                return true;
            }
            return !HasCustomRoleName() && UserName() != string.Empty && Password() != string.Empty && Password() == ConfirmPassword();
        }
        if (IsUserInfoUser()) {
            return true;
        }
        return UserName() != string.Empty && Password() != string.Empty && Password() == ConfirmPassword();
    }
    private string GetPasswordHash() {
        // While editing, an unchanged placeholder returns the hash that LoadUser read. Any other
        // text, including a new password, is hashed together with the user name by
        // MongoUser.HashPassword.
        if (IsEditing() && Password() == PasswordPlaceholder) {
            return existingPasswordHash;
        }
        return MongoDB.Driver.MongoUser.HashPassword(UserName(), Password());
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool IsEditing() {
        return existingUser != null;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string UserName() {
        return userName;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetUserName(string value) {
        userName = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string Password() {
        return password;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetPassword(string value) {
        password = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string ConfirmPassword() {
        return confirmPassword;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetConfirmPassword(string value) {
        confirmPassword = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool UseCustomRoles() {
        return useCustomRoles;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetUseCustomRoles(bool value) {
        useCustomRoles = value;
    }
    /// <summary>
    /// Both kind checks read the server version through database, so they need Initialize or
    /// LoadUser to have run first.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool IsRoleUser() {
        return database.Server.ServerVersion.IsAtLeast2_4();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool IsUserInfoUser() {
        return database.Server.ServerVersion.IsAtLeast2_6();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool HasCustomRoleName() {
        return hasCustomRoleName;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetHasCustomRoleName(bool value) {
        hasCustomRoleName = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string CustomRoleName() {
        return customRoleName;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetCustomRoleName(string value) {
        customRoleName = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string[] RoleNames() {
        return roleNames;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetRoleNames(string[] value) {
        roleNames = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string[] SelectedRoles() {
        return selectedRoles;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetSelectedRoles(string[] value) {
        selectedRoles = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string StoredPasswordHash() {
        return storedPasswordHash;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetStoredPasswordHash(string value) {
        storedPasswordHash = value;
    }
}
