/*
 * Connects a DevExpress ButtonEdit to role-change subscribers. Clicking any editor button raises
 * roleChanged with that button's index. Subscribers are added and removed through lock-free
 * compare-and-swap methods.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Threading;

#nullable disable
internal sealed class ButtonEditPicker : EditBinding<string>, IRoleSelector, TextBinding, IValueHolder4<string>, IPageFlags
{
  private RoleChangedHandler2 roleChanged;

  public ButtonEditPicker(ButtonEdit edit, LabelControl label = null)
    : base(edit, label)
  {
    edit.Properties.ButtonClick += new ButtonPressedEventHandler(this.OnButtonClick);
  }

  private void OnButtonClick(object sender, ButtonPressedEventArgs e)
  {
    if (this.roleChanged != null)
      this.roleChanged(this, e.Button.Index);
  }

  public void AddRoleChangedHandler(RoleChangedHandler2 aHandler)
  {
    // Compare-and-swap loop: it combines the handler into a snapshot and retries if another thread
    // replaced the field in the meantime, so concurrent adds are not lost. Removal below follows
    // the same pattern.
    RoleChangedHandler2 handler = this.roleChanged;
    RoleChangedHandler2 comparand;
    do
    {
      comparand = handler;
      RoleChangedHandler2 combined = (RoleChangedHandler2)Delegate.Combine(comparand, aHandler);
      handler = Interlocked.CompareExchange<RoleChangedHandler2>(ref this.roleChanged, combined, comparand);
    }
    while (handler != comparand);
  }

  public void RemoveRoleChangedHandler(RoleChangedHandler2 aHandler)
  {
    RoleChangedHandler2 handler = this.roleChanged;
    RoleChangedHandler2 comparand;
    do
    {
      comparand = handler;
      RoleChangedHandler2 remaining = (RoleChangedHandler2)Delegate.Remove(comparand, aHandler);
      handler = Interlocked.CompareExchange<RoleChangedHandler2>(ref this.roleChanged, remaining, comparand);
    }
    while (handler != comparand);
  }
}
