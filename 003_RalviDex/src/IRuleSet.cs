/*
 * Pipeline rule set applied to an ISession2, with a read-only description.
 */
using System.Runtime.CompilerServices;

internal interface IRuleSet : IRequestPipeline
{
	void Apply(ISession2 session);

	[SpecialName]
	string Description();
}
