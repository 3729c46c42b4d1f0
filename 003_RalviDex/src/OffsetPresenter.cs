/// <summary>
/// Binds host text, port integer, priority as a double and an option flag once in the constructor;
/// each model change refreshes the related names and related state in the view.
/// </summary>
class OffsetPresenter : BasePresenter<IEntityRelationMetadata, IAddReplicaSetMemberForm>, IItemTreeView
{
    public OffsetPresenter(IEntityRelationMetadata model, IAddReplicaSetMemberForm view)
        : base(model, view)
    {
        ModelBinder.BindText(this.First.GetRelationSet(), this.Second.GetHostEdit());
        ModelBinder.BindInteger(this.First.GetRelationList(), this.Second.GetPortEdit());
        ModelBinder.BindDouble(this.First.GetRelationMap(), this.Second.GetPriorityEdit());
        ModelBinder.BindFlag(this.First.GetRelationKind(), this.Second.GetOptionCheck());
    }

    protected override void OnModelChanged()
    {
        this.Second.SetNames(this.First.GetRelatedNames());
        this.Second.SetRelated(this.First.IsRelated());
    }
}
