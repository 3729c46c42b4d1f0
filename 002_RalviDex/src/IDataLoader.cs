/*
 * Extends IPageActions with loading from collection handles and listing string names.
 */
using System.Collections.Generic;

internal interface IDataLoader : IPageActions
{
    void Load(IEnumerable<ICollectionHandle> collections);
    IEnumerable<string> GetNames();
}
