/*
 * Copies names from one editor into another: PushToView reads the user names from the first editor
 * and writes them as database names on the second.
 */
#nullable disable
internal sealed class ApplyResultCommand :
  BindingBase<IUserNamesEditor, IDatabaseNamesEditor>,
  IUserNamesApplier,
  IHandlePair<IUserNamesEditor, IDatabaseNamesEditor>
{
  public ApplyResultCommand(IUserNamesEditor formData, IDatabaseNamesEditor parentForm)
    : base(formData, parentForm)
  {
  }

  /// <summary>
  /// The list from the first editor is passed straight on; the second editor receives whatever
  /// GetUserNames returns.
  /// </summary>
  protected override void PushToView() => this.GetSecond().SetDatabaseNames(this.GetFirst().GetUserNames());
}
