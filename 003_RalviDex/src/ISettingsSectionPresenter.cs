/// <summary>
/// The presenter SettingsSectionPresenter: its model (IScheduledItem) and its view (ILocator).
/// </summary>
internal interface ISettingsSectionPresenter : IProvider<IScheduledItem, ILocator>
{
}
