/// <summary>
/// The presenter SummaryBinder: its model (ISummaryModel) and its view (IServerLoginView).
/// </summary>
internal interface ICredentialsPresenter : IProvider<IFieldValidator, IServerLoginView>
{
}
