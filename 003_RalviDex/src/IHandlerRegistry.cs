/*
 * Pipeline contract that registers database sources and reports a sequence of names.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IHandlerRegistry : IRequestPipeline
{
	void Register(IEnumerable<IDatabaseSource> sources);

	[SpecialName]
	IEnumerable<string> Names();
}
