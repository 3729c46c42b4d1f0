using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Pipeline stages with staging and verification switches.
/// </summary>
internal interface IPipelineStages : IAccessible
{
	/// <summary>
	/// PopulateHostItems takes a sequence of strings; ApplyEditMode takes a bool.
	/// </summary>
	void PopulateHostItems(IEnumerable<string> hosts);

	void ApplyEditMode(bool isEdit);

	[SpecialName]
	ITextBinding GetHostBinding();

	[SpecialName]
	INumericBinding GetPortBinding();

	[SpecialName]
	ICheckBinding GetArbiterBinding();

	[SpecialName]
	INumericBinding GetPriorityBinding();
}
