using System.Collections.Generic;

/// <summary>
/// Asks to confirm dropping the named stored functions (DeleteTableForm).
/// </summary>
internal interface IDropConfirmation : IAccessible
{
	void ConfirmDrop(IEnumerable<string> functions);
}
