using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Pipeline stages with staging and verification switches.
/// </summary>
internal interface IPipelineStages : IAccessible
{
	/// <summary>
	/// Stage takes a sequence of strings; Verify takes a bool.
	/// </summary>
	void Stage(IEnumerable<string> items);

	void Verify(bool enabled);

	[SpecialName]
	ITextBinding Lane();

	[SpecialName]
	INumericBinding Track();

	[SpecialName]
	ICheckBinding Channel();

	[SpecialName]
	INumericBinding Gate();
}
