/*
 * Loads a set of IMongoStore items and reports their collection names as strings.
 */
using System.Collections.Generic;

internal interface ISourceGroup : IRequestPipeline
{
    void Load(IEnumerable<IMongoStore> items);

    IEnumerable<string> CollectionNames();
}
