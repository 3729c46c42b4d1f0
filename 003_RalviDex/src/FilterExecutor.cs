/*
 * Each AssignName resolves a detail binding from the container and raises its renamed notification
 * with the collection store and the new name.
 */
using System;

class FilterExecutor : IEntityNamer
{
    private readonly IDiContainer _diContainer;

    public FilterExecutor(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }

    public void AssignName(IMongoStore collectionStore, string name)
    {
        this._diContainer.Get<IDetailBinding>().Subject().RaiseRenamed(collectionStore, name);
    }
}
