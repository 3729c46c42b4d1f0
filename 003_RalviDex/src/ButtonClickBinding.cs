/*
 * Wraps a SimpleButton so that each click first runs the registered cancel-check handlers and
 * then, unless the cancel flag ends up set, the registered action handlers. Both handler lists are
 * multicast delegate fields that are updated without locks. The edit text of this adapter is the
 * button's tooltip, and read-only state is ignored.
 */
using System;
using System.Threading;
using DevExpress.XtraEditors;

public class ButtonClickBinding : ControlAdapter, IObservable, ITextEdit
{
	private CancelableClickHandler cancelableClickHandler;

	private ActionHandler2 actionHandler;

	private readonly SimpleButton button;

	public ButtonClickBinding(SimpleButton simpleButton) : base(simpleButton)
	{
		this.button = simpleButton;
		this.button.Click += this.button_Click;
	}

	public void Focus()
	{
		if (this.cancelableClickHandler != null)
		{
			bool cancel = false;
			// All combined handlers receive the same ref flag in turn, so a later handler sees
			// what an earlier one set and can overwrite it. Only the final value decides.
			this.cancelableClickHandler(this, ref cancel);
			if (cancel)
			{
				return;
			}
		}
		// Reading the field into a local once means the null check and the call use the same
		// delegate, even if handlers are removed on another thread in between.
		ActionHandler2 handler = this.actionHandler;
		if (handler != null)
		{
			handler(this);
		}
	}

	protected override void ApplyReadOnly(bool readOnly)
	{
	}

	/// <summary>
	/// Buttons have no read-only mode here, so this always reports false.
	/// </summary>
	protected override bool QueryReadOnly()
	{
		return false;
	}

	private void button_Click(object sender, EventArgs e)
	{
		this.Focus();
	}

	public string GetEditText()
	{
		return this.button.ToolTip;
	}

	public void SetEditText(string text)
	{
		this.button.ToolTip = text;
	}

	public void AddEditTextChangedHandler(CancelableClickHandler handler)
	{
		CancelableClickHandler current = this.cancelableClickHandler;
		CancelableClickHandler previous;
		// The loop retries until no other thread has replaced the field between the read and the
		// swap. Combining with a null field yields just the new handler.
		do
		{
			previous = current;
			CancelableClickHandler combined = (CancelableClickHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<CancelableClickHandler>(ref this.cancelableClickHandler, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveEditTextChangedHandler(CancelableClickHandler handler)
	{
		CancelableClickHandler current = this.cancelableClickHandler;
		CancelableClickHandler previous;
		do
		{
			previous = current;
			// Removing a handler that is absent leaves the list unchanged. Removing the last one
			// leaves the field null, which Focus treats as no handlers.
			CancelableClickHandler remaining = (CancelableClickHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<CancelableClickHandler>(ref this.cancelableClickHandler, remaining, previous);
		}
		while (current != previous);
	}

	public void AddEditValidatedHandler(ActionHandler2 handler)
	{
		ActionHandler2 current = this.actionHandler;
		ActionHandler2 previous;
		do
		{
			previous = current;
			ActionHandler2 combined = (ActionHandler2)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<ActionHandler2>(ref this.actionHandler, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveEditValidatedHandler(ActionHandler2 handler)
	{
		ActionHandler2 current = this.actionHandler;
		ActionHandler2 previous;
		do
		{
			previous = current;
			ActionHandler2 remaining = (ActionHandler2)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<ActionHandler2>(ref this.actionHandler, remaining, previous);
		}
		while (current != previous);
	}
}
