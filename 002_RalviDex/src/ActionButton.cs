/*
 * Adapts a DevExpress SimpleButton into a control that reports clicks as value changes. Each Click
 * runs Clear, which first lets veto handlers cancel and then notifies the change handlers. Handler
 * lists are updated without locks, the text maps to the button's tooltip, and the enabled state is
 * not passed through to the button.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class ActionButton : ControlAdapter2, IColumnView, IPageFlags
{
	private VetoHandler vetoHandler;

	private ValueChangedCallback changeHandler;

	private readonly SimpleButton button;

	public ActionButton(SimpleButton button) : base(button)
	{
		this.button = button;
		// Because the subscription is made in the constructor, every click goes through the veto
		// check, not only explicit calls to Clear.
		this.button.Click += new System.EventHandler((object sender, System.EventArgs e) => { Clear(); });
	}

	public void Clear()
	{
		if (vetoHandler != null)
		{
			bool cancel = false;
			// All veto handlers in the multicast list run in order against the same ref flag, so a
			// later handler can reset a cancel set by an earlier one; only the final value counts.
			vetoHandler.Invoke(this, ref cancel);
			if (cancel)
			{
				return;
			}
		}
		if (changeHandler != null)
		{
			changeHandler.Invoke(this);
		}
	}

	/// <summary>
	/// Enabled changes are ignored and ReadEnabledState always reports false, so the adapter never
	/// reflects the button's real Enabled property.
	/// </summary>
	protected override void ApplyEnabledState(bool enabled)
	{
	}

	protected override bool ReadEnabledState()
	{
		return false;
	}

	public string GetText()
	{
		// The text lives in the tooltip, not in the button caption.
		return button.ToolTip;
	}

	public void SetText(string text)
	{
		button.ToolTip = text;
	}

	public void AddVetoHandler(VetoHandler handler)
	{
		// This is a compare-and-swap loop. If another thread replaced the delegate between the
		// read and the swap, CompareExchange returns the newer value and the combine is retried,
		// so concurrent adds or removes are not lost. The other three handler methods follow the
		// same pattern.
		VetoHandler current = vetoHandler;
		VetoHandler previous;
		do
		{
			previous = current;
			VetoHandler combined = (VetoHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref vetoHandler, combined, previous);
		}
		while ((object)current != previous);
	}

	public void RemoveVetoHandler(VetoHandler handler)
	{
		VetoHandler current = vetoHandler;
		VetoHandler previous;
		do
		{
			previous = current;
			VetoHandler remaining = (VetoHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref vetoHandler, remaining, previous);
		}
		while ((object)current != previous);
	}

	public void AddChangeHandler(ValueChangedCallback handler)
	{
		ValueChangedCallback current = changeHandler;
		ValueChangedCallback previous;
		do
		{
			previous = current;
			ValueChangedCallback combined = (ValueChangedCallback)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref changeHandler, combined, previous);
		}
		while ((object)current != previous);
	}

	public void RemoveChangeHandler(ValueChangedCallback handler)
	{
		ValueChangedCallback current = changeHandler;
		ValueChangedCallback previous;
		do
		{
			previous = current;
			ValueChangedCallback remaining = (ValueChangedCallback)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref changeHandler, remaining, previous);
		}
		while ((object)current != previous);
	}
}
