/// <summary>
/// The new-database dialog's presenter (StringBindingBinder).
/// </summary>
internal interface INodePresenter : IProvider<IConfigurable2, IDatabaseListView>
{
}
