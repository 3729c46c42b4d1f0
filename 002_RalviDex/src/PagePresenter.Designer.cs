internal sealed class PagePresenter : Presenter<IItemSource, IPageQuery>, IConfigurable3, IControllerHost<IItemSource, IPageQuery>, IPresenterBinding<IItemSource, IPageQuery>, IBindingSource<IItemSource, IPageQuery>
{
    public PagePresenter(IItemSource model, IPageQuery view, ViewContext controller) : base(model, view, controller)
    {
        BindingExtensions3.BindEditor(GetFirst().GetIndexes(), (TextBinding)GetSecond().GetFolderPathBinding());
        GetSecond().GetFolderPathBinding().SetItems(GetFirst().GetNames());

        BindingExtensions3.BindEditor(GetFirst().GetFilters(), (TextBinding)GetSecond().GetFormatBinding());
        BindingExtensions3.BindEditor(GetFirst().GetFieldOptions(), GetSecond().GetOptionThreeBinding());
        BindingExtensions3.BindEditor(GetFirst().GetFieldMeta(), GetSecond().GetOptionTwoBinding());
        BindingExtensions3.BindEditor(GetFirst().GetField(), GetSecond().GetOptionOneBinding());
        BindingExtensions3.BindEditor(GetFirst().GetSortField(), GetSecond().GetOptionFourBinding());
        BindingExtensions3.BindEditor(GetFirst().GetSecondaryIndexes(), (TextBinding)GetSecond().GetPageBinding());
        BindingExtensions3.BindEditor(GetFirst().GetAlias2(), GetSecond().GetOptionFiveBinding());
        BindingExtensions3.BindEditor(GetFirst().GetLevel(), GetSecond().GetCountBinding());

        GetSecond().AddPathChanged(new PathHandler(OnPathChanged));
        GetSecond().AddMessageRaised(new TextCallback(OnMessageRaised));
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();

        GetSecond().SetTreeNodes(GetFirst().GetKeys());
        GetSecond().AddTreeNodesSilently(GetFirst().GetValues());
        GetSecond().GetFormatBinding().SetItems(GetFirst().GetSortKeys());
        GetSecond().GetPageBinding().SetItems(GetFirst().GetAliases());
    }

    protected override void DetachHandlers()
    {
        base.DetachHandlers();

        GetSecond().RemovePathChanged(new PathHandler(OnPathChanged));
        GetSecond().RemoveMessageRaised(new TextCallback(OnMessageRaised));
    }

    private void OnMessageRaised(string text)
    {
        GetFirst().RemoveKey(text);
    }

    private void OnPathChanged(string path)
    {
        GetFirst().AddKey(path);
    }
}
