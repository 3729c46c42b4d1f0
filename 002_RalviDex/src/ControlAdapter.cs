/*
 * Wraps a WinForms control behind the IPageFlags getter/setter pairs: caption, enabled and visible
 * calls go to the control, while the locked state is delegated to subclasses through
 * ApplyEnabledState and ReadEnabledState. Setting the caption from a non-UI thread is marshalled
 * onto the control's thread with BeginInvoke. SetHidden fires a visibility-changed delegate whose
 * subscriber list is updated lock-free.
 */
using System;
using System.Threading;
using System.Windows.Forms;

internal abstract class ControlAdapter2 : IPageFlags
{
  private VisibilityChangedHandler visibilityChanged;
  private readonly Control control;

  protected abstract void ApplyEnabledState(bool value);

  protected abstract bool ReadEnabledState();

  protected ControlAdapter2(Control control)
  {
    if (control == null)
      throw new ArgumentNullException(StringLookup.GetString(-1399709674));
    this.control = control;
  }

  protected virtual void SetControlEnabled(bool value)
  {
    control.Enabled = value;
  }

  protected virtual void SetControlVisible(bool value)
  {
    control.Visible = value;
  }

  public string GetName()
  {
    return control.Text;
  }

  public void SetName(string value)
  {
    if (control.InvokeRequired)
    {
      // BeginInvoke queues the update and returns without waiting, so Text can still hold the old
      // caption right after SetName returns on a worker thread.
      control.BeginInvoke(new SetCaptionDelegate(ApplyCaption), new object[] { value });
      return;
    }
    ApplyCaption(value);
  }

  private void ApplyCaption(string value)
  {
    control.Text = value;
  }

  public bool IsEnabled()
  {
    return control.Enabled;
  }

  public void SetEnabled(bool value)
  {
    SetControlEnabled(value);
  }

  public bool IsHidden()
  {
    return control.Visible;
  }

  public void SetHidden(bool value)
  {
    SetControlVisible(value);
    // Subscribers run after the control has been updated; the null-conditional call reads the
    // delegate once, so a concurrent RemoveHandler cannot null it between the check and the call.
    visibilityChanged?.Invoke(this);
  }

  public bool IsLocked()
  {
    return ReadEnabledState();
  }

  public void SetLocked(bool value)
  {
    ApplyEnabledState(value);
  }

  public void AddHandler(VisibilityChangedHandler handler)
  {
    VisibilityChangedHandler current;
    VisibilityChangedHandler updated;
    // Retries until no other thread swapped the delegate between the read and the exchange, so
    // concurrent adds are never lost.
    do
    {
      current = visibilityChanged;
      updated = (VisibilityChangedHandler) Delegate.Combine(current, handler);
    }
    while (Interlocked.CompareExchange(ref visibilityChanged, updated, current) != current);
  }

  public void RemoveHandler(VisibilityChangedHandler handler)
  {
    VisibilityChangedHandler current;
    VisibilityChangedHandler updated;
    do
    {
      current = visibilityChanged;
      updated = (VisibilityChangedHandler) Delegate.Remove(current, handler);
    }
    while (Interlocked.CompareExchange(ref visibilityChanged, updated, current) != current);
  }

  public virtual void Reset()
  {
    // Focus is attempted only when the control can take it.
    if (control.CanFocus)
      control.Focus();
  }

  private delegate void SetCaptionDelegate(string text);
}
