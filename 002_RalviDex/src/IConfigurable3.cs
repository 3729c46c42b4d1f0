/// <summary>
/// PagePresenter as 002 registers it (its name there is IConfigurable, which in 003 is a model
/// interface).
/// </summary>
internal interface IConfigurable3
{
}
