/*
 * Two-way binding between a report source (first side) and a page builder (second side).
 * PushToView fills the page from the source, binds editors pairwise and subscribes four change
 * handlers. OnBeforeResync removes those handlers again. ApplyViewValues copies back the five
 * values that PushToView set one way. The description is kept in step both ways through the
 * handlers.
 */
using System;

internal sealed class SettingsBinder : DualSourceBinding<IReportSource, IPageBuilder>, ISourceBinding, ISourceBinding<IReportSource, IPageBuilder>, IHandlePair<IReportSource, IPageBuilder>
{
    public SettingsBinder(IReportSource source, IPageBuilder page)
        : base(source, page)
    {
    }

    /// <summary>
    /// The base is called first. For the layout, column rows and source lists, the item list is
    /// filled before its editor is bound.
    /// </summary>
    protected override void PushToView()
    {
        base.PushToView();
        GetSecond().AddQueryFilter(ToQueryFilter(GetFirst().GetSource()));
        // Max results is shown as a decimal; ApplyViewValues casts it back to int, which drops any
        // fractional part.
        GetSecond().GetPageHeader().SetValue((decimal)GetFirst().GetOptions().GetSearchSettings().GetMaxResults());
        GetSecond().GetPageFooter().SetItems(GetFirst().GetTags());
        GetSecond().GetPageFooter().SetValue(GetFirst().GetTitle());
        BindingExtensions3.BindEditor(GetFirst().GetStatus(), GetSecond().GetPageStatus());
        GetSecond().GetPageWidth().SetValue(GetFirst().GetOptions().GetViewSettings().GetPrimaryOption());
        BindingExtensions3.BindEditor(GetFirst().GetInputRows(), GetSecond().GetPageInputRows());
        BindingExtensions3.BindEditor(GetFirst().GetOutputRows(), GetSecond().GetPageOutputRows());
        BindingExtensions3.BindEditor(GetFirst().GetErrorRows(), GetSecond().GetPageErrorRows());
        GetSecond().GetPageHeight().SetValue(GetFirst().GetOptions().GetViewSettings().GetSecondaryOption());
        GetSecond().GetPageDepth().SetValue(GetFirst().GetOptions().GetViewSettings().GetTertiaryOption());
        BindingExtensions3.BindEditor(GetFirst().GetRightOffset(), GetSecond().GetPageRight());
        BindingExtensions3.BindEditor(GetFirst().GetTopOffset(), GetSecond().GetPageTop());
        BindingExtensions3.BindEditor(GetFirst().GetBottomOffset(), GetSecond().GetPageBottom());
        BindingExtensions3.BindEditor(GetFirst().GetMargin(), GetSecond().GetPageMargin());
        BindingExtensions3.BindEditor(GetFirst().GetTrialDaysText(), (TextBinding)GetSecond().GetPageFormat());
        GetSecond().GetPageLayout().SetItems(GetFirst().GetHeaderNames());
        BindingExtensions3.BindEditor(GetFirst().GetLanguage(), (TextBinding)GetSecond().GetPageLayout());
        GetSecond().GetPageColumnRows().SetItems(GetFirst().GetColumnNames());
        BindingExtensions3.BindEditor(GetFirst().GetColumnRows(), (TextBinding)GetSecond().GetPageColumnRows());
        BindingExtensions3.BindEditor(GetFirst().GetPhase(), GetSecond().GetPagePhase());
        BindingExtensions3.BindEditor(GetFirst().GetKind(), GetSecond().GetPageKind());
        GetSecond().GetPageSource().SetItems(GetFirst().GetSortModeNames());
        BindingExtensions3.BindEditor(GetFirst().GetIndexRows(), (TextBinding)GetSecond().GetPageSource());
        BindingExtensions3.BindEditor(GetFirst().GetWidth(), GetSecond().GetPageWidthValue());
        BindingExtensions3.BindEditor(GetFirst().GetHeight(), GetSecond().GetPageHeightValue());
        BindingExtensions3.BindEditor(GetFirst().GetFirstToggle(), GetSecond().GetPageSorting());
        BindingExtensions3.BindEditor(GetFirst().GetState(), GetSecond().GetPageState());
        BindingExtensions3.BindEditor(GetFirst().GetMode(), GetSecond().GetPageMode());
        // Names and description are copied once here; after that the description follows the
        // handlers subscribed below.
        GetSecond().SetPageNames(GetFirst().GetLabels());
        GetSecond().SetPageDescription(GetFirst().GetDescription());
        BindingExtensions22.BindOptions(GetFirst().GetPrimaryData(), GetSecond().GetPageCount());
        BindingExtensions22.BindOptions(GetFirst().GetSecondaryData(), GetSecond().GetPageTotal());
        BindingExtensions3.BindEditor(GetFirst().GetSecondToggle(), GetSecond().GetPageFiltering());
        BindingExtensions3.BindEditor(GetFirst().GetLeftOffset(), GetSecond().GetPageLeft());
        // Three handlers listen on the source (description, title, caption) and one on the page
        // (description), so a description edit on either side is copied to the other.
        GetFirst().AddValidatorRule(new StartHandler4(OnSourceDescriptionChanged));
        GetFirst().AddMessageCallback(new MessageCallback(OnSourceTitleChanged));
        GetFirst().AddFilterDef(new StringAction(OnSourceCaptionChanged));
        GetSecond().AddSchemaEvent(new ClosingHandler(OnPageDescriptionChanged));
        BindingExtensions3.BindEditor(GetFirst().GetContainer(), GetSecond().GetPageContainer());
    }

    /// <summary>
    /// Copies the page description back into the source.
    /// </summary>
    private void OnPageDescriptionChanged()
    {
        GetFirst().SetDescription(GetSecond().GetPageDescription());
    }

    private void OnSourceCaptionChanged(string caption)
    {
        GetSecond().SetPageCaption(caption);
    }

    private void OnSourceTitleChanged(string title)
    {
        GetSecond().SetPageTitle(title);
    }

    /// <summary>
    /// Copies the source description to the page.
    /// </summary>
    private void OnSourceDescriptionChanged()
    {
        GetSecond().SetPageDescription(GetFirst().GetDescription());
    }

    /// <summary>
    /// Fresh delegate instances are used for removal; C# delegate equality compares target and
    /// method, so each one removes the matching handler added in PushToView.
    /// </summary>
    protected override void OnBeforeResync()
    {
        base.OnBeforeResync();
        GetFirst().RemoveValidatorRule(new StartHandler4(OnSourceDescriptionChanged));
        GetFirst().RemoveMessageCallback(new MessageCallback(OnSourceTitleChanged));
        GetFirst().RemoveFilterDef(new StringAction(OnSourceCaptionChanged));
        GetSecond().RemoveSchemaEvent(new ClosingHandler(OnPageDescriptionChanged));
    }

    /// <summary>
    /// Converts by numeric value, which requires both enums to share the values 0 to 6. For
    /// example, 3 maps to the QueryFilter whose value is 3, and -1 or 7 throws.
    /// </summary>
    private static QueryFilter ToQueryFilter(DataSourceRef source)
    {
        int value = (int)source;
        if (value < 0 || value > 6)
        {
            throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399423263));
        }
        return (QueryFilter)value;
    }

    /// <summary>
    /// Only max results, title and the three view options are written back here; the pairs wired
    /// with BindEditor or BindOptions are not touched by this method.
    /// </summary>
    protected override void ApplyViewValues()
    {
        base.ApplyViewValues();
        GetFirst().GetOptions().GetSearchSettings().SetMaxResults((int)GetSecond().GetPageHeader().GetValue());
        GetFirst().SetTitle(GetSecond().GetPageFooter().GetValue());
        GetFirst().GetOptions().GetViewSettings().SetPrimaryOption(GetSecond().GetPageWidth().GetValue());
        GetFirst().GetOptions().GetViewSettings().SetSecondaryOption(GetSecond().GetPageHeight().GetValue());
        GetFirst().GetOptions().GetViewSettings().SetTertiaryOption(GetSecond().GetPageDepth().GetValue());
    }
}
