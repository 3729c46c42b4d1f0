/*
 * Declares an accessible view that receives a sequence of user names.
 */
using System.Collections.Generic;

internal interface IAssetList : IAccessible
{
	void SetUserNames(IEnumerable<string> names);
}
