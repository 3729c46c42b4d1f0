/*
 * Widget that is also a timed operation; it takes UsageCounters through SetCounters and exposes
 * check, numeric, combo and label handles.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public interface IRecordSet2 : ITimedOperation, IWidget
{
	void SetCounters(IEnumerable<UsageCounters> counters);

	[SpecialName]
	ICheckBinding GetCheckBinding();

	[SpecialName]
	INumericBinding GetNumericBinding();

	[SpecialName]
	IComboEdit GetComboEdit();

	[SpecialName]
	ILabelHandle GetLabel();
}
