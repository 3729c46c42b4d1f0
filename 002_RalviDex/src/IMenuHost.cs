/// <summary>
/// Single accessor: GetModel returns an IToolbarView.
/// </summary>
internal interface IMenuHost
{
    IToolbarView GetModel();
}
