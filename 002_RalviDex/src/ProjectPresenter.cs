/*
 * Connects an IPageSchema to an IPageRepository. The constructor subscribes to an action event on
 * the schema and an item-changed event on the repository, then binds seven schema fields and five
 * stores or collections to repository members. Schema actions become repository calls, and page
 * inserts and removals are wrapped in BeginUpdate and Disconnect so each group runs as one batch.
 * OnInitialize rebuilds the repository pages from the schema, OnStateRestored copies the count the
 * other way, and DetachHandlers removes both subscriptions and releases every binding.
 */
using System;

internal sealed class ProjectPresenter : ViewPresenterBase<IPageSchema, IPageRepository>, IRootView, IPresenterBinding<IPageSchema, IPageRepository>, IBindingSource<IPageSchema, IPageRepository>
{
	public ProjectPresenter(IPageSchema _schema, IPageRepository _repository, ViewContext _context)
		: base(_schema, _repository, _context)
	{
		GetFirst().AddHandler(new AanHandler(this.OnActionRequested));
		GetSecond().AddHandler(new ItemCallback(this.OnItemChanged));
		// The field-to-index pairing is not in order: the first and second fields go to the fifth
		// and sixth indices, and the third to sixth fields go to the first to fourth.
		BindingExtensions22.BindOptions(GetFirst().GetFirstField(), GetSecond().GetFifthIndex());
		BindingExtensions22.BindOptions(GetFirst().GetSecondField(), GetSecond().GetSixthIndex());
		BindingExtensions22.BindOptions(GetFirst().GetThirdField(), GetSecond().GetFirstIndex());
		BindingExtensions22.BindOptions(GetFirst().GetFourthField(), GetSecond().GetSecondIndex());
		BindingExtensions22.BindOptions(GetFirst().GetFifthField(), GetSecond().GetThirdIndex());
		BindingExtensions22.BindOptions(GetFirst().GetSixthField(), GetSecond().GetFourthIndex());
		BindingExtensions3.BindEditor(GetFirst().GetRoot(), GetSecond().GetPrimaryStore());
		BindingExtensions3.BindEditor(_schema.GetReadStore(), GetSecond().GetReadStore());
		BindingExtensions3.BindEditor(_schema.GetWriteStore(), GetSecond().GetWriteStore());
		BindingExtensions3.BindEditor(_schema.GetFirstCollection(), GetSecond().GetFirstCollection());
		BindingExtensions3.BindEditor(_schema.GetSecondCollection(), GetSecond().GetSecondCollection());
		BindingExtensions22.BindOptions(_schema.GetSeventhField(), GetSecond().GetLogIndex());
	}

	/// <summary>
	/// Only the Name item is handled, by copying the repository name into the schema title; any
	/// other DataItem throws ArgumentOutOfRangeException.
	/// </summary>
	private void OnItemChanged(DataItem _item)
	{
		if (_item == DataItem.Name)
		{
			GetFirst().SetTitle(GetSecond().GetName());
			return;
		}
		throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399423299));
	}

	/// <summary>
	/// Turns a schema action into repository calls; an ActionKind without a case throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	private void OnActionRequested(ParameterBundle _args)
	{
		ActionKind actionKind = _args.GetTarget();
		switch (actionKind)
		{
		case ActionKind.Reload:
			this.ReloadPages();
			return;
		case ActionKind.Add:
			// Add inserts each item of the action in order, and Disconnect in finally closes the
			// batch even if an insert throws.
			GetSecond().BeginUpdate();
			try
			{
				foreach (BsonNodeModel node in _args.GetItems())
				{
					GetSecond().InsertPage(node.GetDisplayName(), node.GetCategory(), node.GetKind(), node.GetDescription(), (int)node.GetSortOrder(), node.GetProperties());
				}
			}
			finally
			{
				GetSecond().Disconnect();
			}
			return;
		case ActionKind.Rename:
			// The schema's current title becomes the repository name.
			GetSecond().SetName(GetFirst().GetTitle());
			return;
		case ActionKind.Remove:
			GetSecond().BeginUpdate();
			try
			{
				foreach (BsonNodeModel node2 in _args.GetItems())
				{
					GetSecond().RemovePage(node2.GetDisplayName());
				}
			}
			finally
			{
				GetSecond().Disconnect();
			}
			return;
		case ActionKind.Open:
			GetSecond().Open();
			return;
		case ActionKind.ConnectionChanged:
			// The schema's kind is what gets passed to SetConnectionString.
			GetSecond().SetConnectionString(GetFirst().GetKind());
			return;
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Rebuilds the repository pages from scratch inside one batch: clear, reinsert every schema
	/// item, then set the name. For example, a schema with three items gives one ClearPages call
	/// followed by three InsertPage calls. SetCount runs after Disconnect, outside the batch.
	/// </summary>
	private void ReloadPages()
	{
		GetSecond().BeginUpdate();
		try
		{
			GetSecond().ClearPages();
			foreach (BsonNodeModel node in GetFirst().GetItems())
			{
				GetSecond().InsertPage(node.GetDisplayName(), node.GetCategory(), node.GetKind(), node.GetDescription(), (int)node.GetSortOrder(), node.GetProperties());
			}
			GetSecond().SetName(GetFirst().GetTitle());
		}
		finally
		{
			GetSecond().Disconnect();
		}
		GetSecond().SetCount(GetFirst().GetCount());
	}

	protected override void OnInitialize()
	{
		// The first load uses the same schema-to-repository direction as ReloadPages.
		this.ReloadPages();
	}

	protected override void OnStateRestored(IDataNode _node)
	{
		base.OnStateRestored(_node);
		// After the base restore, the count flows the other way, from repository to schema.
		GetFirst().SetCount(GetSecond().GetCount());
	}

	/// <summary>
	/// Mirrors the constructor: both handlers are removed with new delegates over the same methods,
	/// which compare equal by target and method, then seven fields are deactivated and five stores
	/// or collections are unbound.
	/// </summary>
	protected override void DetachHandlers()
	{
		GetFirst().RemoveHandler(new AanHandler(this.OnActionRequested));
		GetSecond().RemoveHandler(new ItemCallback(this.OnItemChanged));
		GetFirst().GetFirstField().Deactivate();
		GetFirst().GetSecondField().Deactivate();
		GetFirst().GetThirdField().Deactivate();
		GetFirst().GetFourthField().Deactivate();
		GetFirst().GetFifthField().Deactivate();
		GetFirst().GetSixthField().Deactivate();
		GetFirst().GetRoot().Unbind();
		GetFirst().GetReadStore().Unbind();
		GetFirst().GetWriteStore().Unbind();
		GetFirst().GetFirstCollection().Unbind();
		GetFirst().GetSecondCollection().Unbind();
		GetFirst().GetSeventhField().Deactivate();
	}
}
