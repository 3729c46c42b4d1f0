/*
 * Pipeline contract routed to an IServer and hooked to an IEntityNode, reporting whether it runs
 * and exposing typed value holders.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IMessageRoute : IRequestPipeline
{
	void Route(IServer server);

	void Hook(IEntityNode node);

	[SpecialName]
	bool IsRunning();

	[SpecialName]
	IEnumerable<string> Triggers();

	[SpecialName]
	StringValue Payload();

	[SpecialName]
	IntSetting Envelope();

	[SpecialName]
	DoubleHolder Packet();

	[SpecialName]
	BooleanValue Chunk();
}
