/*
 * Form layout that receives a sequence of key strings through SetKeys.
 */
using System.Collections.Generic;

internal interface IKeyCollector : IFormLayout
{
	void SetKeys(IEnumerable<string> keys);
}
