/*
 * Enumerates UserBase records as a sequence.
 */
using System.Collections.Generic;

internal interface IRecordSource2
{
	IEnumerable<UserBase> GetRecords();
}
