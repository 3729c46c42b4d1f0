/*
 * Binds a DevExpress editor, and an optional label, to a typed value holder. SetValue writes the
 * editor value, marshalling onto the editor's thread when needed. While writing, it raises a
 * suppression counter so the editor's own change event does not reach valueChanged subscribers;
 * only changes that arrive by other routes, such as the user typing, are reported. Enabled and
 * visible states are mirrored onto the label, and the handler list is updated with lock-free
 * compare-and-swap loops.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.ComponentModel;
using System.Threading;

internal abstract class EditBinding<T0> : ControlAdapter2, IValueHolder4<T0>, IPageFlags
{
   private ResultHandler3<T0> valueChanged;

   private readonly BaseEdit editor;

   private readonly LabelControl label;

   /// <summary>
   /// Above zero while ApplyValue is writing; OnEditValueChanged stays silent for that time.
   /// </summary>
   private int suppressCount;

   protected EditBinding(BaseEdit editor, LabelControl label = null) : base(editor)
   {
      if (editor == null)
      {
         throw new ArgumentNullException("control");
      }
      this.editor = editor;
      this.label = label;
      this.editor.EditValueChanged += this.OnEditValueChanged;
   }

   public void SelectAll()
   {
      this.editor.SelectAll();
   }

   protected override void SetControlEnabled(bool enabled)
   {
      base.SetControlEnabled(enabled);
      if (this.label != null)
      {
         this.label.Enabled = enabled;
      }
   }

   protected override void SetControlVisible(bool visible)
   {
      if (visible)
      {
         this.editor.Show();
      }
      else
      {
         this.editor.Hide();
      }
      if (this.label != null)
      {
         this.label.Visible = visible;
      }
   }

   protected override bool ReadEnabledState()
   {
      // Reports the editor's ReadOnly flag, so true here means read-only rather than enabled.
      return this.editor.Properties.ReadOnly;
   }

   protected override void ApplyEnabledState(bool readOnly)
   {
      this.editor.Properties.ReadOnly = readOnly;
   }

   private void OnEditValueChanged(object sender, EventArgs e)
   {
      if (this.suppressCount == 0 && this.valueChanged != null)
      {
         this.valueChanged(this);
      }
   }

   public T0 GetValue()
   {
      // This is a direct cast. It throws InvalidCastException if EditValue holds another type, and
      // NullReferenceException for a null value when T0 is a value type.
      return (T0)this.editor.EditValue;
   }

   public void SetValue(T0 value)
   {
      if (this.editor.InvokeRequired)
      {
         // BeginInvoke queues the write and returns at once, so a call from a worker thread
         // returns before the editor holds the new value.
         this.editor.BeginInvoke(new EditBinding<T0>.ValueSetter(this.ApplyValue), new object[]
         {
            value
         });
         return;
      }
      this.ApplyValue(value);
   }

   private void ApplyValue(T0 value)
   {
      this.suppressCount++;
      try
      {
         this.editor.EditValue = value;
      }
      finally
      {
         // Decrementing in finally means an exception from the editor cannot leave notifications
         // suppressed for good.
         this.suppressCount--;
      }
   }

   public void AddValueChanged(ResultHandler3<T0> handler)
   {
      ResultHandler3<T0> current = this.valueChanged;
      ResultHandler3<T0> previous;
      // Retries until no other thread replaced valueChanged between reading it and swapping in the
      // combined delegate.
      do
      {
         previous = current;
         ResultHandler3<T0> combined = (ResultHandler3<T0>)Delegate.Combine(previous, handler);
         current = Interlocked.CompareExchange<ResultHandler3<T0>>(ref this.valueChanged, combined, previous);
      }
      while (current != previous);
   }

   public void RemoveValueChanged(ResultHandler3<T0> handler)
   {
      ResultHandler3<T0> current = this.valueChanged;
      ResultHandler3<T0> previous;
      do
      {
         previous = current;
         // Delegate.Remove drops the last matching entry and leaves the list unchanged when the
         // handler is absent.
         ResultHandler3<T0> remaining = (ResultHandler3<T0>)Delegate.Remove(previous, handler);
         current = Interlocked.CompareExchange<ResultHandler3<T0>>(ref this.valueChanged, remaining, previous);
      }
      while (current != previous);
   }

   /// <summary>
   /// Lets ApplyValue be passed to BeginInvoke, which takes a Delegate plus an argument array.
   /// </summary>
   private delegate void ValueSetter(T0 value);
}
