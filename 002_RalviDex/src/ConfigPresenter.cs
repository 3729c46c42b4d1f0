/*
 * Keeps a page table, reached through GetFirst(), and a table builder, reached through
 * GetSecond(), in step in both directions. The constructor subscribes to events on both sides and
 * pairs their properties through the binding helpers. OnInitialize then copies the table's count,
 * loaded flag, names, tags and storage mode onto the builder. Table events push names, tags,
 * storage mode, resets and refreshes into the builder, and builder events push depth and page kind
 * back. DetachHandlers writes the builder's level and ready flag back to the table, then removes
 * every handler the constructor added.
 */
using System;

sealed class ConfigPresenter3 : ViewPresenterBase<IPageTable, ITableBuilder>, IPresenter, IPresenterBinding<IPageTable, ITableBuilder>, IBindingSource<IPageTable, ITableBuilder>
{
    public ConfigPresenter3(IPageTable view, ITableBuilder builder, ViewContext context) : base(view, builder, context)
    {
        GetFirst().AddCellHandler(new ConfirmHandler(OnReset));
        GetFirst().AddLoadHandler(new TextHandler3(OnNameChanged));
        GetFirst().AddRowHandler(new ExitHandler4(OnStorageChanged));
        GetFirst().AddHandler(new RefreshHandler6(OnRefresh));

        // Each line pairs one table element with one builder value. The helper used for a pair is
        // BindOptions, BindEditor or StateComparer.CompareStates, and the pairs are set up only
        // here, once per presenter.
        BindingExtensions22.BindOptions(GetFirst().GetFirstColumn(), GetSecond().GetBuildCount());
        BindingExtensions22.BindOptions(GetFirst().GetSecondColumn(), GetSecond().GetBuildWidth());
        BindingExtensions3.BindEditor(GetFirst().GetRowCount(), GetSecond().GetBuildSelection());
        BindingExtensions22.BindOptions(GetFirst().GetThirdColumn(), GetSecond().GetBuildHeight());
        BindingExtensions22.BindOptions(GetFirst().GetFourthColumn(), GetSecond().GetBuildDepth());
        BindingExtensions3.BindEditor(GetFirst().GetFirstRow(), GetSecond().GetBuildSortOrder());
        BindingExtensions22.BindOptions(GetFirst().GetFifthColumn(), GetSecond().GetBuildRankCount());
        BindingExtensions22.BindOptions(GetFirst().GetSixthColumn(), GetSecond().GetBuildGroupCount());
        BindingExtensions3.BindEditor(GetFirst().GetSecondRow(), GetSecond().GetBuildRows());
        BindingExtensions3.BindEditor(GetFirst().GetThirdRow(), GetSecond().GetBuildBlock());
        BindingExtensions3.BindEditor(GetFirst().GetFourthRow(), GetSecond().GetBuildState());
        StateComparer.CompareStates(GetFirst().GetPolicy(), GetSecond().GetBuildPhase());
        BindingExtensions3.BindEditor(GetFirst().GetFifthRow(), GetSecond().GetBuildLeft());
        BindingExtensions3.BindEditor(GetFirst().GetSixthRow(), GetSecond().GetBuildRight());
        BindingExtensions3.BindEditor(GetFirst().GetSeventhRow(), GetSecond().GetBuildTop());
        BindingExtensions22.BindOptions(GetFirst().GetSeventhColumn(), GetSecond().GetBuildBottom());
        BindingExtensions22.BindOptions(GetFirst().GetEighthColumn(), GetSecond().GetBuildMargin());
        BindingExtensions3.BindEditor(GetFirst().GetEighthRow(), GetSecond().GetBuildFilterOrder());

        GetSecond().AddBuildExtension(new IntHandler(OnDepthChanged));
        GetSecond().AddBuildBinding(new EmptyHandler(OnKindChanged));
    }

    void OnStorageChanged()
    {
        GetSecond().SetBuildTokens(ToPageKind(GetFirst().GetStorage()));
    }

    /// <summary>
    /// Maps the table's ViewMode to the builder's PageKind one to one, so ViewMode.Advanced gives
    /// PageKind.Advanced. Any other value throws ArgumentOutOfRangeException, so a new mode has to
    /// be added both here and in OnKindChanged.
    /// </summary>
    static PageKind ToPageKind(ViewMode mode)
    {
        switch (mode)
        {
            case ViewMode.Simple:
                return PageKind.Simple;
            case ViewMode.Advanced:
                return PageKind.Advanced;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    void OnNameChanged(string name)
    {
        GetSecond().SetBuildName(name);
        // The name list is re-read from the table on every name change, so the builder's tags
        // follow the table as well as the new name.
        GetSecond().SetBuildTags(GetFirst().GetNameList());
    }

    void OnReset()
    {
        GetSecond().ResetBuild();
    }

    void OnRefresh()
    {
        GetSecond().SetBuildNames(GetFirst().GetNames());
    }

    void OnDepthChanged(int depth)
    {
        GetFirst().SetDepth(depth);
    }

    void OnKindChanged()
    {
        // This is the inverse of ToPageKind: the builder's token is mapped back to the table's
        // storage mode, and an unknown kind throws.
        switch (GetSecond().GetBuildToken())
        {
            case PageKind.Simple:
                GetFirst().SetStorage(ViewMode.Simple);
                return;
            case PageKind.Advanced:
                GetFirst().SetStorage(ViewMode.Advanced);
                return;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    protected override void OnInitialize()
    {
        GetSecond().SetBuildLevel(GetFirst().GetCount());
        GetSecond().SetBuildReady(GetFirst().IsLoaded());
        GetSecond().SetBuildNames(GetFirst().GetNames());
        GetSecond().SetBuildTags(GetFirst().GetNameList());
        GetSecond().SetBuildTokens(ToPageKind(GetFirst().GetStorage()));
    }

    protected override void DetachHandlers()
    {
        // The builder's level and ready flag are copied back before the handlers go, reversing the
        // first two steps of OnInitialize.
        GetFirst().SetCount(GetSecond().GetBuildLevel());
        GetFirst().SetLoaded(GetSecond().IsBuildReady());

        // Removal passes new handler objects, so it only detaches the constructor's subscriptions
        // if they compare equal to the ones added, as delegates over the same instance and method
        // do.
        GetFirst().RemoveCellHandler(new ConfirmHandler(OnReset));
        GetFirst().RemoveLoadHandler(new TextHandler3(OnNameChanged));
        GetFirst().RemoveRowHandler(new ExitHandler4(OnStorageChanged));
        GetFirst().RemoveHandler(new RefreshHandler6(OnRefresh));

        GetSecond().RemoveBuildExtension(new IntHandler(OnDepthChanged));
        GetSecond().RemoveBuildBinding(new EmptyHandler(OnKindChanged));
    }
}
