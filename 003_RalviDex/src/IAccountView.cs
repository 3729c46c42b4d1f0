/*
 * Dialog node contract that takes a database name and exposes combo, editor and check bindings.
 */
using System.Runtime.CompilerServices;

public interface IAccountView : INode
{
	void SetDatabaseName(string name);

	[SpecialName]
	IComboEdit GetTargetServerBinding();

	[SpecialName]
	IEditorBinding GetTargetDatabaseBinding();

	[SpecialName]
	ICheckBinding GetSlaveOkBinding();
}
