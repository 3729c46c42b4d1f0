/// <summary>
/// The presenter ToolbarBinding: its model (IUserAccount) and its view (IFilterOptions).
/// </summary>
internal interface IToolbarBinding : IPairedSource<IUserAccount, IFilterOptions>
{
}
