internal sealed class PagePresenter : Presenter<IItemSource, IPageQuery>, IConfigurable, IControllerHost<IItemSource, IPageQuery>, IPresenterBinding<IItemSource, IPageQuery>, IBindingSource<IItemSource, IPageQuery>
{
    public PagePresenter(IItemSource model, IPageQuery view, ViewContext controller) : base(model, view, controller)
    {
        BindingExtensions3.BindEditor(GetFirst().GetIndexes(), (TextBinding)GetSecond().GetFolderPathBinding());
        GetSecond().GetFolderPathBinding().__nfed1b2a3e77228ec6af58f05(GetFirst().GetNames());

        BindingExtensions3.BindEditor(GetFirst().GetFilters(), (TextBinding)GetSecond().GetFormatBinding());
        BindingExtensions3.BindEditor(GetFirst().GetFieldOptions(), GetSecond().GetOptionThreeBinding());
        BindingExtensions3.BindEditor(GetFirst().GetFieldMeta(), GetSecond().__n20c383e5d32ad4deba91b16b());
        BindingExtensions3.BindEditor(GetFirst().GetField(), GetSecond().GetOptionOneBinding());
        BindingExtensions3.BindEditor(GetFirst().GetSortField(), GetSecond().GetOptionFourBinding());
        BindingExtensions3.BindEditor(GetFirst().__n991beda1d1323ccc6999e6ca(), (TextBinding)GetSecond().GetPageBinding());
        BindingExtensions3.BindEditor(GetFirst().GetAlias2(), GetSecond().GetOptionFiveBinding());
        BindingExtensions3.BindEditor(GetFirst().__nebaa56e2dedd959889f941b9(), GetSecond().__nebaa56e2dedd959889f941b9());

        GetSecond().AddPathChanged(new PathHandler(OnPathChanged));
        GetSecond().AddMessageRaised(new TextCallback(OnMessageRaised));
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        GetSecond().SetTreeNodes(GetFirst().GetKeys());
        GetSecond().AddTreeNodesSilently(GetFirst().GetValues());
        GetSecond().GetFormatBinding().__nfed1b2a3e77228ec6af58f05(GetFirst().GetSortKeys());
        GetSecond().GetPageBinding().__nfed1b2a3e77228ec6af58f05(GetFirst().GetAliases());
    }

    protected override void DetachHandlers()
    {
        base.DetachHandlers();

        GetSecond().RemovePathChanged(new PathHandler(OnPathChanged));
        GetSecond().RemoveMessageRaised(new TextCallback(OnMessageRaised));
    }

    private void OnMessageRaised(string text)
    {
        GetFirst().__n7fbedbacd22b03615df83954(text);
    }

    private void OnPathChanged(string path)
    {
        GetFirst().AddKey(path);
    }
}
