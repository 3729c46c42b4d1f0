/// <summary>
/// The user editor window's presenter (LookupPresenter).
/// </summary>
internal interface IViewModel : IPairedSource<IGroupTable, IKeyedSet>
{
}
