/*
 * Loads entries and returns them as a list of SnapshotRecord values.
 */
using System.Collections.Generic;

internal interface IEntryListProvider
{
	List<SnapshotRecord> LoadEntries();
}
