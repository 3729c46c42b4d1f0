/*
 * Each Execute resolves a page binding from the container and registers the given collection store
 * with its subject; only the container is kept between calls.
 */
using System;

class DetailsForwarder : IDuplicateTableAction
{
    private readonly IDiContainer _diContainer;

    public DetailsForwarder(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }

    public void Execute(IMongoStore collectionStore)
    {
        this._diContainer.Get<IPageBinding>().Subject().Register(collectionStore);
    }
}
