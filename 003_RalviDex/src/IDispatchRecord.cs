/*
 * Pipeline record contract that can be checked with IsValid and dispatched against an
 * IMongoRepository.
 */
using System.Runtime.CompilerServices;

internal interface IDispatchRecord : IRequestPipeline
{
	void Dispatch(IMongoRepository repository);

	bool IsValid();

	[System.Runtime.CompilerServices.SpecialName]
	string Kind();

	/// <summary>
	/// Setter paired with the Kind() getter; Source and Destination have no setter overloads.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void Kind(string value);

	[System.Runtime.CompilerServices.SpecialName]
	string Source();

	[System.Runtime.CompilerServices.SpecialName]
	string Destination();
}
