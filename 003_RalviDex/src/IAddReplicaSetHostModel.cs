/// <summary>
/// The presenter DetailsBinder: its model (ILockableItem) and its view (IPaneLayout).
/// </summary>
internal interface IAddReplicaSetHostModel : IProvider<ILockableItem, IPaneLayout>
{
}
