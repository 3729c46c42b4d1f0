/*
 * Each Execute resolves a simple binding from the container and attaches the collection store to
 * its subject; nothing is kept between calls.
 */
using System;

class ItemDisplayForwarder : IRenameTableAction
{
    private readonly IDiContainer _diContainer;

    public ItemDisplayForwarder(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this._diContainer = diContainer;
    }

    public void Execute(IMongoStore collectionStore)
    {
        this._diContainer.Get<ISimpleBinding>().Subject().Attach(collectionStore);
    }
}
