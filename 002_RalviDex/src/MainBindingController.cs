/// <summary>
/// Links members of the first presenter object to editors on the second through
/// BindingExtensions3.BindEditor. Name lists, labels, handles and captions are each paired with a
/// schema, table, view, catalog or editor. The constructor does every binding and fills only the
/// third schema's items, right after binding it. The first, second and fourth schemas and the first
/// catalog get their items in OnInitialize, after base.OnInitialize has run. The casts to
/// TextBinding throw InvalidCastException if the matching member returns any other type, so a
/// failed cast stops construction partway through the bindings.
/// </summary>
internal sealed class MainBindingController : Presenter<IStoreBrowser, IPageCatalog2>, IBindingHost2, IControllerHost<IStoreBrowser, IPageCatalog2>, IPresenterBinding<IStoreBrowser, IPageCatalog2>, IBindingSource<IStoreBrowser, IPageCatalog2> {
    public MainBindingController(IStoreBrowser browser, IPageCatalog2 catalog, ViewContext context) : base(browser, catalog, context) {
        BindingExtensions3.BindEditor(GetFirst().GetTertiaryNames(), (TextBinding)GetSecond().GetThirdSchema());
        GetSecond().GetThirdSchema().SetItems(GetFirst().GetTertiaryList());
        BindingExtensions3.BindEditor(GetFirst().GetPrimaryNames(), (TextBinding)GetSecond().GetFirstSchema());
        BindingExtensions3.BindEditor(GetFirst().GetSecondaryNames(), (TextBinding)GetSecond().GetSecondSchema());
        BindingExtensions3.BindEditor(GetFirst().GetQuaternaryNames(), (TextBinding)GetSecond().GetFourthSchema());
        BindingExtensions3.BindEditor(GetFirst().GetFirstLabel(), GetSecond().GetFirstTable());
        BindingExtensions3.BindEditor(GetFirst().GetSecondLabel(), GetSecond().GetSecondTable());
        BindingExtensions3.BindEditor(GetFirst().GetThirdLabel(), GetSecond().GetThirdTable());
        BindingExtensions3.BindEditor(GetFirst().GetFourthLabel(), GetSecond().GetFourthTable());
        BindingExtensions3.BindEditor(GetFirst().GetFifthLabel(), GetSecond().GetFifthTable());
        BindingExtensions3.BindEditor(GetFirst().GetSixthLabel(), GetSecond().GetSixthTable());
        BindingExtensions3.BindEditor(GetFirst().GetSeventhLabel(), GetSecond().GetSeventhTable());
        BindingExtensions3.BindEditor(GetFirst().GetEighthLabel(), GetSecond().GetEighthTable());
        BindingExtensions3.BindEditor(GetFirst().GetNinthNames(), (TextBinding)GetSecond().GetView());
        BindingExtensions3.BindEditor(GetFirst().GetNinthLabel(), GetSecond().GetNinthTable());
        BindingExtensions3.BindEditor(GetFirst().GetTenthNames(), (TextBinding)GetSecond().GetFirstCatalog());
        BindingExtensions3.BindEditor(GetFirst().GetFirstHandle(), GetSecond().GetFirstHandleEditor());
        BindingExtensions3.BindEditor(GetFirst().GetSecondHandle(), GetSecond().GetSecondHandleEditor());
        BindingExtensions3.BindEditor(GetFirst().GetFirstCaption(), GetSecond().GetCaptionEditor());
        BindingExtensions3.BindEditor(GetFirst().GetSecondCaption(), GetSecond().GetEleventhTable());
    }

    protected override void OnInitialize() {
        base.OnInitialize();
        GetSecond().GetFirstSchema().SetItems(GetFirst().GetPrimaryList());
        GetSecond().GetSecondSchema().SetItems(GetFirst().GetSecondaryList());
        GetSecond().GetFourthSchema().SetItems(GetFirst().GetQuaternaryList());
        GetSecond().GetFirstCatalog().SetItems(GetFirst().GetTenthList());
    }
}
