/*
 * Pipeline contract connected to an IEntityNode, exposing three StringValue holders.
 */
using System.Runtime.CompilerServices;

internal interface IPrimerCoat : IRequestPipeline
{
	void Connect(IEntityNode node);

	[SpecialName]
	StringValue Primer();

	[SpecialName]
	StringValue Layer();

	[SpecialName]
	StringValue Coat();
}
