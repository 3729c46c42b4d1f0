/// <summary>
/// The delete-function confirmation's presenter (ValueCopyBinder).
/// </summary>
internal interface IFunctionSet : IProvider<IConfigModeModel, IDropConfirmation>
{
}
