/*
 * Base dialog node that is shown modally, can be cancelled, and binds OK and Cancel buttons.
 */
using System.Runtime.CompilerServices;

public interface INode
{
	void ShowModal();

	void CancelDialog();

	[SpecialName]
	ITextEdit GetOkButtonBinding();

	[SpecialName]
	ITextEdit GetCancelButtonBinding();
}
