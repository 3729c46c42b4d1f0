/*
 * Accessible page exposing header, footer and body as text bindings.
 */
using System.Runtime.CompilerServices;

internal interface IPageRegions : IAccessible
{
	[SpecialName]
	ITextBinding Header();

	[SpecialName]
	ITextBinding Footer();

	[SpecialName]
	ITextBinding Body();
}
