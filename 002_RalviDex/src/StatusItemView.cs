/// <summary>
/// Status item view that hands its dependencies to the shared base and sets the first key's title.
/// It picks its caption from one of two resource strings depending on whether settings are enabled.
/// It reports no color and a null style, and its second title is built from that null style.
/// </summary>
internal sealed class StatusItemView : RemoteConfigSyncBase
{
    public StatusItemView(ISettingsProvider settingsProvider, INodeView nodeView, IConverterRegistry converters, IDocumentTree documentTree, IPageColorProvider colorProvider, UsageLimit usageLimit, IPageInfo pageInfo, ISchemaLookup schemaLookup) : base(settingsProvider, nodeView, documentTree, colorProvider, schemaLookup, usageLimit, pageInfo)
    {
        if (converters == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399397524));
        }

        // The settings provider is kept because GetCaption reads it on every call.
        this.settingsProvider = settingsProvider;
        this.converters = converters;
        GetFirstKey()
            .SetTitle(StringLookup.GetString(-1399397513));
    }

    protected override string GetCaption()
    {
        // Recomputed on each call, so the caption follows later changes to the enabled setting.
        return settingsProvider.IsEnabled() ? ImageResources7.LoadString01() : ImageResources7.LoadString02();
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Nullable<System.Drawing.Color> GetColor()
    {
        return null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Account GetStyle()
    {
        return null;
    }

    private readonly ISettingsProvider settingsProvider;
    private readonly IConverterRegistry converters;
}
