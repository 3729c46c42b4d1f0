/*
 * Ties a page-index model to a panel view. The constructor subscribes to two model events, binds
 * six model options to view buttons and five model values to view editors, and listens for two
 * view item events. On initialize and on every model change, the view's list is rebuilt as
 * LegendItem rows. A dictionary maps each row back to its source LegendEntry so that view
 * callbacks can act on the model entry. DetachHandlers undoes each subscription and binding the
 * constructor made.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;

internal sealed class ItemListPresenter3 : ViewPresenterBase<IPageIndexSet, IPanelView>, IItemListPresenter, IPresenterBinding<IPageIndexSet, IPanelView>, IBindingSource<IPageIndexSet, IPanelView>
{
	/// <summary>
	/// Filled only by RefreshItems and cleared at its start, so it holds just the rows last sent to
	/// the view; a lookup for any other row throws KeyNotFoundException.
	/// </summary>
	private readonly Dictionary<LegendItem, LegendEntry> entriesByItem;

	public ItemListPresenter3(IPageIndexSet model, IPanelView view, ViewContext context)
		: base(model, view, context)
	{
		GetFirst().AddHandler(new TextHandler(OnTextChanged));
		GetFirst().AddChangeHandler(new ExitHandler2(OnChanged));
		BindingExtensions22.BindOptions(GetFirst().GetFirstKey(), GetSecond().GetTopButton());
		BindingExtensions22.BindOptions(GetFirst().GetSecondKey(), GetSecond().GetLeftButton());
		BindingExtensions22.BindOptions(GetFirst().GetThirdKey(), GetSecond().GetBottomButton());
		BindingExtensions22.BindOptions(GetFirst().GetFourthKey(), GetSecond().GetRightButton());
		BindingExtensions22.BindOptions(GetFirst().GetFifthKey(), GetSecond().GetCancelButton());
		BindingExtensions3.BindEditor(GetFirst().GetFirstValue(), GetSecond().GetHeaderPanel());
		BindingExtensions3.BindEditor(GetFirst().GetSecondValue(), GetSecond().GetBodyPanel());
		BindingExtensions3.BindEditor(GetFirst().GetThirdValue(), GetSecond().GetFooterPanel());
		BindingExtensions3.BindEditor(GetFirst().GetFirstOrder(), GetSecond().GetOkList());
		BindingExtensions3.BindEditor(GetFirst().GetSecondOrder(), GetSecond().GetCancelList());
		BindingExtensions22.BindOptions(GetFirst().GetName(), GetSecond().GetCloseButton());
		GetSecond().AddItemClicked(new ItemHandler3(OnItemAdded));
		GetSecond().AddValueChanged(new PageItemHandler(OnItemRemoved));
		entriesByItem = new Dictionary<LegendItem, LegendEntry>();
	}

	protected override void OnInitialize()
	{
		GetSecond().SetTitle3(GetFirst().GetDescription());
		GetSecond().SetBusy(GetFirst().IsUnique());
		RefreshItems();
	}

	protected override void DetachHandlers()
	{
		// New delegates of the same type over the same method and target compare equal, which lets
		// a removal that matches by delegate equality find the ones added.
		GetFirst().RemoveHandler(new TextHandler(OnTextChanged));
		GetFirst().RemoveChangeHandler(new ExitHandler2(OnChanged));
		GetFirst().GetFirstKey().Deactivate();
		GetFirst().GetSecondKey().Deactivate();
		GetFirst().GetThirdKey().Deactivate();
		GetFirst().GetFourthKey().Deactivate();
		GetFirst().GetFifthKey().Deactivate();
		GetFirst().GetFirstValue().ClearBindings();
		GetFirst().GetSecondValue().ClearBindings();
		GetFirst().GetThirdValue().ClearBindings();
		GetFirst().GetFirstOrder().ClearBindings();
		GetFirst().GetSecondOrder().ClearBindings();
		GetFirst().GetName().Deactivate();
		GetSecond().RemoveItemClicked(new ItemHandler3(OnItemAdded));
		GetSecond().RemoveValueChanged(new PageItemHandler(OnItemRemoved));
	}

	private void OnTextChanged(string text)
	{
		// Non-empty text is shown as a message; an empty string restores the model description as
		// the title, as OnInitialize does. A null text is not equal to string.Empty, so it goes to
		// SetMessage.
		if (text != string.Empty)
		{
			GetSecond().SetMessage(text);
		}
		else
		{
			GetSecond().SetTitle3(GetFirst().GetDescription());
		}
	}

	private void OnChanged()
	{
		RefreshItems();
	}

	private void RefreshItems()
	{
		entriesByItem.Clear();
		List<LegendItem> items = new List<LegendItem>();
		foreach (LegendEntry entry in GetFirst().GetIndexes())
		{
			// Each entry gets a new LegendItem row; Add throws ArgumentException if two rows count
			// as the same key under LegendItem's equality.
			LegendItem item = new LegendItem(entry.GetName(), entry.GetValue(), entry.GetCategory(), entry.GetColor(), entry.IsEnabled());
			items.Add(item);
			entriesByItem.Add(item, entry);
		}
		GetSecond().SetItems(items);
	}

	private void OnItemAdded(LegendItem item)
	{
		// The view's item-click event is wired here; the clicked row is mapped back to its entry,
		// and that entry is added to the model.
		LegendEntry entry = entriesByItem[item];
		GetFirst().AddIndex(entry);
	}

	private void OnItemRemoved(LegendItem item)
	{
		// Wired to the view's value-change event; the row is mapped back to its entry, and that
		// entry is removed from the model.
		LegendEntry entry = entriesByItem[item];
		GetFirst().RemoveIndex(entry);
	}
}
