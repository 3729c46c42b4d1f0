/*
 * Keeps an IColumnEditor and an IIndexEditor in step for the life of one presenter. The
 * constructor subscribes to eight column-editor events and three index-editor events. It then ties
 * 32 column-editor members to index-editor values through BindingExtensions22 and
 * BindingExtensions3, plus one StateComparer link and one link made by the IPageSaver.
 * Column-editor events mostly forward a value straight into an index-editor setter, while
 * index-editor events carry selection, the active page, a recent-query choice and a leave-page
 * check back the other way. OnInitialize pushes the starting state across, OnStateRestored copies
 * the side-panel flag back, and DetachHandlers undoes every subscription and every extension
 * binding.
 */
using System;

internal sealed class SessionPresenter2 : ViewPresenterBase<IColumnEditor, IIndexEditor>, ICacheView, IPresenterBinding<IColumnEditor, IIndexEditor>, IBindingSource<IColumnEditor, IIndexEditor>
{
	public SessionPresenter2(IColumnEditor _columnEditor, IIndexEditor _indexEditor, ViewContext _context, IPageSaver _saver)
		: base(_columnEditor, _indexEditor, _context)
	{
		// The saver is checked before this class registers anything, so a null saver throws
		// ArgumentNullException with no handler or binding attached here; the base constructor has
		// already run by then.
		if (_saver == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399423233));
		}
		this.pageSaver = _saver;
		// Each handler is a new delegate over an instance method. DetachHandlers builds matching
		// delegates for the same methods, since .NET delegates compare equal by target and method.
		GetFirst().AddPageChanged(new ItemHandler2(this.OnModelChanged));
		GetFirst().AddIndexListChanged(new StopHandler(this.OnRecentQueriesChanged));
		GetFirst().AddIndexFailed(new StatusChangedHandler(this.OnSortFieldChanged));
		GetFirst().AddIndexProgress(new ProgressHandler4(this.OnIndexProgress));
		GetFirst().AddIndexPropertyChanged(new ExtendedLogHandler(this.OnCellValueChanged));
		GetFirst().AddStatusChanged(new PageLogHandler(this.OnTableNameChanged));
		GetFirst().AddLoadCompleted(new VoidAction(this.OnLoadCompleted));
		GetFirst().AddMessageRaised(new StringHandler4(this.OnCollationChanged));
		BindingExtensions22.BindOptions(GetFirst().OpenCommandState(), GetSecond().RefreshKeyItemValue());
		BindingExtensions22.BindOptions(GetFirst().RefreshIndexCommand(), GetSecond().ZoomItemValue());
		BindingExtensions3.BindEditor(GetFirst().SortLimit(), GetSecond().SortLimitSpinValue());
		BindingExtensions22.BindOptions(GetFirst().SaveCommand(), GetSecond().RefreshItemValue());
		BindingExtensions22.BindOptions(GetFirst().DiscardCommand(), GetSecond().FilterItemValue());
		BindingExtensions22.BindOptions(GetFirst().ExportCommand(), GetSecond().ExportItemValue());
		BindingExtensions22.BindOptions(GetFirst().CancelCommand(), GetSecond().CancelItemValue());
		BindingExtensions22.BindOptions(GetFirst().ShowIndexCommand(), GetSecond().ShowIndexItemValue());
		BindingExtensions22.BindOptions(GetFirst().GoToCommand(), GetSecond().NewItemValue());
		BindingExtensions22.BindOptions(GetFirst().RenameCommand(), GetSecond().OpenItemValue());
		BindingExtensions22.BindOptions(GetFirst().SaveAsCommand(), GetSecond().SaveItemValue());
		BindingExtensions22.BindOptions(GetFirst().AddIndexCommand(), GetSecond().ContentItemValue());
		BindingExtensions22.BindOptions(GetFirst().DeleteIndexCommand(), GetSecond().AddIndexItemValue());
		BindingExtensions3.BindEditor(GetFirst().TitleText(), GetSecond().TitleEditValue());
		BindingExtensions22.BindOptions(GetFirst().RefreshCommand(), GetSecond().SearchButtonValue());
		BindingExtensions22.BindOptions(GetFirst().SearchCommand(), GetSecond().SearchAction());
		// The cast requires ValueLayoutValue to return a TextBinding at run time; any other type
		// makes the constructor throw InvalidCastException partway through binding.
		BindingExtensions3.BindEditor(GetFirst().ValueLayoutText(), (TextBinding)GetSecond().ValueLayoutValue());
		BindingExtensions3.BindEditor(GetFirst().ScriptOptions(), GetSecond().ScriptComboValue());
		BindingExtensions3.BindEditor(GetFirst().ValidationActionOptions(), GetSecond().ValidationActionComboValue());
		BindingExtensions3.BindEditor(GetFirst().GeoSouthWestText(), GetSecond().ScriptEditorValue());
		BindingExtensions3.BindEditor(GetFirst().GeoNorthEastText(), GetSecond().NameEditorValue());
		BindingExtensions3.BindEditor(GetFirst().CollationOptions(), GetSecond().CollationComboValue());
		BindingExtensions3.BindEditor(GetFirst().TtlSeconds(), GetSecond().PageSpinValue());
		StateComparer.CompareStates(GetFirst().StatsOptions(), GetSecond().DetailsViewValue());
		// This binding goes through the saver rather than BindingExtensions3, and DetachHandlers
		// never unbinds EditSession, so its lifetime is left to the saver.
		this.pageSaver.BindItem(GetFirst().EditSession(), GetSecond().ImageTreeViewValue());
		BindingExtensions3.BindEditor(GetFirst().KeysText(), GetSecond().ScriptTextBoxValue());
		BindingExtensions3.BindEditor(GetFirst().SortText(), GetSecond().FilterTextBoxValue());
		BindingExtensions3.BindEditor(GetFirst().ProjectionText(), GetSecond().QueryTextBoxValue());
		BindingExtensions22.BindOptions(GetFirst().CreateCommand(), GetSecond().ApplyButtonValue());
		BindingExtensions22.BindOptions(GetFirst().DeleteCommand(), GetSecond().ResetButtonValue());
		BindingExtensions3.BindEditor(GetFirst().PageTitle(), GetSecond().ResultLabelValue());
		BindingExtensions3.BindEditor(GetFirst().PageLimit(), GetSecond().PageSizeSpinValue());
		BindingExtensions3.BindEditor(GetFirst().StatusText(), GetSecond().StatusLabelValue());
		BindingExtensions22.BindOptions(GetFirst().EditIndexCommand(), GetSecond().CopyItemValue());
		// These three subscriptions run the opposite way: the index editor raises them, and the
		// presenter answers from the column editor or writes into it.
		GetSecond().AddContentRequested(new EntryEventHandler(this.OnViewChanged));
		GetSecond().AddItemInvoked(new CountCallback(this.OnRecentQuerySelected));
		GetSecond().AddPageChangeQuery(new PageChangeQuery(this.CanLeavePage));
	}

	private void OnTableNameChanged(string _tableName)
	{
		GetSecond().SetTableName(_tableName);
	}

	private void OnLoadCompleted()
	{
		// The presenter calls Discard on the index editor and reads nothing from the column
		// editor.
		GetSecond().Discard();
	}

	private void OnCollationChanged(string _collation)
	{
		GetSecond().SetCollation(_collation);
	}

	/// <summary>
	/// Hooked to the column editor's IndexFailed event in the constructor; the field name and
	/// direction pass unchanged to SetSortField.
	/// </summary>
	private void OnSortFieldChanged(string _field, int _direction)
	{
		GetSecond().SetSortField(_field, _direction);
	}

	private void OnCellValueChanged(int _row, string _value, bool _isEditable, bool _isChanged)
	{
		GetSecond().SetCellValue(_row, _value, _isEditable, _isChanged);
	}

	private void OnIndexProgress(string _message, int _progress)
	{
		// The argument order differs: the event gives message then progress, while
		// SetIndexProgress takes progress then message.
		GetSecond().SetIndexProgress(_progress, _message);
	}

	private void OnRecentQuerySelected(int _index)
	{
		// The index comes from the index editor's ItemInvoked event and goes to the column editor
		// as it is; no range check happens here.
		GetFirst().ApplyRecentQuery(_index);
	}

	private void OnRecentQueriesChanged()
	{
		// The whole recent-query list is read again from the column editor and replaces the list
		// in the index editor.
		GetSecond().SetRecentQueries(GetFirst().RecentQueryLines());
	}

	/// <summary>
	/// Dispatches on which part of the column editor changed and copies that part into the index
	/// editor. Any context value without a case throws ArgumentOutOfRangeException, so a new
	/// ObjectNode member needs a case here.
	/// </summary>
	private void OnModelChanged(ItemContext _args)
	{
		switch (_args.GetContext())
		{
		case ObjectNode.SelectedIndex:
			GetSecond().SetSelectedIndex(GetFirst().SelectedIndex());
			return;
		case ObjectNode.Indexes:
			// Indexes go through RefreshIndexes so the list and its selection are updated in one
			// batch.
			this.RefreshIndexes();
			return;
		case ObjectNode.ScriptMessage:
			GetSecond().SetScriptMessage(GetFirst().ScriptMessage());
			return;
		case ObjectNode.Columns:
			GetSecond().SetColumns(GetFirst().ColumnNames());
			return;
		case ObjectNode.ActivePage:
			GetSecond().SetActivePage(GetFirst().ActivePage());
			return;
		case ObjectNode.Values:
			// The tag is cast to string before use, so a Values notification must carry a string
			// or null tag; any other type throws InvalidCastException before SetValues runs.
			GetSecond().SetDatabaseName((string)_args.GetTag());
			GetSecond().SetValues(GetFirst().LoadErrors());
			return;
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	protected override void OnInitialize()
	{
		// Pushes, in this order, the side-panel state, recent queries, values, the three
		// capability flags and the active page from the column editor to the index editor.
		GetSecond().SetSidePanelState(GetFirst().UsePaging());
		GetSecond().SetRecentQueries(GetFirst().RecentQueryLines());
		GetSecond().SetValues(GetFirst().LoadErrors());
		GetSecond().SetFlags(GetFirst().CanEditIndexes(), GetFirst().CanDropIndex(), GetFirst().CanShowStats());
		GetSecond().SetActivePage(GetFirst().ActivePage());
	}

	protected override void OnStateRestored(IDataNode _node)
	{
		// The base restore runs first, so IsSidePanelVisible is read only after it finishes and is
		// then copied into the column editor's paging setting.
		base.OnStateRestored(_node);
		GetFirst().SetUsePaging(GetSecond().IsSidePanelVisible());
	}

	/// <summary>
	/// Removes the eleven subscriptions made in the constructor and unbinds all 32 members bound
	/// through BindingExtensions22 and BindingExtensions3.
	/// </summary>
	protected override void DetachHandlers()
	{
		GetFirst().RemovePageChanged(new ItemHandler2(this.OnModelChanged));
		GetFirst().RemoveIndexListChanged(new StopHandler(this.OnRecentQueriesChanged));
		GetFirst().RemoveIndexFailed(new StatusChangedHandler(this.OnSortFieldChanged));
		GetFirst().RemoveIndexProgress(new ProgressHandler4(this.OnIndexProgress));
		GetFirst().RemoveIndexPropertyChanged(new ExtendedLogHandler(this.OnCellValueChanged));
		GetFirst().RemoveStatusChanged(new PageLogHandler(this.OnTableNameChanged));
		GetFirst().RemoveLoadCompleted(new VoidAction(this.OnLoadCompleted));
		GetFirst().RemoveMessageRaised(new StringHandler4(this.OnCollationChanged));
		GetSecond().RemoveContentRequested(new EntryEventHandler(this.OnViewChanged));
		GetSecond().RemoveItemInvoked(new CountCallback(this.OnRecentQuerySelected));
		GetSecond().RemovePageChangeQuery(new PageChangeQuery(this.CanLeavePage));
		GetFirst().OpenCommandState().Unbind();
		GetFirst().EditIndexCommand().Unbind();
		GetFirst().GoToCommand().Unbind();
		GetFirst().RenameCommand().Unbind();
		GetFirst().SaveAsCommand().Unbind();
		GetFirst().RefreshIndexCommand().Unbind();
		GetFirst().SaveCommand().Unbind();
		GetFirst().CancelCommand().Unbind();
		GetFirst().DiscardCommand().Unbind();
		GetFirst().ExportCommand().Unbind();
		GetFirst().AddIndexCommand().Unbind();
		GetFirst().SortLimit().Unbind();
		GetFirst().DeleteIndexCommand().Unbind();
		GetFirst().ShowIndexCommand().Unbind();
		GetFirst().TitleText().Unbind();
		GetFirst().RefreshCommand().Unbind();
		GetFirst().SearchCommand().Unbind();
		GetFirst().ValueLayoutText().Unbind();
		GetFirst().ScriptOptions().Unbind();
		GetFirst().ValidationActionOptions().Unbind();
		GetFirst().GeoSouthWestText().Unbind();
		GetFirst().GeoNorthEastText().Unbind();
		GetFirst().CollationOptions().Unbind();
		GetFirst().TtlSeconds().Unbind();
		GetFirst().KeysText().Unbind();
		GetFirst().SortText().Unbind();
		GetFirst().ProjectionText().Unbind();
		GetFirst().CreateCommand().Unbind();
		GetFirst().DeleteCommand().Unbind();
		GetFirst().PageTitle().Unbind();
		GetFirst().PageLimit().Unbind();
		GetFirst().StatusText().Unbind();
	}

	/// <summary>
	/// Handles the index editor's ContentRequested event. Selection and the active page flow from
	/// the index editor back into the column editor, and any other ModeKind throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	private void OnViewChanged(ValueHolder _args)
	{
		switch (_args.GetValue())
		{
		case ModeKind.SelectedIndex:
			GetFirst().SetSelectedIndex(GetSecond().GetSelectedIndex());
			return;
		case ModeKind.ActivePage:
			// The overload of ActivePage that takes an argument acts as the setter here.
			GetFirst().ActivePage(GetSecond().GetActivePage());
			return;
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	private void CanLeavePage(out bool _canLeave)
	{
		// Answers the index editor's PageChangeQuery through the out parameter with whatever
		// CanLeaveValidation returns at the time of the query.
		_canLeave = GetFirst().CanLeaveValidation();
	}

	/// <summary>
	/// BeginUpdate and Commit wrap the list and selection so both land in one batch, and Commit
	/// sits in finally so the batch closes even if a setter throws. The selection is set after the
	/// new list, and the tree message only after the commit.
	/// </summary>
	private void RefreshIndexes()
	{
		GetSecond().BeginUpdate();
		try
		{
			GetSecond().SetIndexes(GetFirst().Indexes());
			GetSecond().SetSelectedIndex(GetFirst().SelectedIndex());
		}
		finally
		{
			GetSecond().Commit();
		}
		GetSecond().SetTreeMessage(GetFirst().ErrorMessage());
	}

	/// <summary>
	/// Set once in the constructor, which rejects null. In this class it is used only to make the
	/// EditSession binding.
	/// </summary>
	private readonly IPageSaver pageSaver;
}
