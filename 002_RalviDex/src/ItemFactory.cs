/// <summary>
/// Builds menu nodes whose enabled flag comes from a shared settings provider, which SetSource must
/// install first; until then, every call that reads the provider throws a NullReferenceException.
/// Each Create method reads IsEnabled at call time, so a settings change affects only nodes made
/// afterwards. AddDefaultItems fills a list with a fixed set of eight nodes. CreateConditionalItem
/// picks between two descriptor types and never touches the provider.
/// </summary>
static class ItemFactory
{
    /// <summary>
    /// Static, so one provider serves all callers, and replacing it through SetSource changes the
    /// source for every later creation.
    /// </summary>
    private static ISettingsProvider settingsProvider;
    internal static void SetSource(ISettingsProvider provider) {
        settingsProvider = provider;
    }
    internal static MenuNode CreateBahItem() {
        return new ImageLinkItem(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateCgtItem() {
        return new ConditionalPlaceholderView(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateBozItem() {
        return new ToggleAction(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateCesItem() {
        return new ExtensionFilterItem(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateIxItem() {
        return new AllFilter(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateUxItem() {
        return new BooleanOptionItem(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateFmItem(string path) {
        return new FileItem(path, settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateAvcItem() {
        return new BooleanFilter(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateJtItem() {
        return new ViewModeAction(settingsProvider.IsEnabled());
    }
    internal static MenuNode CreateBruItem() {
        return new ShellFileFilter(settingsProvider.IsEnabled());
    }
    /// <summary>
    /// Appends in a fixed order, with the save item first and seven further nodes after it; items
    /// already in the list stay in place.
    /// </summary>
    internal static void AddDefaultItems(ItemList items, bool pinned) {
        ItemList target = items;
        SaveShortcutItem saveItem = new SaveShortcutItem();
        // The save item always starts selected; only its pinned state follows the argument.
        saveItem.SetSelected(true);
        saveItem.SetPinned(pinned);
        target.Add(saveItem);
        items.Add(new StaticImageItem());
        items.Add(new IconTitleItem());
        items.Add(new ExtensionFilterItem(settingsProvider.IsEnabled()));
        items.Add(new BooleanOptionItem(settingsProvider.IsEnabled()));
        items.Add(CreateBozItem());
        items.Add(new ConditionalItem(settingsProvider.IsEnabled()));
        items.Add(new ContentFilter(settingsProvider.IsEnabled()));
    }
    /// <summary>
    /// With useTool false, the image receives both flags. With useTool true, the pinned argument is
    /// not applied, so (true, true, true) yields a tool that is selected only.
    /// </summary>
    internal static MenuNode CreateConditionalItem(bool useTool, bool selected, bool pinned) {
        if (!useTool)
        {
            ImageDescriptor image = new ImageDescriptor();
            image.SetSelected(selected);
            image.SetPinned(pinned);
            return image;
        }
        ToolDescriptor tool = new ToolDescriptor();
        tool.SetSelected(selected);
        return tool;
    }
}
