/*
 * Lists DocumentBase entries and looks up one entry by its name.
 */
using System.Collections.Generic;

internal interface IEntryCollection
{
	IEnumerable<DocumentBase> GetAll();

	DocumentBase Find(string name);
}
