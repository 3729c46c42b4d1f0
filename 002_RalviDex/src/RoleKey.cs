/*
 * Identifies a role by a role name, a database name and an admin flag, all set once in the
 * constructor through private setters. The constructor rejects null or empty names. IsSameAs
 * matches only when both names are equal by ordinal, case-sensitive comparison and the flags
 * agree.
 */
using System;

#nullable disable

internal sealed class RoleKey
{
  private string roleName;
  private string databaseName;
  private bool isAdmin;

  /// <summary>
  /// hostName becomes the role name and tableName the database name.
  /// </summary>
  public RoleKey(string hostName, string tableName, bool added)
  {
    if (string.IsNullOrEmpty(hostName))
      throw new ArgumentNullException(StringLookup.GetString(-1399772471));
    if (string.IsNullOrEmpty(tableName))
      throw new ArgumentNullException(StringLookup.GetString(-1399772452));
    this.SetRoleName(hostName);
    this.SetDatabaseName(tableName);
    this.SetAdmin(added);
  }

  public bool IsSameAs(RoleKey instrumentNodeTag)
  {
    return this.GetRoleName() == instrumentNodeTag.GetRoleName() && this.GetDatabaseName() == instrumentNodeTag.GetDatabaseName() && this.IsAdmin() == instrumentNodeTag.IsAdmin();
  }

  public string GetRoleName() => this.roleName;

  private void SetRoleName(string value) => this.roleName = value;

  public string GetDatabaseName() => this.databaseName;

  private void SetDatabaseName(string value) => this.databaseName = value;

  public bool IsAdmin() => this.isAdmin;

  private void SetAdmin(bool value) => this.isAdmin = value;
}
