/*
 * Gathers small UI and settings types that take their text from StringLookup. These include menu
 * commands that supply a title, image and shortcut, a pattern matcher, an action that asks for a
 * file path and selects it in a node view, and export options saved through a settings store. Two
 * registries keep at most one open view per key. They resolve a view from the converter registry,
 * make it the document tree's parent node, record it in a Hashtable, and subscribe RemoveNode so
 * the record is dropped when the view calls back through its validation hook. MenuDefinition holds
 * a static table of name and description pairs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

internal sealed partial class ConfigurationHolder
{
	private readonly IConverterRegistry converters;
	public ConfigurationHolder(IConverterRegistry registry)
	{
		// A null registry is rejected here, so the field is never null after construction.
		if (registry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399414860));
		}
		converters = registry;
	}
}

/// <summary>
/// Passes a pattern string and false to the base matcher. CreateResult ignores the match's contents
/// and returns a new DefaultPlugin for each match.
/// </summary>
internal sealed class RegexValidatorRule : TextPatternMatcher
{
	public RegexValidatorRule()
		: base(StringLookup.GetString(-1399671823), false)
	{
	}
	protected override NamedItem3 CreateResult(Match match)
	{
		return new DefaultPlugin();
	}
}

internal sealed class NewItemCommand3 : MenuNode
{
	internal NewItemCommand3()
		: base(StringLookup.GetString(-1399424537))
	{
	}
	public override bool IsVisibleFor(INodeBase node)
	{
		// The node argument is ignored, so the command is offered for every node.
		return true;
	}
	public override Image GetImage()
	{
		return ImageResources7.LoadBitmap76();
	}
	public override string Title()
	{
		return StringLookup.GetString(-1399424523);
	}
	public override KeyCommand Shortcut()
	{
		return KeyCommand.CtrlN;
	}
}

internal sealed class FormattedCommand : MenuNode
{
	private readonly string text;
	/// <summary>
	/// The value is stored as given and only used when Title is built.
	/// </summary>
	internal FormattedCommand(string value)
		: base(StringLookup.GetString(-1399416593))
	{
		text = value;
	}
	public override Image GetImage()
	{
		return ImageResources7.LoadBitmap13();
	}
	public override string Title()
	{
		// The text given at construction is the single format argument.
		return string.Format(StringLookup.GetString(-1399416828), text);
	}
}

internal sealed partial class HandlerRegistry : IAccessor
{
	private readonly IConverterRegistry converters;
	private readonly IDocumentTree documentTree;
	/// <summary>
	/// Maps each IDocumentEntry to the view opened for it. Unlike ItemRegistry's table, it belongs
	/// to this instance.
	/// </summary>
	private readonly Hashtable entries;
	public HandlerRegistry(IConverterRegistry registry, IDocumentTree tree)
	{
		if (registry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399412931));
		}
		if (tree == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399412928));
		}
		converters = registry;
		documentTree = tree;
		entries = new Hashtable();
	}
	/// <summary>
	/// If the entry already has a view, the text argument is ignored. Only a newly resolved
	/// IIndexNode receives it through AddIndexUser.
	/// </summary>
	public void Access(IDocumentEntry entry, string text)
	{
		// An open view for the same entry is brought forward instead of opening a second one.
		if (entries.ContainsKey(entry))
		{
			documentTree.SetParentNode((IDataNode)entries[entry]);
			return;
		}
		IIndexNode view = converters.Resolve<IIndexNode>();
		view.AddIndexUser(entry, text);
		documentTree.SetParentNode(view);
		entries.Add(entry, view);
		// Added after the entry, so a failed add leaves no handler behind.
		view.AddValidation(RemoveNode);
	}
	/// <summary>
	/// Unsubscribes first so the callback runs once per view. A Hashtable has no reverse lookup, so
	/// the key is found by scanning for the entry whose value is this node.
	/// </summary>
	private void RemoveNode(IDataNode node)
	{
		node.RemoveValidation(RemoveNode);
		IDocumentEntry entry = entries.Cast<DictionaryEntry>().Where(item => item.Value == node).Select(item => (IDocumentEntry)item.Key)
			.FirstOrDefault();
		entries.Remove(entry);
	}
}

/// <summary>
/// Import action run through Refresh. It takes a file path from the settings object, checks that
/// the file exists, selects it in the node view, and reports problems through the error logger.
/// </summary>
internal sealed class FileImportAction : IPageRefresher
{
	private readonly INodeView nodeView;
	private readonly IAffixSettings settings;
	private readonly IPageTextWriter textWriter;
	private readonly IErrorLogger2 errorLogger;
	public FileImportAction(INodeView view, IAffixSettings connectionSettings, IPageTextWriter writer, IErrorLogger2 logger)
	{
		if (view == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399413930));
		}
		if (connectionSettings == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399413927));
		}
		if (writer == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399413908));
		}
		if (logger == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399413897));
		}
		nodeView = view;
		settings = connectionSettings;
		textWriter = writer;
		errorLogger = logger;
	}
	public void Refresh()
	{
		// Separator and suffix are set before TryParse, which reads the path using them.
		settings.SetSeparator(StringLookup.GetString(-1399680992));
		settings.SetSuffix(StringLookup.GetString(-1399680942));
		string path = StringLookup.GetString(-1399672956);
		// TryParse may replace the path through ref. A false result ends the action silently, with
		// no error shown.
		if (!settings.TryParse(ref path))
		{
			return;
		}
		if (!File.Exists(path))
		{
			// The path is reported between two fixed strings. The node view is never touched for a
			// missing file.
			errorLogger.ShowError(StringLookup.GetString(-1399413894) + path + StringLookup.GetString(-1399414642));
			return;
		}
		try
		{
			// The confirmation message is shown only if SelectItem returns normally. Any exception
			// from either call is reported by its message alone.
			nodeView.SelectItem(path);
			textWriter.ShowMessage(StringLookup.GetString(-1399414631), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
		}
		catch (Exception e)
		{
			errorLogger.ShowError(e.Message);
		}
	}
}

[Priority(1)]
internal sealed class ExportOptions : IEntityWriter
{
	/// <summary>
	/// Keyed item store, loaded and saved ahead of the scalar options.
	/// </summary>
	private readonly ItemCollection4<ScanSettings> items;
	private bool includeHeader;
	private bool includeFooter;
	private int pageSize;
	public ExportOptions()
	{
		items = new ItemCollection4<ScanSettings>();
		// A new instance starts with the header on, the footer off and a page size of 0. LoadFrom
		// passes the same values as its fallbacks.
		SetIncludeHeader(true);
	}
	public void LoadFrom(ISettingsStore reader, int indent)
	{
		// The item store is read before the scalar flags. SaveTo writes in the same order,
		// and both methods use the same keys.
		Store().LoadFrom(reader, indent);
		// The second argument of each read is the fallback handed to the reader. All three match a
		// fresh instance's values.
		SetIncludeHeader(reader.GetBool(StringLookup.GetString(-1399713131), true));
		SetIncludeFooter(reader.GetBool(StringLookup.GetString(-1399713037), false));
		SetPageSize(reader.GetInt(StringLookup.GetString(-1399713166), 0));
	}
	public void SaveTo(ISettingsWriter serializationInfo)
	{
		Store().SaveTo(serializationInfo);
		serializationInfo.SetBool(StringLookup.GetString(-1399713131), GetIncludeHeader());
		serializationInfo.SetBool(StringLookup.GetString(-1399713037), GetIncludeFooter());
		serializationInfo.SetIntFlag(StringLookup.GetString(-1399713166), GetPageSize(), false);
	}
	internal void SetOption(string oldKey, string newKey)
	{
		// Renames the key in the item store only. The header, footer and page-size settings are
		// unaffected.
		Store().RenameKey(oldKey, newKey);
	}
	public ItemCollection4<ScanSettings> Store()
	{
		// Returns the live collection, so callers change this object's state directly.
		return items;
	}
	public bool GetIncludeHeader()
	{
		return includeHeader;
	}
	public void SetIncludeHeader(bool value)
	{
		includeHeader = value;
	}
	public bool GetIncludeFooter()
	{
		return includeFooter;
	}
	public void SetIncludeFooter(bool value)
	{
		includeFooter = value;
	}
	public int GetPageSize()
	{
		return pageSize;
	}
	public void SetPageSize(int value)
	{
		pageSize = value;
	}
}

internal sealed partial class ItemRegistry : IPageMapper
{
	private readonly IConverterRegistry converters;
	private readonly IDocumentTree documentTree;
	/// <summary>
	/// Static, so it is shared by every ItemRegistry. A node opened through one registry is brought
	/// forward by any other.
	/// </summary>
	private static readonly Hashtable trackedNodes = new Hashtable();
	public ItemRegistry(IConverterRegistry registry, IDocumentTree tree)
	{
		if (registry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415508));
		}
		if (tree == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415497));
		}
		converters = registry;
		documentTree = tree;
	}
	public void MapRecord(INodeBase node, MenuNode menuNode)
	{
		// The menu node is not used. Only the document node derived from the node matters.
		IUserStore store = ElementHelpers.AsDocumentNode(node);
		Track(store);
	}
	private void Track(IUserStore store)
	{
		// An open view for the same node is brought forward instead of opening a second one.
		if (trackedNodes.ContainsKey(store))
		{
			documentTree.SetParentNode((IDataNode)trackedNodes[store]);
			return;
		}
		// A new view is created only when the store is not already tracked. It is attached, made
		// the tree's parent node, recorded, and then subscribed.
		IPageFilter view = converters.Resolve<IPageFilter>();
		view.AttachSource(store);
		documentTree.SetParentNode(view);
		trackedNodes.Add(store, view);
		view.AddValidation(RemoveNode);
	}
	private void RemoveNode(IDataNode node)
	{
		// Mirrors HandlerRegistry.RemoveNode. It unsubscribes first, then finds the key whose
		// value is this view by a linear scan of the shared table and removes it.
		node.RemoveValidation(RemoveNode);
		INodeBase key = trackedNodes.Cast<DictionaryEntry>().Where(item => item.Value == node)
			.Select(item => (INodeBase)item.Key)
			.FirstOrDefault();
		trackedNodes.Remove(key);
	}
}

internal sealed class ImportException : Exception
{
	/// <summary>
	/// Every message is prefixed with one fixed string, so callers pass only the specific detail.
	/// </summary>
	internal ImportException(string message)
		: base(string.Concat(StringLookup.GetString(-1399448276), message))
	{
	}
}

/// <summary>
/// Immutable name, description and argument list for one menu entry, plus a static table of the
/// known entries.
/// </summary>
internal sealed class MenuDefinition
{
	private readonly string name;
	private readonly string description;
	private readonly string[] arguments;
	internal MenuDefinition(string name, string description, string[] arguments)
	{
		// All three parts are required. An entry with no arguments gets an empty array, never
		// null.
		if (name == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399442388));
		}
		if (description == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399442377));
		}
		if (arguments == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399442374));
		}
		this.name = name;
		this.description = description;
		this.arguments = arguments;
	}
	internal MenuDefinition(string name, string description)
		: this(name, description, new string[0])
	{
	}
	/// <summary>
	/// Every entry uses the two-argument constructor, so each has an empty argument array. The
	/// table is built once, when the type is first used.
	/// </summary>
	internal static MenuDefinition[] Definitions = new MenuDefinition[]
	{
		new MenuDefinition(StringLookup.GetString(-1399442355), StringLookup.GetString(-1399442339)),
		new MenuDefinition(StringLookup.GetString(-1399442330), StringLookup.GetString(-1399442315)),
		new MenuDefinition(StringLookup.GetString(-1399442306), StringLookup.GetString(-1399442036)),
		new MenuDefinition(StringLookup.GetString(-1399442027), StringLookup.GetString(-1399442022)),
		new MenuDefinition(StringLookup.GetString(-1399442013), StringLookup.GetString(-1399441998)),
		new MenuDefinition(StringLookup.GetString(-1399441989), StringLookup.GetString(-1399738178)),
		new MenuDefinition(StringLookup.GetString(-1399441974), StringLookup.GetString(-1399441954)),
		new MenuDefinition(StringLookup.GetString(-1399441945), StringLookup.GetString(-1399441931)),
		new MenuDefinition(StringLookup.GetString(-1399441922), StringLookup.GetString(-1399442161)),
		new MenuDefinition(StringLookup.GetString(-1399441945), StringLookup.GetString(-1399441931)),
		new MenuDefinition(StringLookup.GetString(-1399442160), StringLookup.GetString(-1399442138)),
		new MenuDefinition(StringLookup.GetString(-1399442129), StringLookup.GetString(-1399442112)),
		new MenuDefinition(StringLookup.GetString(-1399442090), StringLookup.GetString(-1399442074)),
		new MenuDefinition(StringLookup.GetString(-1399442065), StringLookup.GetString(-1399442051)),
		new MenuDefinition(StringLookup.GetString(-1399444858), StringLookup.GetString(-1399444844)),
		new MenuDefinition(StringLookup.GetString(-1399444835), StringLookup.GetString(-1399444820)),
		new MenuDefinition(StringLookup.GetString(-1399444810), StringLookup.GetString(-1399444796)),
		new MenuDefinition(StringLookup.GetString(-1399444787), StringLookup.GetString(-1399444767)),
		new MenuDefinition(StringLookup.GetString(-1399444745), StringLookup.GetString(-1399444986)),
		new MenuDefinition(StringLookup.GetString(-1399444977), StringLookup.GetString(-1399444973)),
		new MenuDefinition(StringLookup.GetString(-1399444956), StringLookup.GetString(-1399444951)),
		new MenuDefinition(StringLookup.GetString(-1399444942), StringLookup.GetString(-1399444922)),
		new MenuDefinition(StringLookup.GetString(-1399444913), StringLookup.GetString(-1399444898)),
		new MenuDefinition(StringLookup.GetString(-1399444889), StringLookup.GetString(-1399444875)),
		new MenuDefinition(StringLookup.GetString(-1399444866), StringLookup.GetString(-1399444580)),
		new MenuDefinition(StringLookup.GetString(-1399444576), StringLookup.GetString(-1399444536)),
		new MenuDefinition(StringLookup.GetString(-1399444518), StringLookup.GetString(-1399444502)),
		new MenuDefinition(StringLookup.GetString(-1399444493), StringLookup.GetString(-1399444734)),
		new MenuDefinition(StringLookup.GetString(-1399444725), StringLookup.GetString(-1399444707)),
		new MenuDefinition(StringLookup.GetString(-1399444698), StringLookup.GetString(-1399444684)),
		new MenuDefinition(StringLookup.GetString(-1399444675), StringLookup.GetString(-1399444660)),
		new MenuDefinition(StringLookup.GetString(-1399444650), StringLookup.GetString(-1399444636)),
		new MenuDefinition(StringLookup.GetString(-1399444632), StringLookup.GetString(-1399444611)),
		new MenuDefinition(StringLookup.GetString(-1399445370), StringLookup.GetString(-1399445348)),
		new MenuDefinition(StringLookup.GetString(-1399445344), StringLookup.GetString(-1399445321)),
		new MenuDefinition(StringLookup.GetString(-1399445320), StringLookup.GetString(-1399445297)),
		new MenuDefinition(StringLookup.GetString(-1399445296), StringLookup.GetString(-1399445275)),
		new MenuDefinition(StringLookup.GetString(-1399445266), StringLookup.GetString(-1399445499)),
		new MenuDefinition(StringLookup.GetString(-1399445495), StringLookup.GetString(-1399445475)),
		new MenuDefinition(StringLookup.GetString(-1399445466), StringLookup.GetString(-1399445451)),
		new MenuDefinition(StringLookup.GetString(-1399445442), StringLookup.GetString(-1399445438)),
		new MenuDefinition(StringLookup.GetString(-1399445429), StringLookup.GetString(-1399445414)),
		new MenuDefinition(StringLookup.GetString(-1399445396), StringLookup.GetString(-1399445391)),
		new MenuDefinition(StringLookup.GetString(-1399445382), StringLookup.GetString(-1399445106)),
		new MenuDefinition(StringLookup.GetString(-1399445097), StringLookup.GetString(-1399445081)),
		new MenuDefinition(StringLookup.GetString(-1399445080), StringLookup.GetString(-1399445064)),
		new MenuDefinition(StringLookup.GetString(-1399445055), StringLookup.GetString(-1399445036)),
		new MenuDefinition(StringLookup.GetString(-1399445027), StringLookup.GetString(-1399445010)),
		new MenuDefinition(StringLookup.GetString(-1399445008), StringLookup.GetString(-1399710211)),
		new MenuDefinition(StringLookup.GetString(-1399445247), StringLookup.GetString(-1399445227)),
		new MenuDefinition(StringLookup.GetString(-1399445218), StringLookup.GetString(-1399403566)),
		new MenuDefinition(StringLookup.GetString(-1399445204), StringLookup.GetString(-1399445197)),
		new MenuDefinition(StringLookup.GetString(-1399445180), StringLookup.GetString(-1399445162)),
		new MenuDefinition(StringLookup.GetString(-1399445153), StringLookup.GetString(-1399445139)),
		new MenuDefinition(StringLookup.GetString(-1399445130), StringLookup.GetString(-1399445125)),
		new MenuDefinition(StringLookup.GetString(-1399443828), StringLookup.GetString(-1399443824)),
		new MenuDefinition(StringLookup.GetString(-1399443815), StringLookup.GetString(-1399443793)),
		new MenuDefinition(StringLookup.GetString(-1399443791), StringLookup.GetString(-1399443770)),
		new MenuDefinition(StringLookup.GetString(-1399443761), StringLookup.GetString(-1399443748)),
		new MenuDefinition(StringLookup.GetString(-1399443739), StringLookup.GetString(-1399443734)),
		new MenuDefinition(StringLookup.GetString(-1399443725), StringLookup.GetString(-1399443963)),
		new MenuDefinition(StringLookup.GetString(-1399443954), StringLookup.GetString(-1399443940)),
		new MenuDefinition(StringLookup.GetString(-1399443931), StringLookup.GetString(-1399443925)),
		new MenuDefinition(StringLookup.GetString(-1399443908), StringLookup.GetString(-1399443891)),
		new MenuDefinition(StringLookup.GetString(-1399443882), StringLookup.GetString(-1399443870)),
		new MenuDefinition(StringLookup.GetString(-1399443852), StringLookup.GetString(-1399443584)),
		new MenuDefinition(StringLookup.GetString(-1399443575), StringLookup.GetString(-1399443558)),
		new MenuDefinition(StringLookup.GetString(-1399443549), StringLookup.GetString(-1399756419)),
		new MenuDefinition(StringLookup.GetString(-1399443529), StringLookup.GetString(-1399443513)),
		new MenuDefinition(StringLookup.GetString(-1399443512), StringLookup.GetString(-1399443490)),
		new MenuDefinition(StringLookup.GetString(-1399443481), StringLookup.GetString(-1399443467)),
		new MenuDefinition(StringLookup.GetString(-1399443458), StringLookup.GetString(-1399443698)),
		new MenuDefinition(StringLookup.GetString(-1399443689), StringLookup.GetString(-1399443676)),
		new MenuDefinition(StringLookup.GetString(-1399443667), StringLookup.GetString(-1399443655)),
		new MenuDefinition(StringLookup.GetString(-1399443646), StringLookup.GetString(-1399755757)),
		new MenuDefinition(StringLookup.GetString(-1399443623), StringLookup.GetString(-1399443599)),
		new MenuDefinition(StringLookup.GetString(-1399443590), StringLookup.GetString(-1399738319)),
		new MenuDefinition(StringLookup.GetString(-1399444338), StringLookup.GetString(-1399444334)),
		new MenuDefinition(StringLookup.GetString(-1399444325), StringLookup.GetString(-1399762236)),
		new MenuDefinition(StringLookup.GetString(-1399444312), StringLookup.GetString(-1399444290)),
		new MenuDefinition(StringLookup.GetString(-1399444281), StringLookup.GetString(-1399444261)),
		new MenuDefinition(StringLookup.GetString(-1399444241), StringLookup.GetString(-1399444228)),
		new MenuDefinition(StringLookup.GetString(-1399444475), StringLookup.GetString(-1399444458)),
		new MenuDefinition(StringLookup.GetString(-1399444449), StringLookup.GetString(-1399666166)),
		new MenuDefinition(StringLookup.GetString(-1399444435), StringLookup.GetString(-1399444420)),
		new MenuDefinition(StringLookup.GetString(-1399444411), StringLookup.GetString(-1399444405)),
		new MenuDefinition(StringLookup.GetString(-1399444388), StringLookup.GetString(-1399444382)),
		new MenuDefinition(StringLookup.GetString(-1399444373), StringLookup.GetString(-1399444095)),
		new MenuDefinition(StringLookup.GetString(-1399444073), StringLookup.GetString(-1399444059)),
		new MenuDefinition(StringLookup.GetString(-1399444050), StringLookup.GetString(-1399444045)),
		new MenuDefinition(StringLookup.GetString(-1399444028), StringLookup.GetString(-1399444012)),
		new MenuDefinition(StringLookup.GetString(-1399444003), StringLookup.GetString(-1399443997)),
		new MenuDefinition(StringLookup.GetString(-1399443980), StringLookup.GetString(-1399443974)),
		new MenuDefinition(StringLookup.GetString(-1399444221), StringLookup.GetString(-1399444207)),
		new MenuDefinition(StringLookup.GetString(-1399444198), StringLookup.GetString(-1399444178)),
		new MenuDefinition(StringLookup.GetString(-1399444169), StringLookup.GetString(-1399444156)),
		new MenuDefinition(StringLookup.GetString(-1399444147), StringLookup.GetString(-1399444144)),
		new MenuDefinition(StringLookup.GetString(-1399444135), StringLookup.GetString(-1399444113)),
		new MenuDefinition(StringLookup.GetString(-1399444112), StringLookup.GetString(-1399422527)),
		new MenuDefinition(StringLookup.GetString(-1399446907), StringLookup.GetString(-1399407905)),
		new MenuDefinition(StringLookup.GetString(-1399446901), StringLookup.GetString(-1399446885)),
		new MenuDefinition(StringLookup.GetString(-1399446868), StringLookup.GetString(-1399446856)),
		new MenuDefinition(StringLookup.GetString(-1399446846), StringLookup.GetString(-1399446827)),
		new MenuDefinition(StringLookup.GetString(-1399446818), StringLookup.GetString(-1399446813)),
		new MenuDefinition(StringLookup.GetString(-1399446796), StringLookup.GetString(-1399447035)),
		new MenuDefinition(StringLookup.GetString(-1399447026), StringLookup.GetString(-1399447021)),
		new MenuDefinition(StringLookup.GetString(-1399447003), StringLookup.GetString(-1399446999)),
		new MenuDefinition(StringLookup.GetString(-1399446990), StringLookup.GetString(-1399446976)),
		new MenuDefinition(StringLookup.GetString(-1399446967), StringLookup.GetString(-1399446946)),
		new MenuDefinition(StringLookup.GetString(-1399446937), StringLookup.GetString(-1399446934))
	};
	internal string GetName()
	{
		return name;
	}
	internal string GetDescription()
	{
		return description;
	}
	internal string[] GetArguments()
	{
		// Returns the stored array itself, so changes made through it show in this definition.
		return arguments;
	}
	internal static string[] GetNames()
	{
		// Builds a new array on each call, listing names in table order.
		return (from definition in Definitions
			select definition.GetName()).ToArray();
	}
}
