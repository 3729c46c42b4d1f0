/*
 * Holds view preferences: the query document limit, the start page, table-view display flags, the
 * UUID encoding, the date/time format, the field order, the font, and a named collection of
 * per-database CollectionSettings. SaveTo writes each value under a fixed key, turning enums into
 * string keys through mapping helpers. LoadFrom reads them back, using either the current value or
 * an empty string as the fallback, and ignores the stored start page for versions below 2. Within
 * the class, ApplyFont is the only code that changes the font, and it raises Changed only when the
 * name or size actually differs.
 */
using System;

[ClassId(2)]
public class ViewSettings : IEntityWriter
{
  private int queryDocsLimit;
  private ActivePageKind openOnPage;
  private bool showArrayLength;
  private bool showDocumentIcon;
  private bool showBinaryIcon;
  private UuidEncoding uuidEncoding;
  private int tableMaxTextLines;
  private DateTimeFormat dateTimeFormat;
  private FieldsOrder sortOrder;
  private bool dontLoadDocuments;
  private string fontName;
  private int fontSize;
  /// <summary>
  /// Created in the constructor; its private setter means it is replaced only from inside this
  /// class.
  /// </summary>
  private NamedItemCollection<CollectionSettings> dbCollections;

  /// <summary>
  /// Raised by ApplyFont after the font changes; when nothing is subscribed, the call is skipped.
  /// </summary>
  public event SettingsChangedHandler2 Changed;

  public ViewSettings()
  {
    this.QueryDocsLimit = 100;
    this.OpenOnPage = ActivePageKind.Overview;
    this.DbCollections = new NamedItemCollection<CollectionSettings>();
    this.UuidEncoding = UuidEncoding.Native;
    this.TableMaxTextLines = 10;
    this.DateTimeFormat = DateTimeFormat.Utc;
    this.DontLoadDocuments = false;
    this.SortOrder = FieldsOrder.Natural;
    this.FontName = "Tahoma";
    this.FontSize = 10;
  }

  public void SaveTo(ISettingsWriter writer)
  {
    writer.WriteInt("QueryDocsLimit", this.QueryDocsLimit, false);
    writer.WriteString("OpenOnPage", SettingsSectionNames.SectionToKey(this.OpenOnPage), false);
    // LoadFrom reads these keys verbatim, so renaming any of them would make previously stored
    // values fall back to their defaults on load.
    writer.WriteBool("ShowArrayLenghtInTableView", this.ShowArrayLength);
    writer.WriteBool("ShowDocumentIconInTableView", this.ShowDocumentIcon);
    writer.WriteBool("ShowBinaryIconInTableView", this.ShowBinaryIcon);
    writer.WriteString("UuidEncoding", UuidEncodingConverter.ToConfigName(this.UuidEncoding), false);
    writer.WriteInt("TableMaxTextLinesInRow", this.TableMaxTextLines, false);
    writer.WriteString("DateTimeFormat", ViewSettings.DateTimeFormatToKey(this.DateTimeFormat), false);
    writer.WriteBool("DontLoadDocumnetsAutomatically", this.DontLoadDocuments);
    writer.WriteString("FieldsOrderBy", SortModes.SortModeToKey(this.SortOrder), false);
    writer.WriteString("FontName", this.FontName, false);
    writer.WriteInt("FontSize", this.FontSize, false);
    this.DbCollections.SaveTo(writer);
  }

  public void LoadFrom(ISettingsStore store, int version)
  {
    this.QueryDocsLimit = store.ReadInt32("QueryDocsLimit", this.QueryDocsLimit);
    this.ShowArrayLength = store.ReadBoolOrDefault("ShowArrayLenghtInTableView", this.ShowArrayLength);
    this.ShowDocumentIcon = store.ReadBoolOrDefault("ShowDocumentIconInTableView", this.ShowDocumentIcon);
    this.ShowBinaryIcon = store.ReadBoolOrDefault("ShowBinaryIconInTableView", this.ShowBinaryIcon);
    // A missing key gives an empty string, which FromConfigName maps to Native, so the current
    // value is not kept here, unlike the boolean reads above.
    this.UuidEncoding = UuidEncodingConverter.FromConfigName(store.ReadStringOrDefault("UuidEncoding", string.Empty, false));
    this.TableMaxTextLines = store.ReadInt32("TableMaxTextLinesInRow", this.TableMaxTextLines);
    string dateTimeFormatKey = store.ReadStringOrDefault("DateTimeFormat", string.Empty, false);
    // DateTimeFormatFromKey lower-cases the key first, so "UTC" and "utc" both give Utc; an empty
    // or unrecognised key also gives Utc.
    this.DateTimeFormat = ViewSettings.DateTimeFormatFromKey(dateTimeFormatKey);
    // The fallback is false rather than the current value, so a missing key clears this flag.
    this.DontLoadDocuments = store.ReadBoolOrDefault("DontLoadDocumnetsAutomatically", false);
    this.DbCollections.LoadFrom(store, version);
    // For stores written before version 2, the stored start page is ignored and reset to Overview.
    // From version 2 on, a missing or unrecognised key keeps the current OpenOnPage.
    if (version < 2)
    {
      this.OpenOnPage = ActivePageKind.Overview;
    }
    else
    {
      string pageKey = store.ReadStringOrDefault("OpenOnPage", string.Empty, false);
      ActivePageKind page;
      if (pageKey != string.Empty && SettingsSectionNames.TrySectionFromKey(pageKey, out page))
        this.OpenOnPage = page;
    }
    // An empty string means the key is missing, and SortOrder then keeps its current value, which
    // is Natural on a fresh instance.
    string sortOrderKey = store.ReadStringOrDefault("FieldsOrderBy", string.Empty, false);
    if (sortOrderKey != string.Empty)
      this.SortOrder = SortModes.SortModeFromKey(sortOrderKey);
    this.FontName = store.ReadStringOrDefault("FontName", this.FontName, false);
    this.FontSize = store.ReadInt32("FontSize", this.FontSize);
  }

  /// <summary>
  /// Sizes of zero or less become 10. Example: on default settings, ApplyFont("Tahoma", 0) becomes
  /// ("Tahoma", 10), which equals the current font, so it returns without raising Changed;
  /// ApplyFont("Arial", 12) stores both values and raises Changed once.
  /// </summary>
  public void ApplyFont(string name, int size)
  {
    if (size <= 0)
      size = 10;
    // The name comparison is case-sensitive, so a change in letter case alone counts as a new
    // font.
    if (!(this.FontName != name) && this.FontSize == size)
      return;
    this.FontName = name;
    this.FontSize = size;
    if (this.Changed == null)
      return;
    this.Changed();
  }

  /// <summary>
  /// Produces the lower-case keys that DateTimeFormatFromKey reads; an undefined enum value throws
  /// ArgumentOutOfRangeException carrying that value.
  /// </summary>
  private static string DateTimeFormatToKey(DateTimeFormat format)
  {
    switch (format)
    {
      case DateTimeFormat.Utc:
        return "utc";
      case DateTimeFormat.Local:
        return "local";
      case DateTimeFormat.LocalWithoutDst:
        return "local_wo_dst";
      default:
        throw new ArgumentOutOfRangeException("dateTimeFormat", format, null);
    }
  }

  /// <summary>
  /// The key must not be null, because ToLowerInvariant is called on it.
  /// </summary>
  private static DateTimeFormat DateTimeFormatFromKey(string key)
  {
    switch (key.ToLowerInvariant())
    {
      case "utc":
        return DateTimeFormat.Utc;
      case "local":
        return DateTimeFormat.Local;
      case "local_wo_dst":
        return DateTimeFormat.LocalWithoutDst;
      default:
        return DateTimeFormat.Utc;
    }
  }

  public int QueryDocsLimit
  {
    get
    {
      return this.queryDocsLimit;
    }
    set
    {
      this.queryDocsLimit = value;
    }
  }

  public ActivePageKind OpenOnPage
  {
    get
    {
      return this.openOnPage;
    }
    set
    {
      this.openOnPage = value;
    }
  }

  public bool ShowArrayLength
  {
    get
    {
      return this.showArrayLength;
    }
    set
    {
      this.showArrayLength = value;
    }
  }

  public bool ShowDocumentIcon
  {
    get
    {
      return this.showDocumentIcon;
    }
    set
    {
      this.showDocumentIcon = value;
    }
  }

  public bool ShowBinaryIcon
  {
    get
    {
      return this.showBinaryIcon;
    }
    set
    {
      this.showBinaryIcon = value;
    }
  }

  public UuidEncoding UuidEncoding
  {
    get
    {
      return this.uuidEncoding;
    }
    set
    {
      this.uuidEncoding = value;
    }
  }

  public int TableMaxTextLines
  {
    get
    {
      return this.tableMaxTextLines;
    }
    set
    {
      this.tableMaxTextLines = value;
    }
  }

  public DateTimeFormat DateTimeFormat
  {
    get
    {
      return this.dateTimeFormat;
    }
    set
    {
      this.dateTimeFormat = value;
    }
  }

  public FieldsOrder SortOrder
  {
    get
    {
      return this.sortOrder;
    }
    set
    {
      this.sortOrder = value;
    }
  }

  public bool DontLoadDocuments
  {
    get
    {
      return this.dontLoadDocuments;
    }
    set
    {
      this.dontLoadDocuments = value;
    }
  }

  /// <summary>
  /// FontName and FontSize have private setters, so code outside the class changes them through
  /// ApplyFont, which keeps the Changed event in step with them.
  /// </summary>
  public string FontName
  {
    get
    {
      return this.fontName;
    }
    private set
    {
      this.fontName = value;
    }
  }

  public int FontSize
  {
    get
    {
      return this.fontSize;
    }
    private set
    {
      this.fontSize = value;
    }
  }

  public NamedItemCollection<CollectionSettings> DbCollections
  {
    get
    {
      return this.dbCollections;
    }
    private set
    {
      this.dbCollections = value;
    }
  }
}
