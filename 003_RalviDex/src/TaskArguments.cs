/*
 * Pairs a TableEditorEvent kind with an optional argument that defaults to null. Both are fixed at
 * construction, since SetKind is private and the argument field is readonly.
 */
using System.Runtime.CompilerServices;

internal class TaskArguments
{
	private TableEditorEvent kind;

	private readonly object argument;

	[CompilerGenerated]
	internal TableEditorEvent Kind()
	{
		return this.kind;
	}

	[CompilerGenerated]
	private void SetKind(TableEditorEvent value)
	{
		this.kind = value;
	}

	[CompilerGenerated]
	internal object Argument()
	{
		return this.argument;
	}

	internal TaskArguments(TableEditorEvent kind, object argument = null)
	{
		this.argument = argument;
		this.SetKind(kind);
	}
}
