/*
 * Connects an entity-events model to a list controller for an export flow whose pages are
 * connection, source, target, options, fields and finish. The constructor binds labels and cells,
 * then subscribes seven model handlers and two view handlers; RebindViews removes exactly those
 * nine. CreateBindings fills the list mode, item lists and sort mode from the model. Model events
 * push the page, rows, fields and single items into the view. View list changes and item clicks
 * push the file kind and an edited field back into the model. The enum conversions throw for
 * values they do not list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

class FileExportPresenter : WindowPresenterBase2<IEntityEventsExtended, IListController>, IDocumentViewService
{
    public FileExportPresenter(IEntityEventsExtended model, IListController view, IBindingSource bindingSource) :
        base(model, view, bindingSource)
    {
        ControlBinder.BindView(this.First.GetEntityLabel(), this.Second.GetListHeader());
        ControlBinder.BindView(this.First.GetEntityTitle(), this.Second.GetListFooter());
        ControlBinder.BindView(this.First.GetEntityHeading(), this.Second.GetListSubtitle());
        ControlBinder.BindView(this.First.GetEntityCaption(), this.Second.GetListTitle());

        ModelBinder.BindText(this.First.GetEntityGroups(), this.Second.GetListSelection());
        ModelBinder.BindText(this.First.GetEntityGroupSet(), this.Second.GetListItemCell());
        ModelBinder.BindText(this.First.GetEntityNameSet(), this.Second.GetListRowCell());
        ModelBinder.BindText(this.First.GetEntityNameSetAlt(), this.Second.GetListColumnCell());

        ModelBinder.BindInteger(this.First.GetEntityFlags(), this.Second.GetListGroupCell());
        ModelBinder.BindFlag(this.First.GetEntityStates(), this.Second.GetListItemRow());
        ModelBinder.BindText(this.First.GetEntityGroupAlt(), this.Second.GetListItemEntry());
        ModelBinder.BindFlag(this.First.GetEntityStatesAlt(), this.Second.GetListItemValue());
        ModelBinder.BindText(this.First.GetEntityGroupSetAlt(), this.Second.GetListSource());
        ModelBinder.BindFlag(this.First.GetEntityStateAlt(), this.Second.GetListTarget());
        ModelBinder.BindText(this.First.GetEntityGroupNames(), this.Second.GetListHeaderCell());

        // The footer cell gets its items here, unlike the item, row, column and entry cells, whose
        // item lists are filled in CreateBindings.
        this.Second.GetListFooterCell().SetItems(this.First.GetEntityNameEnumerable());
        ModelBinder.BindText(this.First.GetEntityGroupList(), this.Second.GetListFooterCell());

        // Each handler added here has a matching removal in RebindViews, and the two lists must
        // stay paired one for one.
        this.First.AddEntityEventHandler(this.OnPageChanged);
        this.First.AddEntityStateHandler(this.OnRowsChanged);
        this.First.AddEntityLevelHandler(this.OnFieldsReset);
        this.First.AddEntityGroupHandler(this.OnFieldChanged);
        this.First.AddEntityNameHandler(this.OnListCleared);
        this.First.AddEntityKeyHandler(this.OnItemSet);
        this.First.AddEntityFlagHandler(this.OnItemRemoved);

        this.Second.AddListChangedHandler(this.OnViewListChanged);
        this.Second.AddListItemClickedHandler(this.OnViewItemClicked);
    }

    protected override void CreateBindings()
    {
        // Both conversions throw ArgumentOutOfRangeException for a value they do not list, so an
        // unexpected model mode or level stops binding at that point.
        this.Second.SetListMode(FileExportPresenter.ToPageKindModel(this.First.GetEntityMode()));
        this.Second.GetListItemCell().SetItems(this.First.GetEntityNames());
        this.Second.GetListRowCell().SetItems(this.First.GetEntityNameList());
        this.Second.GetListColumnCell().SetItems(this.First.GetEntityNameListAlt());
        this.Second.GetListItemEntry().SetItems(this.First.GetEntityNamesAlt());
        this.Second.SetListSortMode(this.ToFileKindModel(this.First.GetEntityLevel()));
    }

    protected override void RebindViews()
    {
        this.First.RemoveEntityEventHandler(this.OnPageChanged);
        this.First.RemoveEntityStateHandler(this.OnRowsChanged);
        this.First.RemoveEntityLevelHandler(this.OnFieldsReset);
        this.First.RemoveEntityGroupHandler(this.OnFieldChanged);
        this.First.RemoveEntityNameHandler(this.OnListCleared);
        this.First.RemoveEntityKeyHandler(this.OnItemSet);
        this.First.RemoveEntityFlagHandler(this.OnItemRemoved);

        this.Second.RemoveListChangedHandler(this.OnViewListChanged);
        this.Second.RemoveListItemClickedHandler(this.OnViewItemClicked);
    }

    private void OnPageChanged()
    {
        // The mode is converted once and reused for the view and the switch; every value
        // ToPageKindModel can return is listed below, so an unknown model mode throws inside
        // ToPageKindModel, not in the default branch.
        PageKindModel e = FileExportPresenter.ToPageKindModel(this.First.GetEntityMode());
        this.Second.SetListMode(e);

        switch (e)
        {
            default:
                throw new System.ArgumentOutOfRangeException();

            // Only the Fields page refreshes the header cell's items, from GetEntityKeysAlt; the
            // other pages change nothing beyond the list mode.
            case PageKindModel.Fields:
                this.Second.GetListHeaderCell().SetItems(this.First.GetEntityKeysAlt());
                break;

            case PageKindModel.Connection:
            case PageKindModel.Source:
            case PageKindModel.Target:
            case PageKindModel.Options:
            case PageKindModel.Finish:
                break;
        }
    }

    private void OnRowsChanged()
    {
        this.Second.SetListRows(this.First.GetEntityMatrix());
    }

    /// <summary>
    /// Keys, entries and columns are refreshed together; the entries go through ToDescriptors, so
    /// the view receives FieldDescriptor objects rather than RawItem.
    /// </summary>
    private void OnFieldsReset()
    {
        this.Second.SetListValues(this.First.GetEntityKeys());
        this.Second.SetListEntries(FileExportPresenter.ToDescriptors(this.First.GetEntityItems()));
        this.Second.SetListColumns(this.First.GetEntityMatrixAlt());
    }

    private void OnFieldChanged(int index, RawItem item)
    {
        // Only the entry at this index is rebuilt; AllowNull goes in as the descriptor's third
        // constructor argument, as in ToDescriptors.
        this.Second.SetListEntryAt(index, new FieldDescriptor(item.FieldName, item.FieldType, item.AllowNull));
    }

    /// <summary>
    /// Projects each RawItem to a FieldDescriptor in the same order; an empty list gives an empty
    /// list, and a null list makes Select throw ArgumentNullException.
    /// </summary>
    private static List<FieldDescriptor> ToDescriptors(IList<RawItem> items)
    {
        return items.Select(item => new FieldDescriptor(item.FieldName, item.FieldType, item.AllowNull)).ToList();
    }

    private void OnListCleared()
    {
        this.Second.ClearList();
    }

    private void OnItemRemoved(string name)
    {
        this.Second.RemoveListItem(name);
    }

    private void OnItemSet(string name, bool value)
    {
        this.Second.SetListItem(name, value);
    }

    private void OnViewListChanged()
    {
        // The view's file kind passes through ToFileKind, so only Json and Csv reach
        // SetEntityLevel; CreateBindings does the opposite conversion.
        this.First.SetEntityLevel(this.ToFileKind(this.Second.GetListMode()));
    }

    private void OnViewItemClicked(int index, FieldDescriptor descriptor)
    {
        // The descriptor's IsRequired value fills the RawItem's third constructor argument, the
        // position from which OnFieldChanged reads AllowNull.
        this.First.SetEntityIndex(index, new RawItem(descriptor.FieldName, descriptor.FieldType, descriptor.IsRequired));
    }

    /// <summary>
    /// Maps the six PageKind values one to one, for example PageKind.Fields to
    /// PageKindModel.Fields; any other value throws with the value attached.
    /// </summary>
    private static PageKindModel ToPageKindModel(PageKind modelPage)
    {
        switch (modelPage)
        {
            default:
                throw new System.ArgumentOutOfRangeException("modelPage", modelPage, null);

            case PageKind.Connection:
                return PageKindModel.Connection;

            case PageKind.Source:
                return PageKindModel.Source;

            case PageKind.Target:
                return PageKindModel.Target;

            case PageKind.Options:
                return PageKindModel.Options;

            case PageKind.Fields:
                return PageKindModel.Fields;

            case PageKind.Finish:
                return PageKindModel.Finish;
        }
    }

    /// <summary>
    /// Json and Csv are the only kinds mapped, and ToFileKind below is its exact inverse.
    /// </summary>
    private FileKindModel ToFileKindModel(FileKind fileType)
    {
        switch (fileType)
        {
            case FileKind.Json: return FileKindModel.Json;
            case FileKind.Csv: return FileKindModel.Csv;
        }
        throw new ArgumentOutOfRangeException("fileType", fileType, null);
    }

    private FileKind ToFileKind(FileKindModel fileType)
    {
        switch (fileType)
        {
            case FileKindModel.Json: return FileKind.Json;
            case FileKindModel.Csv: return FileKind.Csv;
        }
        throw new ArgumentOutOfRangeException("fileType", (fileType), null);
    }
}
