/*
 * Holds the viewer's display preferences: the document limit, start page, table view options, UUID
 * encoding, date format, field order, font, and the nested per-collection query options. SaveTo
 * writes enum values as string keys through converter helpers, and LoadFrom parses them back,
 * turning missing or unrecognized text into a default. The font can be changed from outside only
 * through SetFont, which raises SettingsChanged; LoadFrom sets the font without raising it.
 */
using System;

[ClassId(2)]
internal class ViewSettings : IEntityWriter
{
	public ViewSettings()
	{
		this.QueryDocsLimit = 100;
		this.OpenOnPage = PageOpenMode.LastUsed;
		this.CollectionOptions = new ItemCollection<QueryOptionsList>();
		this.UuidEncoding = AuthenticationSetting.Native;
		this.TableMaxTextLinesInRow = 10;
		this.DateTimeFormat = DateTimeFormat.Utc;
		this.DontLoadDocumentsAutomatically = false;
		this.FieldsOrderBy = FieldOrder.Natural;
		this.FontName = "Tahoma";
		this.FontSize = 10;
	}

	/// <summary>
	/// Raised only by SetFont, and only when the font name or size actually changes; the other
	/// property setters and LoadFrom do not raise it.
	/// </summary>
	public event SettingsChangedHandler3 SettingsChanged;

	public int QueryDocsLimit { get; set; }

	public PageOpenMode OpenOnPage { get; set; }

	public bool ShowArrayLengthInTableView { get; set; }

	public bool ShowDocumentIconInTableView { get; set; }

	public bool ShowBinaryIconInTableView { get; set; }

	public AuthenticationSetting UuidEncoding { get; set; }

	public int TableMaxTextLinesInRow { get; set; }

	public DateTimeFormat DateTimeFormat { get; set; }

	public FieldOrder FieldsOrderBy { get; set; }

	public bool DontLoadDocumentsAutomatically { get; set; }

	public string FontName { get; private set; }

	public int FontSize { get; private set; }

	public ItemCollection<QueryOptionsList> CollectionOptions { get; private set; }

	public void SaveTo(ISettingsWriter persister)
	{
		persister.Write("QueryDocsLimit", this.QueryDocsLimit, false);
		persister.Write("OpenOnPage", SettingsSections.GetSectionName(this.OpenOnPage), false);
		// The misspelled key names here and at line 186 must match the reads in LoadFrom;
		// correcting only one side drops the saved value.
		persister.Write("ShowArrayLenghtInTableView", this.ShowArrayLengthInTableView);
		persister.Write("ShowDocumentIconInTableView", this.ShowDocumentIconInTableView);
		persister.Write("ShowBinaryIconInTableView", this.ShowBinaryIconInTableView);
		persister.Write("UuidEncoding", UuidEncodingConverter.UuidEncodingName(this.UuidEncoding), false);
		persister.Write("TableMaxTextLinesInRow", this.TableMaxTextLinesInRow, false);
		// DateTimeFormatToKey throws for any value outside its three cases, so saving fails on an
		// undefined DateTimeFormat.
		persister.Write("DateTimeFormat", ViewSettings.DateTimeFormatToKey(this.DateTimeFormat), false);
		persister.Write("DontLoadDocumnetsAutomatically", this.DontLoadDocumentsAutomatically);
		persister.Write("FieldsOrderBy", SortModes.SortModeToKey(this.FieldsOrderBy), false);
		persister.Write("FontName", this.FontName, false);
		persister.Write("FontSize", this.FontSize, false);
		this.CollectionOptions.SaveTo(persister);
	}

	public void LoadFrom(ISettingsStore persister, int dataVersion)
	{
		this.QueryDocsLimit = persister.Read("QueryDocsLimit", this.QueryDocsLimit);
		this.ShowArrayLengthInTableView = persister.ReadBool("ShowArrayLenghtInTableView", this.ShowArrayLengthInTableView);
		this.ShowDocumentIconInTableView = persister.ReadBool("ShowDocumentIconInTableView", this.ShowDocumentIconInTableView);
		this.ShowBinaryIconInTableView = persister.ReadBool("ShowBinaryIconInTableView", this.ShowBinaryIconInTableView);
		// A missing key reads as empty text, which ParseUuidEncodingName turns into Native.
		this.UuidEncoding = UuidEncodingConverter.ParseUuidEncodingName(persister.Read("UuidEncoding", string.Empty, false));
		this.TableMaxTextLinesInRow = persister.Read("TableMaxTextLinesInRow", this.TableMaxTextLinesInRow);

		string text = persister.Read("DateTimeFormat", string.Empty, false);
		// Missing or unrecognized text loads as Utc rather than keeping the current value.
		this.DateTimeFormat = ViewSettings.ParseDateTimeFormatKey(text);
		// Unlike the other flags, the fallback here is false, not the current value.
		this.DontLoadDocumentsAutomatically = persister.ReadBool("DontLoadDocumnetsAutomatically", false);
		this.CollectionOptions.LoadFrom(persister, dataVersion);

		PageOpenMode page;

		// Stores older than version 2 ignore any saved OpenOnPage and get LastUsed. From version 2
		// on, an empty or unparsable value keeps the current one.
		if (dataVersion < 2)
		{
			this.OpenOnPage = PageOpenMode.LastUsed;
		}
		else
		{
			string text2 = persister.Read("OpenOnPage", string.Empty, false);
			if ((text2 != string.Empty) && SettingsSections.TryParseSection(text2, out page))
			{
				this.OpenOnPage = page;
			}
		}

		text = persister.Read("FieldsOrderBy", string.Empty, false);
		// Empty text keeps the current order instead of being parsed.
		if (text != string.Empty)
		{
			this.FieldsOrderBy = SortModes.ParseSortModeKey(text);
		}

		// Assigned directly rather than through SetFont, so a stored size of 0 or less is kept as
		// it is and SettingsChanged is not raised.
		this.FontName = persister.Read("FontName", this.FontName, false);
		this.FontSize = persister.Read("FontSize", this.FontSize);
	}

	public void SetFont(string fontName, int fontSize)
	{
		// A size of zero or less becomes 10; for example, SetFont("Arial", 0) stores Arial at size
		// 10.
		if (fontSize <= 0)
		{
			fontSize = 10;
		}

		// Calling twice with the same values raises SettingsChanged only once.
		if ((this.FontName != fontName) || (this.FontSize != fontSize))
		{
			this.FontName = fontName;
			this.FontSize = fontSize;
			this.SettingsChanged?.Invoke();
		}
	}

	#region Private methods

	private static string DateTimeFormatToKey(DateTimeFormat dateTimeFormat)
	{
		switch (dateTimeFormat)
		{
		default:
			throw new ArgumentOutOfRangeException("dateTimeFormat", dateTimeFormat, null);
		case DateTimeFormat.Utc:
			return "utc";
		case DateTimeFormat.Local:
			return "local";
		case DateTimeFormat.LocalWithoutDst:
			return "local_wo_dst";
		}
	}

	private static DateTimeFormat ParseDateTimeFormatKey(string key)
	{
		// Lower-casing makes the match case-insensitive, so "Local" and "LOCAL" both give Local.
		string text = key.ToLowerInvariant();

		if (text == "utc")
		{
			return DateTimeFormat.Utc;
		}

		if (text == "local")
		{
			return DateTimeFormat.Local;
		}

		// Any text other than the three keys, including empty text, falls back to Utc.
		if (!(text == "local_wo_dst"))
		{
			return DateTimeFormat.Utc;
		}

		return DateTimeFormat.LocalWithoutDst;
	}

	#endregion
}
