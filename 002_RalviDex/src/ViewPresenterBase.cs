/*
 * Ties a data node to its view through a shared context. The constructor subscribes four node
 * callbacks. Activation initializes the subclass, binds node and view, and opens the view. Release
 * undoes this and closes the view. UpdateView copies the node's label, alias and color onto the
 * view.
 */
using System;

/// <summary>
/// Base presenter that connects a data node to its view and keeps the view in step with the node.
/// </summary>
internal abstract class ViewPresenterBase<T0, T1> : RequiredPair<T0, T1>, IPresenterBinding<T0, T1>, IBindingSource<T0, T1>
	where T0 : class, IDataNode
	where T1 : class, IWidget
{
	private readonly ViewContext _context;

	protected abstract void OnInitialize();

	protected abstract void DetachHandlers();

	protected ViewPresenterBase(T0 node, T1 view, ViewContext context) : base(node, view)
	{
		// A null context throws before any handler is attached to the node.
		if (context == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399658181));
		}
		_context = context;
		GetFirst().AddSubscriber(new SimpleHandler(OnNodeActivated));
		GetFirst().AddFormatter(new ObserverHandler(OnStateRestored));
		GetFirst().AddValidation(new ViewHandler(OnNodeReleased));
		GetFirst().AddHandler(new ViewHandler(UpdateView));
	}

	protected virtual void OnStateRestored(IDataNode node)
	{
	}

	private void OnNodeActivated()
	{
		// Subclass setup runs first, then context binding, then Open.
		OnInitialize();
		_context.Bind(GetFirst(), GetSecond());
		GetSecond().Open();
	}

	private void UpdateView(IDataNode node)
	{
		GetSecond().SetTitle(GetFirst().GetLabel());
		GetSecond().SetDescription(GetFirst().GetAlias());
		GetSecond().SetAccentColor(GetFirst().GetColor());
	}

	private void OnNodeReleased(IDataNode node)
	{
		// Subclass handlers are detached first. Then the four constructor registrations are
		// removed with new delegates for the same methods, and only after that is the node unbound
		// and the view closed.
		DetachHandlers();
		GetFirst().RemoveSubscriber(new SimpleHandler(OnNodeActivated));
		GetFirst().RemoveFormatter(new ObserverHandler(OnStateRestored));
		GetFirst().RemoveValidation(new ViewHandler(OnNodeReleased));
		GetFirst().RemoveHandler(new ViewHandler(UpdateView));
		_context.Unbind(node);
		GetSecond().Close();
	}
}
