/*
 * Options dialog node that adds check and combo bindings for application preferences, plus an
 * all-users selection that IsAllUsersSelected reads and SetAllUsersSelected writes.
 */
using System.Runtime.CompilerServices;

public interface IBindableNode : INode
{
	[SpecialName]
	ICheckBinding GetConfirmExitBinding();

	[SpecialName]
	ICheckBinding GetShowStartPageBinding();

	[SpecialName]
	IComboEdit GetExtraChoiceBinding();

	[SpecialName]
	ICheckBinding GetShowPasswordsBinding();

	[SpecialName]
	IComboEdit GetSkinBinding();

	[SpecialName]
	IComboEdit GetFontSizeBinding();

	[SpecialName]
	bool IsAllUsersSelected();

	[SpecialName]
	void SetAllUsersSelected(bool selected);
}
