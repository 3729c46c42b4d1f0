using System.Collections.Generic;

internal interface IDatabaseSelection
{
	void Select(IEnumerable<IMongoRepository> databases);
}
