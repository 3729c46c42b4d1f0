/*
 * Holds a sort order, a server name and a display name. The constructor rejects null names but
 * allows empty ones, while the public setters do no checks. The sort order can be changed only
 * within the assembly.
 */
using System;

#nullable disable

internal sealed class ValueDescriptor
{
  private string displayName;
  private string serverName;
  private int sortOrder;

  public ValueDescriptor(int sortOrder, string serverName, string displayName)
  {
    if (displayName == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399682661));
    if (serverName == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399682642));
    this.SetSortOrder(sortOrder);
    this.SetDisplayName(displayName);
    this.SetServerName(serverName);
  }

  public string GetDisplayName() => this.displayName;

  public void SetDisplayName(string value) => this.displayName = value;

  public string GetServerName() => this.serverName;

  public void SetServerName(string value) => this.serverName = value;

  public int GetSortOrder() => this.sortOrder;

  internal void SetSortOrder(int value) => this.sortOrder = value;
}
