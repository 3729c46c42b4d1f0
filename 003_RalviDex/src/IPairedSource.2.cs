/// <summary>
/// Declares two getters, Subject of type T and Provider of type U. Both type parameters are
/// covariant and limited to reference types, so a source of derived types can be used where base
/// types are expected.
/// </summary>
internal interface IPairedSource<out T, out U> where T : class where U : class
{
	[System.Runtime.CompilerServices.SpecialName]
	T Subject();

	[System.Runtime.CompilerServices.SpecialName]
	U Provider();
}
