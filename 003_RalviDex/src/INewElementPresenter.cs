/// <summary>
/// The new-element dialog as AppBootstrap registers it a second time (NewElementForm). No class of
/// any part resolves it or its twin IScriptHost, so it names the dialog without members of its own;
/// the dialog's members are IFormControl2's.
/// </summary>
internal interface INewElementPresenter
{
}
