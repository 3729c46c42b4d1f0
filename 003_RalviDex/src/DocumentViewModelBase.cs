/*
 * Base class for document-style view models that expose three events and route closing through
 * subclass hooks. IsReady first asks OnClosing for permission. Only when OnClosing agrees does
 * IsReady proceed the way Release does: both raise Clicked with this instance and then call
 * OnClosed, which runs even if a Clicked handler throws. SetTitle stores the name and raises
 * Hovered only when the value actually changes, while Initialize raises Painted. Subscriptions to
 * all three events use a compare-and-swap loop, so concurrent add and remove calls do not lose
 * each other's handlers.
 */
using System;
using System.Drawing;
using System.Threading;

public abstract class DocumentViewModelBase : IColorSource
{
	private ActionHandler paintedHandler;

	private ClickedHandler2 clickedHandler;

	private ClickedHandler2 hoveredHandler;

	private string name;

	public event ActionHandler Painted
	{
		add
		{
			// Lock-free add: read the current list, build a new combined delegate, and publish it
			// only if the field still holds what was read. If another thread swapped the field in
			// the meantime, CompareExchange returns that newer value and the loop retries from it.
			ActionHandler handler = this.paintedHandler;
			ActionHandler previous;
			do
			{
				previous = handler;
				Delegate combined = Delegate.Combine(previous, value);
				handler = Interlocked.CompareExchange<ActionHandler>(ref this.paintedHandler, (ActionHandler)combined, previous);
			}
			while (handler != previous);
		}
		remove
		{
			// Same retry loop for removal; Delegate.Remove with a handler that is not in the list
			// returns the list unchanged, so the swap then succeeds with no effect.
			ActionHandler handler = this.paintedHandler;
			ActionHandler previous;
			do
			{
				previous = handler;
				Delegate combined = Delegate.Remove(previous, value);
				handler = Interlocked.CompareExchange<ActionHandler>(ref this.paintedHandler, (ActionHandler)combined, previous);
			}
			while (handler != previous);
		}
	}

	public event ClickedHandler2 Clicked
	{
		add
		{
			ClickedHandler2 handler = this.clickedHandler;
			ClickedHandler2 previous;
			do
			{
				previous = handler;
				Delegate combined = Delegate.Combine(previous, value);
				handler = Interlocked.CompareExchange<ClickedHandler2>(ref this.clickedHandler, (ClickedHandler2)combined, previous);
			}
			while (handler != previous);
		}
		remove
		{
			ClickedHandler2 handler = this.clickedHandler;
			ClickedHandler2 previous;
			do
			{
				previous = handler;
				Delegate combined = Delegate.Remove(previous, value);
				handler = Interlocked.CompareExchange<ClickedHandler2>(ref this.clickedHandler, (ClickedHandler2)combined, previous);
			}
			while (handler != previous);
		}
	}

	public event ClickedHandler2 Hovered
	{
		add
		{
			ClickedHandler2 handler = this.hoveredHandler;
			ClickedHandler2 previous;
			do
			{
				previous = handler;
				Delegate combined = Delegate.Combine(previous, value);
				handler = Interlocked.CompareExchange<ClickedHandler2>(ref this.hoveredHandler, (ClickedHandler2)combined, previous);
			}
			while (handler != previous);
		}
		remove
		{
			ClickedHandler2 handler = this.hoveredHandler;
			ClickedHandler2 previous;
			do
			{
				previous = handler;
				Delegate combined = Delegate.Remove(previous, value);
				handler = Interlocked.CompareExchange<ClickedHandler2>(ref this.hoveredHandler, (ClickedHandler2)combined, previous);
			}
			while (handler != previous);
		}
	}

	public virtual void Initialize()
	{
		// Copying the field into a local first means a concurrent unsubscribe cannot set it to
		// null between the check and the call.
		ActionHandler handler = this.paintedHandler;
		if (handler == null)
		{
			return;
		}
		handler();
	}

	public bool IsReady()
	{
		// When OnClosing returns false, nothing is raised and OnClosed is not called.
		if (!this.OnClosing())
		{
			return false;
		}
		this.NotifyClosed();
		return true;
	}

	public void Release()
	{
		// Unlike IsReady, this skips OnClosing, so the close notification cannot be vetoed.
		this.NotifyClosed();
	}

	public virtual ActionRequest CreateInfo()
	{
		return null;
	}

	private void NotifyClosed()
	{
		try
		{
			ClickedHandler2 handler = this.clickedHandler;
			if (handler != null)
			{
				handler(this);
			}
		}
		finally
		{
			// In finally so OnClosed still runs when a Clicked handler throws; the exception then
			// propagates after OnClosed returns.
			this.OnClosed();
		}
	}

	public string Name
	{
		get
		{
			return this.name;
		}
	}

	public void SetTitle(string value)
	{
		// Ordinal string equality, so setting the same name twice raises Hovered only once; a null
		// value is stored and compared like any other.
		if (this.name == value)
		{
			return;
		}
		this.name = value;
		ClickedHandler2 handler = this.hoveredHandler;
		if (handler == null)
		{
			return;
		}
		handler(this);
	}

	public string Description
	{
		get
		{
			return this.ComputeDisplayName();
		}
	}

	public abstract Color? Color { get; }

	public abstract IProcessorController Info { get; }

	protected abstract bool OnClosing();

	protected abstract void OnClosed();

	protected abstract string ComputeDisplayName();
}
