/// <summary>
/// Raised when a name changes: the old name and the new one.
/// </summary>
public delegate void AttributeSetter(string oldName, string newName);
