/// <summary>
/// The presenter SettingsFormBinder: its model (IThemeSet) and its view (IScheduleView).
/// </summary>
internal interface ISettingsPresenter : IProvider<IThemeSet, IScheduleView>
{
}
