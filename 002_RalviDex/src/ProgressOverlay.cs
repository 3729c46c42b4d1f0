/*
 * Shows a modal ProgressDialog over the owner form on Show, forwards percentages to it while one
 * exists, and closes and drops it on Hide2; SetProgress or Hide2 with no dialog does nothing.
 */
using System;
using System.Windows.Forms;

internal sealed class ProgressOverlay : IStatusListener
{
  private readonly Form owner;
  private ProgressDialog dialog;

  public ProgressOverlay(Form owner)
  {
    if (owner == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399413249));
    this.owner = owner;
  }

  public void Show()
  {
    this.dialog = new ProgressDialog(this.owner);
    this.dialog.ShowModal();
  }

  public void Hide2()
  {
    if (this.dialog == null)
      return;
    this.dialog.Hide();
    this.dialog.Close();
    this.dialog = null;
  }

  public void SetProgress(int percent)
  {
    this.dialog?.ReportProgress(percent);
  }
}
