/*
 * Backs a create-collection form. Assign binds a database session and resets every field, the user
 * edits the text and flag fields, and BuildOptions turns them into a CollectionOptions. Pause
 * passes those options to workareaModel to create the collection, selects the result in the
 * explorer tree and calls Stop. ShowCommand builds the same options but only writes the generated
 * script text. Both catch every exception and pass it to errorDialog; Assign must run first, since
 * session is null until then.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Runtime.CompilerServices;

internal class CreateCollectionViewModel : ObservableModelBase, IViewport, IGroupedItems
{
	private readonly IDatabaseSession2 workareaModel;

	private readonly IItemCollection2 explorerTree;

	private readonly ILogger errorDialog;

	private readonly ITextWriter showCommandAction;

	private ColorBrush lead;

	private BoolSetting trail;

	private ColorBrush lag;

	private ColorBrush offset;

	private BoolSetting scale;

	private BoolSetting anchor2;

	private ColorBrush pivot2;

	private readonly ColorBrush stretch;

	/// <summary>
	/// Set only by Assign; IsLocked, IsHidden, IsPinned and ShowCommand all dereference it.
	/// </summary>
	private IDatabaseSession session;

	private readonly ChoiceProperty zoom;

	private readonly ChoiceProperty magnify;

	/// <summary>
	/// Runs ShowCommand as its action.
	/// </summary>
	private readonly ObservableState viewport;

	private readonly IMapperFeed canvas;

	[CompilerGenerated]
	public ColorBrush Lead()
	{
		return this.lead;
	}

	[CompilerGenerated]
	private void SetLead(ColorBrush value)
	{
		this.lead = value;
	}

	[CompilerGenerated]
	public BoolSetting Trail()
	{
		return this.trail;
	}

	[CompilerGenerated]
	private void SetTrail(BoolSetting value)
	{
		this.trail = value;
	}

	[CompilerGenerated]
	public ColorBrush Lag()
	{
		return this.lag;
	}

	[CompilerGenerated]
	private void SetLag(ColorBrush value)
	{
		this.lag = value;
	}

	[CompilerGenerated]
	public ColorBrush Offset()
	{
		return this.offset;
	}

	[CompilerGenerated]
	private void SetOffset(ColorBrush value)
	{
		this.offset = value;
	}

	[CompilerGenerated]
	public BoolSetting Scale()
	{
		return this.scale;
	}

	[CompilerGenerated]
	private void SetScale(BoolSetting value)
	{
		this.scale = value;
	}

	[CompilerGenerated]
	public BoolSetting Anchor2()
	{
		return this.anchor2;
	}

	[CompilerGenerated]
	private void SetAnchor2(BoolSetting value)
	{
		this.anchor2 = value;
	}

	[CompilerGenerated]
	public ColorBrush Pivot2()
	{
		return this.pivot2;
	}

	[CompilerGenerated]
	private void SetPivot2(ColorBrush value)
	{
		this.pivot2 = value;
	}

	[CompilerGenerated]
	public ColorBrush Stretch()
	{
		return this.stretch;
	}

	[CompilerGenerated]
	public ChoiceProperty Zoom()
	{
		return this.zoom;
	}

	[CompilerGenerated]
	public ChoiceProperty Magnify()
	{
		return this.magnify;
	}

	[CompilerGenerated]
	public ObservableState Viewport()
	{
		return this.viewport;
	}

	[CompilerGenerated]
	public IMapperFeed Canvas()
	{
		return this.canvas;
	}

	[CompilerGenerated]
	public bool IsLocked()
	{
		// Decides in BuildOptions whether the Pivot2 document is parsed at all.
		return this.session.Interface130_0.GClass133_0.method_5();
	}

	[CompilerGenerated]
	public bool IsHidden()
	{
		// When false, BuildOptions skips the Stretch, Zoom and Magnify values.
		return this.session.Interface130_0.GClass133_0.method_7();
	}

	[CompilerGenerated]
	public bool IsPinned()
	{
		// When true, BuildOptions passes the options' encryption settings to
		// Canvas().RemoveMapper.
		return this.session.Interface130_0.GClass133_0.method_8();
	}

	public CreateCollectionViewModel(IDatabaseSession2 workareaModel, IItemCollection2 dbExplorerTreeModel, ILogger errorDialog, ITextWriter showCommandAction)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (dbExplorerTreeModel == null)
		{
			throw new ArgumentNullException("dbExplorerTreeModel");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		if (showCommandAction == null)
		{
			throw new ArgumentNullException("showCommandAction");
		}
		this.workareaModel = workareaModel;
		this.explorerTree = dbExplorerTreeModel;
		this.errorDialog = errorDialog;
		this.showCommandAction = showCommandAction;
		this.SetLead(new ColorBrush());
		// Only Lead and Trail get change handlers, so edits to those two alone re-run
		// UpdateEnabledState.
		this.Lead().imethod_8(new ValueChangedHandler2<string>(this.OnLeadChanged));
		this.SetTrail(new BoolSetting());
		this.Trail().imethod_8(new ValueChangedHandler2<bool>(this.OnTrailChanged));
		this.SetLag(new ColorBrush());
		this.SetOffset(new ColorBrush());
		this.SetScale(new BoolSetting());
		this.SetAnchor2(new BoolSetting());
		this.SetPivot2(new ColorBrush());
		this.stretch = new ColorBrush();
		// Both choice lists start on a fixed default name and offer every name their converter
		// lists; BuildOptions parses the chosen name back.
		this.zoom = new ChoiceProperty(ValidationLevelConverter.FormatMode(LocaleOption.const_1), ValidationLevelConverter.GetModeNames());
		this.magnify = new ChoiceProperty(LogLevelConverter.FormatLevel(ChangeType.const_0), LogLevelConverter.GetLevelNames());
		this.viewport = new ObservableState(new ActionDelegate(this.ShowCommand));
		this.canvas = new ConnectionOptionsModel();
	}

	public override void Pause()
	{
		try
		{
			CollectionOptions options = this.BuildOptions();
			ICollectionStore collection = this.workareaModel.CreateTable(this.session, options);
			this.explorerTree.SetItemSelected(collection, true);
			// Reached only after creation and selection succeed. On any exception, Stop is skipped
			// and the error is logged.
			this.Stop();
		}
		catch (Exception value)
		{
			this.errorDialog.LogError(value);
		}
	}

	public void Assign(IDatabaseSession session)
	{
		this.session = session;
		// The default name comes from the session's collection list given the text "collection",
		// and Lag and Offset start blank.
		this.Lead().imethod_2(session.Collections.method_8("collection", true));
		this.Offset().imethod_2(string.Empty);
		this.Lag().imethod_2(string.Empty);
		this.Scale().imethod_2(true);
		this.Pivot2().imethod_2("{ }");
		this.Stretch().imethod_2("{ }");
		// Each Assign adds a fresh default CollationOptions to Canvas.
		this.Canvas().AddMapper(new CollationOptions());
		// Runs after the fields are seeded, so the enabled state reflects the new Lead and Trail
		// values.
		this.UpdateEnabledState();
		this.Start();
	}

	private void UpdateEnabledState()
	{
		// Lag and Offset receive Trail's current flag, and the handle and Viewport receive the
		// negation of Lead's method_1 through SetIsOpen.
		this.Lag().method_0(this.Trail().imethod_1());
		this.Offset().method_0(this.Trail().imethod_1());
		this.get_Handle().SetIsOpen(!this.Lead().method_1());
		this.Viewport().SetIsOpen(!this.Lead().method_1());
	}

	/// <summary>
	/// Any parse failure is replaced by a FieldFormatException2 that carries the label, and the
	/// original exception is dropped. For example, ParseLong("12a", "Max") throws with the message
	/// "'Max' field format is incorrect."
	/// </summary>
	private static long ParseLong(string text, string fieldName)
	{
		long result;
		try
		{
			result = BsonConverter.ParseInt64(text);
		}
		catch
		{
			throw new FieldFormatException2(fieldName);
		}
		return result;
	}

	/// <summary>
	/// Same wrapping as ParseLong, but using the lenient document parser.
	/// </summary>
	private static BsonDocument ParseDocument(string text, string fieldName)
	{
		BsonDocument bsonDocument;
		try
		{
			bsonDocument = BsonConverter.ParseLenientDocument(text);
		}
		catch
		{
			throw new FieldFormatException2(fieldName);
		}
		return bsonDocument;
	}

	/// <summary>
	/// Fields are read in a fixed order, and the first one that fails to parse throws
	/// FieldFormatException2, leaving later fields unread; Pause and ShowCommand catch it.
	/// </summary>
	private CollectionOptions BuildOptions()
	{
		CollectionOptions options = new CollectionOptions();
		options.method_2(this.Lead().imethod_1());
		options.SetIsCapped(this.Trail().imethod_1());
		// When Lag's method_1 is true the count limit is cleared; otherwise its text must parse as
		// a 64-bit integer. Offset below follows the same rule.
		if (this.Lag().method_1())
		{
			options.ClearMaxCount(false);
		}
		else
		{
			options.SetMaxCount(CreateCollectionViewModel.ParseLong(this.Lag().imethod_1(), "Max"));
		}
		if (this.Offset().method_1())
		{
			options.ClearMaxSize(false);
		}
		else
		{
			options.SetMaxSize(CreateCollectionViewModel.ParseLong(this.Offset().imethod_1(), "Size"));
		}
		options.SetIsReadOnly(this.Scale().imethod_1());
		options.SetAllowDiskUse(this.Anchor2().imethod_1());
		// Null unless IsLocked is true and Pivot2's method_1 is false; only then is Pivot2 parsed.
		options.SetValidator((!this.IsLocked() || this.Pivot2().method_1()) ? null : CreateCollectionViewModel.ParseDocument(this.Pivot2().imethod_1(), "Storage engine"));
		if (this.IsHidden())
		{
			// Falls back to an empty BsonDocument when Stretch's method_1 is true.
			options.SetCollation((!this.Stretch().method_1()) ? CreateCollectionViewModel.ParseDocument(this.Stretch().imethod_1(), "Validator") : new BsonDocument());
			options.SetSortOrder(ValidationLevelConverter.ParseMode(this.Zoom().imethod_1()));
			options.SetCollectionType(LogLevelConverter.ParseLevel(this.Magnify().imethod_1()));
		}
		if (this.IsPinned())
		{
			this.Canvas().RemoveMapper(options.GetEncryptionSettings());
		}
		return options;
	}

	private void ShowCommand()
	{
		try
		{
			CollectionOptions parameters = this.BuildOptions();
			// Uses the same BuildOptions as Pause but only writes the script text; nothing is
			// created here.
			CollectionScriptBuilder scriptBuilder = new CollectionScriptBuilder(this.session.Interface130_0.GClass133_0);
			string value = scriptBuilder.BuildScript(parameters, CollectionCommand.const_0);
			this.showCommandAction.WriteText(value);
		}
		catch (Exception value2)
		{
			this.errorDialog.LogError(value2);
		}
	}

	private void OnLeadChanged(string value)
	{
		this.UpdateEnabledState();
	}

	private void OnTrailChanged(bool value)
	{
		this.UpdateEnabledState();
	}
}
