/*
 * Accessible layout exposing check and text bindings, an alias string sequence and one ITaggable,
 * all read-only through SpecialName methods.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface ILayoutSlots : IAccessible
{
	[SpecialName]
	ICheckBinding Primary();

	[SpecialName]
	ITextBinding Secondary();

	[SpecialName]
	IEnumerable<string> Aliases();

	[SpecialName]
	ICheckBinding Fallback();

	[SpecialName]
	ITextBinding Parent();

	[SpecialName]
	ITextBinding Root();

	[SpecialName]
	ITaggable Layout();

	[SpecialName]
	ICheckBinding Target();
}
