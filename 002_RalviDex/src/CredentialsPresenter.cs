/*
 * Wires a first object's progress and status events and its start and stop commands to a second
 * object's error reporting, named flags and two columns, and titles the second with the first's
 * workspace name on initialization. DetachHandlers undoes the two event subscriptions.
 */
#nullable disable

internal sealed class CredentialsPresenter : 
  ViewPresenterBase<ISortEditor, IPageBuilder2>,
  IPresenterView,
  IPresenterBinding<ISortEditor, IPageBuilder2>,
  IBindingSource<ISortEditor, IPageBuilder2>
{
  public CredentialsPresenter(ISortEditor editor, IPageBuilder2 builder, ViewContext context)
    : base(editor, builder, context)
  {
    this.GetFirst().AddProgressUpdated(new TripleCallback(this.OnProgressUpdated));
    this.GetFirst().AddStatusChanged(new NamedFlagHandler(this.OnStatusChanged));
    BindingExtensions22.BindOptions(this.GetFirst().StartCommand(), this.GetSecond().GetFirstColumn());
    BindingExtensions22.BindOptions(this.GetFirst().StopCommand(), this.GetSecond().GetSecondColumn());
  }

  private void OnStatusChanged(string name, bool flag) => this.GetSecond().SetFlag(name, flag);

  private void OnProgressUpdated(string first, string second, string third) => this.GetSecond().ReportError(first, second, third);

  protected override void OnInitialize() => this.GetSecond().SetTitle4(this.GetFirst().WorkspaceName());

  protected override void DetachHandlers()
  {
    // Removal works with fresh delegates because delegates compare equal by target and method.
    this.GetFirst().RemoveProgressUpdated(new TripleCallback(this.OnProgressUpdated));
    this.GetFirst().RemoveStatusChanged(new NamedFlagHandler(this.OnStatusChanged));
  }
}
