/*
 * Request pipeline loaded with user nodes that lists user names.
 */
using System.Collections.Generic;

internal interface ITagCollection : IRequestPipeline
{
	void Load(IEnumerable<IUserNode> nodes);

	IEnumerable<string> UserNames();
}
