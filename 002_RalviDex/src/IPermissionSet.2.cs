using System.Collections.Generic;

/// <summary>
/// Shows the role picker for the database, starting from presetNames and leaving out excludedName;
/// true when the user applied it (the picked names are then GetDeniedPermissions).
/// </summary>
internal partial interface IPermissionSet
{
	bool CheckPermission(IUserStore store, string databaseName, IReadOnlyList<string> presetNames, string excludedName);
}
