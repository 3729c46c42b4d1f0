/// <summary>
/// Builds a menu tree from fixed item types. The constructor hands its dependencies to
/// ChannelHostBase and keeps the settings. CreateSnapshot reads IsEnabled from those settings for
/// most items of the third group and the stage, and calls it again for each item. Each
/// CreateSnapshot call returns a new ItemList of seven entries: six titled ItemGroups and one
/// PipelineStage, with some items marked selected before they are added. The tail of the last group
/// depends on IsEnabled. When it is true the group gets a PlaceholderItem, otherwise a
/// BlankItemKind and a PluginDescriptor; a BlankNode and a selected DefaultMenuItem follow, so the
/// group holds seven or eight children.
/// </summary>
internal sealed class PrivilegeTabFactory : ChannelHostBase
{
  private readonly ISettingsProvider settings;

  public PrivilegeTabFactory(
    IStorageService storageService,
    IDocumentCollectionEditor documentCollectionEditor,
    IDocumentTree documentTree,
    ISettingsProvider settings,
    IConverterRegistry converterRegistry)
    : base(storageService, documentCollectionEditor, documentTree, settings, converterRegistry)
  {
    this.settings = settings;
    // Must run before CreateSnapshot, since items may read settings through ItemFactory.
    ItemFactory.SetSource(this.settings);
  }

  public override ItemList CreateSnapshot()
  {
    string firstGroupTitle = StringLookup.GetString(-1399708695);
    MenuNode[] firstGroupItems = new MenuNode[8]
    {
      new DefaultLabelRule(),
      new StartupException(),
      new NamedTarget(),
      null,
      null,
      null,
      null,
      null
    };
    PlaceholderView placeholderView = new PlaceholderView();
    placeholderView.SetSelected(true);
    firstGroupItems[3] = placeholderView;
    ImageDescriptor imageDescriptor = new ImageDescriptor();
    imageDescriptor.SetSelected(true);
    firstGroupItems[4] = imageDescriptor;
    firstGroupItems[5] = new ToolDescriptor();
    firstGroupItems[6] = new ImageDescriptor2();
    CustomToolTemplate customToolTemplate = new CustomToolTemplate();
    customToolTemplate.SetSelected(true);
    firstGroupItems[7] = customToolTemplate;
    ItemGroup firstGroup = new ItemGroup(firstGroupTitle, firstGroupItems);
    ItemGroup secondGroup = new ItemGroup(StringLookup.GetString(-1399707284), new MenuNode[7]
    {
      new SecondaryCommand(),
      new NewItemAction(),
      new NewItemAction2(),
      new NewFileCommand2(),
      new NewItemCommand2(),
      new NewItemCommand3(),
      new NewShortcutItem()
    });
    string thirdGroupTitle = StringLookup.GetString(-1399657579);
    MenuNode[] thirdGroupItems = new MenuNode[11];
    thirdGroupItems[0] = new SaveShortcutItem();
    thirdGroupItems[1] = new StaticImageItem();
    thirdGroupItems[2] = new IconTitleItem();
    thirdGroupItems[3] = new ToggleAction(this.settings.IsEnabled());
    thirdGroupItems[4] = new ConditionalItem(this.settings.IsEnabled());
    thirdGroupItems[5] = new ContentFilter(this.settings.IsEnabled());
    thirdGroupItems[6] = new ImageLinkItem(this.settings.IsEnabled());
    thirdGroupItems[7] = new ConditionalPlaceholderView(this.settings.IsEnabled());
    thirdGroupItems[8] = new AllFilter(this.settings.IsEnabled());
    ViewModeAction viewModeAction = new ViewModeAction(this.settings.IsEnabled());
    viewModeAction.SetSelected(true);
    thirdGroupItems[9] = viewModeAction;
    thirdGroupItems[10] = new BooleanFilter(this.settings.IsEnabled());
    ItemGroup thirdGroup = new ItemGroup(thirdGroupTitle, thirdGroupItems);
    MenuNode[] stageItems = new MenuNode[4]
    {
      new ExtensionFilterItem(this.settings.IsEnabled()),
      new BooleanOptionItem(this.settings.IsEnabled()),
      null,
      null
    };
    FeatureDescriptor featureDescriptor = new FeatureDescriptor();
    featureDescriptor.SetSelected(true);
    stageItems[2] = featureDescriptor;
    ShellFileFilter shellFileFilter = new ShellFileFilter(this.settings.IsEnabled());
    shellFileFilter.SetSelected(true);
    stageItems[3] = shellFileFilter;
    PipelineStage stage = new PipelineStage(stageItems);
    string historyGroupTitle = StringLookup.GetString(-1399655124);
    MenuNode[] historyItems = new MenuNode[3]
    {
      new HistoryPanel(),
      null,
      null
    };
    PlaceholderKind placeholderKind = new PlaceholderKind();
    placeholderKind.SetSelected(true);
    historyItems[1] = placeholderKind;
    historyItems[2] = new EmptyAction();
    ItemGroup historyGroup = new ItemGroup(historyGroupTitle, historyItems);
    ItemGroup defaultGroup = new ItemGroup(StringLookup.GetString(-1399602446), new MenuNode[1]
    {
      new DefaultItem()
    });
    string lastGroupTitle = StringLookup.GetString(-1399672770);
    MenuNode[] lastGroupItems = new MenuNode[4]
    {
      null,
      null,
      new DefaultToolProvider(),
      new NullEntry()
    };
    GridPanel gridPanel = new GridPanel();
    gridPanel.SetSelected(true);
    lastGroupItems[0] = gridPanel;
    NamedItem2 namedItem = new NamedItem2(this.GetContextFactory().GetProductName());
    namedItem.SetSelected(true);
    lastGroupItems[1] = namedItem;
    ItemGroup lastGroup = new ItemGroup(lastGroupTitle, lastGroupItems);
    if (this.settings.IsEnabled())
    {
      lastGroup.GetChildren().Add(new PlaceholderItem());
    }
    else
    {
      lastGroup.GetChildren().Add(new BlankItemKind());
      lastGroup.GetChildren().Add(new PluginDescriptor());
    }
    ItemList lastGroupChildren = lastGroup.GetChildren();
    MenuNode[] trailingItems = new MenuNode[2]
    {
      new BlankNode(),
      null
    };
    DefaultMenuItem notesPanel = new DefaultMenuItem();
    notesPanel.SetSelected(true);
    trailingItems[1] = notesPanel;
    lastGroupChildren.AddRange(trailingItems);
    return new ItemList(new MenuNode[7]
    {
      firstGroup,
      secondGroup,
      thirdGroup,
      stage,
      historyGroup,
      defaultGroup,
      lastGroup
    });
  }
}
