/*
 * Hands out nine bindings, five combo and four check, each from its own getter and numbered
 * separately per kind.
 */
using System.Runtime.CompilerServices;

public interface IViewModelSource
{
	[SpecialName]
	IComboEdit GetComboBinding1();

	[SpecialName]
	IComboEdit GetComboBinding2();

	[SpecialName]
	ICheckBinding GetCheckBinding1();

	[SpecialName]
	IComboEdit GetComboBinding3();

	[SpecialName]
	ICheckBinding GetCheckBinding2();

	[SpecialName]
	IComboEdit GetComboBinding4();

	[SpecialName]
	IComboEdit GetComboBinding5();

	[SpecialName]
	ICheckBinding GetCheckBinding3();

	[SpecialName]
	ICheckBinding GetCheckBinding4();
}
