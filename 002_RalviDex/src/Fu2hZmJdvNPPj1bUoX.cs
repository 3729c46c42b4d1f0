/*
 * Holds several UI and service types. One presenter turns usage-limit and license state into
 * display text, button states and a link to open. One menu item lists script commands and index
 * descriptors for a root document node. A static resolver finds assemblies among the executing
 * assembly's manifest resources: it parses the requested name into an AssemblyIdentity, matches it
 * against entries described by one comma-separated lookup string, reads and optionally decrypts
 * the bytes, loads them from memory or from an extracted temp file, and caches the result by
 * resource name. The remaining classes store null-checked dependencies or fixed menu data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal sealed class LicenseStatusPresenter : StatefulBase, SourceModel, IPageActions
{
	private string queryText;
	private string resultText;
	private int rowCount;
	private int columnCount;
	private bool hasRows;
	private IEditorState resultHandler;
	private IEditorState errorHandler;
	private readonly ISettingsProvider settings;
	private readonly UsageLimit usageLimit;
	private readonly INodeView nodeView;
	private readonly IStartable startable;
	private readonly IPageInfo pageInfo;
	/// <summary>
	/// Set by ShowUsage on every licensed branch and read by OpenLink to choose between the
	/// release-style link built from the theme value and the plain locale target; CanRefresh clears
	/// it first so a value from an earlier refresh does not carry over.
	/// </summary>
	private bool openReleasePage;

	public LicenseStatusPresenter(ISettingsProvider settings, UsageLimit usageLimit, INodeView nodeView, IStartable startable, IPageInfo pageInfo)
	{
		if (settings == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399684702));
		if (usageLimit == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399684683));
		if (nodeView == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399684680));
		if (startable == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399684669));
		if (pageInfo == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399684650));
		this.settings = settings;
		this.usageLimit = usageLimit;
		this.nodeView = nodeView;
		this.startable = startable;
		this.pageInfo = pageInfo;
		// Starts with no rows and empty text; the result handler wraps OpenLink and the error
		// handler wraps Restart, so these two callbacks are the presenter's actions.
		SetHasRows(false);
		SetResultText(string.Empty);
		SetResultHandler(new StateNotifier(new PageEndHandler(OpenLink)));
		SetErrorHandler(new StateNotifier(new PageEndHandler(Restart)));
		openReleasePage = false;
	}

	/// <summary>
	/// Marks rows present before CompleteLoad, the same two steps Restart takes when its license
	/// check passes.
	/// </summary>
	public override void ApplyChanges()
	{
		SetHasRows(true);
		CompleteLoad();
	}

	/// <summary>
	/// Resets per-refresh state before choosing the view. The flag and hasRows are cleared, and the
	/// query text gets the page's full name, which ShowUsage may overwrite when unlicensed. A
	/// permanent limit then goes to ShowPermanent and anything else to ShowUsage; the result is
	/// always true.
	/// </summary>
	protected override bool CanRefresh()
	{
		openReleasePage = false;
		SetQueryText(pageInfo.GetFullName());
		SetHasRows(false);
		if (usageLimit.IsPermanent())
		{
			ShowPermanent();
		}
		else
		{
			ShowUsage();
		}
		return true;
	}

	/// <summary>
	/// The primary stage is locked with fixed text and the error handler's selection is cleared.
	/// The text is assembled from lookup fragments with the product name and locale spliced in. Row
	/// and column counts are left untouched.
	/// </summary>
	private void ShowPermanent()
	{
		PrimaryStage().SetText(StringLookup.GetString(-1399684647));
		PrimaryStage().SetLocked(true);
		GetErrorHandler().SetSelected(false);
		StringBuilder stringBuilder = new StringBuilder(StringLookup.GetString(-1399684626));
		stringBuilder.Append(StringLookup.GetString(-1399684818) + settings.GetProductName() + StringLookup.GetString(-1399684791));
		stringBuilder.Append(StringLookup.GetString(-1399683544));
		stringBuilder.AppendFormat(StringLookup.GetString(-1399683094), settings.GetLocale());
		stringBuilder.Append(StringLookup.GetString(-1399683854));
		stringBuilder.Append(StringLookup.GetString(-1399683978));
		stringBuilder.Append(StringLookup.GetString(-1399683701));
		SetResultText(stringBuilder.ToString());
	}

	private void ShowUsage()
	{
		// Locked when licensed and not expiring soon, or when unlicensed and not exhausted.
		// Example: unlicensed with 3 of 10 uses left and IsExhausted false gives locked; any
		// licensed state with IsExpiredSoon true stays unlocked.
		PrimaryStage().SetLocked(usageLimit.IsLicensed() && !usageLimit.IsExpiredSoon() || !usageLimit.IsLicensed() && !usageLimit.IsExhausted());

		StringBuilder stringBuilder = new StringBuilder();
		// Picks one of three headers, checked in order: no remaining uses, then an expired host,
		// then the default. Each sets its own primary stage text, and all three share the trailing
		// paragraphs.
		if (!usageLimit.IsLicensed())
		{
			SetQueryText(StringLookup.GetString(-1399683628));
			if (usageLimit.GetRemainingUses() == 0)
			{
				stringBuilder.Append(StringLookup.GetString(-1399683604));
				PrimaryStage().SetText(StringLookup.GetString(-1399671800));
			}
			else if (nodeView.Host().IsExpired())
			{
				stringBuilder.Append(StringLookup.GetString(-1399683788));
				PrimaryStage().SetText($"{StringLookup.GetString(-1399683724)}{usageLimit.GetMaxUses()}{StringLookup.GetString(-1399683713)}");
			}
			else
			{
				stringBuilder.AppendFormat(StringLookup.GetString(-1399653751), settings.GetProductName());
				PrimaryStage().SetText(StringLookup.GetString(-1399653676));
			}

			stringBuilder.AppendFormat(StringLookup.GetString(-1399653669), usageLimit.GetMaxUses(), pageInfo.GetFullName());
			stringBuilder.AppendFormat(StringLookup.GetString(-1399653614), settings.GetLocale());
			stringBuilder.Append(StringLookup.GetString(-1399683854));
			stringBuilder.Append(StringLookup.GetString(-1399654383));
			stringBuilder.Append(StringLookup.GetString(-1399683701));

			// Only the unlicensed path updates these counts; licensed paths keep the values from
			// any earlier refresh. With 3 remaining of 10, rows become 3 and columns 10.
			SetRowCount(usageLimit.GetRemainingUses());
			SetColumnCount(usageLimit.GetMaxUses());
		}
		else if (usageLimit.IsExpiredSoon())
		{
			stringBuilder.Append(StringLookup.GetString(-1399654350));
			stringBuilder.AppendFormat(StringLookup.GetString(-1399654287), usageLimit.GetLicense().GetUploadTime().ToShortDateString(), usageLimit.GetExpiryDate().ToShortDateString());
			stringBuilder.Append(StringLookup.GetString(-1399653902));
			stringBuilder.AppendFormat(StringLookup.GetString(-1399652645), settings.GetTheme());
			stringBuilder.Append(StringLookup.GetString(-1399683854));
			stringBuilder.Append(StringLookup.GetString(-1399683701));
			openReleasePage = true;
		}
		else if (usageLimit.GetDaysLeft() == 0)
		{
			stringBuilder.Append(StringLookup.GetString(-1399652372));
			stringBuilder.AppendFormat(StringLookup.GetString(-1399652554), usageLimit.GetLicense().GetUploadTime().ToShortDateString());
			stringBuilder.Append(StringLookup.GetString(-1399653314));
			stringBuilder.AppendFormat(StringLookup.GetString(-1399652645), settings.GetTheme());
			stringBuilder.Append(StringLookup.GetString(-1399683854));
			stringBuilder.Append(StringLookup.GetString(-1399652953));
			stringBuilder.Append(StringLookup.GetString(-1399683701));
			openReleasePage = true;
		}
		else
		{
			stringBuilder.AppendFormat(StringLookup.GetString(-1399652938), usageLimit.GetDaysLeft());
			stringBuilder.AppendFormat(StringLookup.GetString(-1399653111), usageLimit.GetLicense().GetUploadTime().ToShortDateString());
			stringBuilder.Append(StringLookup.GetString(-1399655916));
			stringBuilder.AppendFormat(StringLookup.GetString(-1399652645), settings.GetTheme());
			stringBuilder.Append(StringLookup.GetString(-1399683854));
			stringBuilder.Append(StringLookup.GetString(-1399652953));
			stringBuilder.Append(StringLookup.GetString(-1399683701));
			openReleasePage = true;
		}

		// openReleasePage stays false on the unlicensed path, so that path always gets the second
		// label.
		GetResultHandler().SetText(openReleasePage ? StringLookup.GetString(-1399655845) : StringLookup.GetString(-1399655851));

		SetResultText(stringBuilder.ToString());
	}

	/// <summary>
	/// Calls Start, then reloads only if licensed and not expiring soon, or premium and not
	/// exhausted; otherwise hasRows keeps its current value.
	/// </summary>
	private void Restart()
	{
		startable.Start();

		if (usageLimit.IsLicensed() && !usageLimit.IsExpiredSoon() || usageLimit.IsPremium() && !usageLimit.IsExhausted())
		{
			SetHasRows(true);
			CompleteLoad();
		}
	}

	/// <summary>
	/// With openReleasePage set, three fixed substrings are stripped from the host's subject. The
	/// rest is escaped with Uri.EscapeDataString and appended after the theme value and a
	/// separator. Otherwise the locale value is used as is. Either way the target goes to
	/// ProcessHelper.OpenTarget.
	/// </summary>
	private void OpenLink()
	{
		string subject;
		string target;

		if (openReleasePage)
		{
			subject = nodeView.Host().GetSubjectEn().Replace(StringLookup.GetString(-1399676280), string.Empty).Replace(StringLookup.GetString(-1399676272), string.Empty).Replace(StringLookup.GetString(-1399676288), string.Empty);
			target = settings.GetTheme() + StringLookup.GetString(-1399655821) + Uri.EscapeDataString(subject);
		}
		else
		{
			target = settings.GetLocale();
		}

		ProcessHelper.OpenTarget(target);
	}

	public string GetQueryText()
	{
		return queryText;
	}

	private void SetQueryText(string value)
	{
		queryText = value;
	}

	public string GetResultText()
	{
		return resultText;
	}

	private void SetResultText(string value)
	{
		resultText = value;
	}

	public int GetRowCount()
	{
		return rowCount;
	}

	private void SetRowCount(int value)
	{
		rowCount = value;
	}

	public int GetColumnCount()
	{
		return columnCount;
	}

	private void SetColumnCount(int value)
	{
		columnCount = value;
	}

	public bool HasRows()
	{
		return hasRows;
	}

	private void SetHasRows(bool value)
	{
		hasRows = value;
	}

	public IEditorState GetResultHandler()
	{
		return resultHandler;
	}

	private void SetResultHandler(IEditorState value)
	{
		resultHandler = value;
	}

	public IEditorState GetErrorHandler()
	{
		return errorHandler;
	}

	private void SetErrorHandler(IEditorState value)
	{
		errorHandler = value;
	}

	/// <summary>
	/// Reflects the settings' enabled flag, not any state held by this presenter.
	/// </summary>
	public bool HasErrors()
	{
		return settings.IsEnabled();
	}
}

/// <summary>
/// Holds only the registry passed to the constructor, rejected with ArgumentNullException when
/// null.
/// </summary>
internal sealed class RequestHandler
{
	private readonly IConverterRegistry converterRegistry;

	public RequestHandler(IConverterRegistry converterRegistry)
	{
		if (converterRegistry == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399415494));

		this.converterRegistry = converterRegistry;
	}
}

internal sealed class ToolTipItem : ColoredAutocompleteItem
{
	/// <summary>
	/// Passes null as the base's second argument, then sets both tooltip properties from the
	/// arguments.
	/// </summary>
	internal ToolTipItem(string text, string toolTipTitle, string toolTipText) : base(text, null)
	{
		ToolTipTitle = toolTipTitle;
		ToolTipText = toolTipText;
	}
}

/// <summary>
/// Mutable wrapper around one ModeKind; the constructor routes through SetValue.
/// </summary>
internal sealed class ValueHolder
{
	private ModeKind value;

	public ValueHolder(ModeKind value)
	{
		SetValue(value);
	}

	public ModeKind GetValue()
	{
		return value;
	}

	public void SetValue(ModeKind value)
	{
		this.value = value;
	}
}

internal sealed class ActionMenuItem : OwnedItemBase, IFolderView, INodeBase, IPageEntryProvider, IIndexProvider
{
	private readonly DocumentBase rootNode;
	/// <summary>
	/// Shared by all instances: GetImage loads it on the first call and returns the same Bitmap
	/// afterwards.
	/// </summary>
	private static Bitmap cachedImage;

	internal ActionMenuItem(DocumentBase rootNode, IDocumentEntry entry)
	  : base(StringLookup.GetString(-1399657171), entry)
	{
		if (rootNode == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399455525));

		this.rootNode = rootNode;
	}

	/// <summary>
	/// Copies the given node into the existing root rather than replacing the reference, so
	/// anything already holding rootNode sees the new contents.
	/// </summary>
	public void SetRootNode(DocumentBase node)
	{
		rootNode.CopyFrom(node);
	}

	public DocumentBase GetRootNode()
	{
		return rootNode;
	}

	public override string GetTooltip()
	{
		return rootNode.GetName();
	}

	public override Image GetImage()
	{
		if (cachedImage == null)
		{
			cachedImage = ImageResources7.LoadBitmap75();
		}

		return cachedImage;
	}

	public override EntityBase GetMenu()
	{
		return rootNode;
	}

	/// <summary>
	/// Builds the list in a fixed order. It holds the new-item command, the optional status row,
	/// the footer and the three-command script group. Then come the tool, image, label-rule and
	/// save-shortcut items, three of them preselected, then the icon title and the item from
	/// ItemFactory.
	/// </summary>
	protected override ItemList GetDataSource()
	{
		ItemList items = new ItemList();

		items.Add(new NewItemCommand3());

		// The status row is only shown while the server is connected (as 003's server node adds its
		// status command), and it is pinned when shown.
		if (GetEntry().GetClusterSettings().IsConnected())
		{
			StatusItemDescriptor status = new StatusItemDescriptor(GetTooltip());
			status.SetPinned(true);
			items.Add(status);
		}

		items.Add(new RowCountFooter(GetTooltip()));
		AddScriptGroup(items);

		ToolDescriptor tool = new ToolDescriptor();
		tool.SetSelected(true);
		items.Add(tool);
		items.Add(new ImageDescriptor2());
		DefaultLabelRule labelRule = new DefaultLabelRule();
		labelRule.SetSelected(true);
		items.Add(labelRule);
		SaveShortcutItem saveShortcut = new SaveShortcutItem();
		saveShortcut.SetSelected(true);
		items.Add(saveShortcut);
		items.Add(new IconTitleItem());
		items.Add(ItemFactory.CreateBozItem());
		return items;
	}

	/// <summary>
	/// Maps each of three command strings to the matching ChangeKind3 for the root node; any other
	/// string yields an empty string. The same strings name the nodes in AddScriptGroup, so
	/// changing one lookup id means changing both places.
	/// </summary>
	public override string FormatName(string command)
	{
		CommandTextBuilder builder = new CommandTextBuilder();

		if (command == StringLookup.GetString(-1399455506))
			return builder.BuildCommandText(GetRootNode(), ChangeKind3.Create);

		if (command == StringLookup.GetString(-1399455494))
			return builder.BuildCommandText(GetRootNode(), ChangeKind3.Update);

		if (command == StringLookup.GetString(-1399455722))
			return builder.BuildCommandText(GetRootNode(), ChangeKind3.Drop);

		return string.Empty;
	}

	private void AddScriptGroup(ItemList items)
	{
		items.Add(new GroupNode(new MenuNode[]
		{
			new ObjectTreeNode(StringLookup.GetString(-1399455506), StringLookup.GetString(-1399455506)),
			new ObjectTreeNode(StringLookup.GetString(-1399455494), StringLookup.GetString(-1399455494)),
			new ObjectTreeNode(StringLookup.GetString(-1399455722), StringLookup.GetString(-1399455722))
		}));
	}

	/// <summary>
	/// The first descriptor, carrying the root's name, is always present. A non-zero CreateReader
	/// result stops there. Otherwise the root must be a CompositeFilter, or the cast throws
	/// InvalidCastException.
	/// </summary>
	public IEnumerable<ElementDescriptor> GetIndexes()
	{
		List<ElementDescriptor> items = new List<ElementDescriptor>();
		items.Add(new ElementDescriptor(StringLookup.GetString(-1399672359), GetRootNode().GetName(), StringLookup.GetString(-1399657130)));

		if (GetRootNode().CreateReader() != 0)
		{
			return items;
		}

		StringBuilder sb;
		CompositeFilter filter = (CompositeFilter)GetRootNode();

		sb = new StringBuilder();
		// The separator goes only between items: tags a and b give a, separator, b; no tags give
		// an empty value.
		foreach (string tag in filter.GetTags())
		{
			if (sb.Length != 0)
			{
				sb.Append(StringLookup.GetString(-1399670167));
			}
			sb.Append(tag);
		}
		items.Add(new ElementDescriptor(StringLookup.GetString(-1399455712), sb.ToString(), StringLookup.GetString(-1399657130)));

		// Adds one descriptor per entry, labelled by a prefix plus the entry's name and joined the
		// same way as the tags.
		foreach (NamedStringList list in filter.GetEntries())
		{
			sb = new StringBuilder();
			foreach (string item in list.Items())
			{
				if (sb.Length != 0)
				{
					sb.Append(StringLookup.GetString(-1399670167));
				}
				sb.Append(item);
			}
			items.Add(new ElementDescriptor(StringLookup.GetString(-1399455694) + list.Name(), sb.ToString(), StringLookup.GetString(-1399657130)));
		}

		return items;
	}
}

internal static class AssemblyResolver
{
	/// <summary>
	/// Win32 MoveFileEx flag: with a null destination, the file or empty directory is deleted at
	/// the next reboot.
	/// </summary>
	private const int MOVEFILE_DELAY_UNTIL_REBOOT = 4;

	[DllImport("kernel32.dll", EntryPoint = "MoveFileEx")]
	private static extern bool MoveFileEx(string existingFileName, string newFileName, int flags);

	/// <summary>
	/// NoInlining keeps each of these helpers as its own stack frame, which the fixed frame index
	/// in IsCalledFromOwnAssembly depends on.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsTrustedCaller()
	{
		if (!IsCalledFromOwnAssembly())
			return false;

		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsCalledFromOwnAssembly()
	{
		// Frame 0 is this method, 1 is IsTrustedCaller and 2 is the EnumerateEntries enumeration
		// step, so frame 3 is the code driving that enumeration. Adding or removing a wrapper
		// between them shifts which method is checked.
		var st = new StackTrace();
		var sf = st.GetFrame(3);
		MethodBase callingMethod = sf == null ? null : sf.GetMethod();
		Type callingType = callingMethod?.DeclaringType;
		// A RuntimeMethodHandle frame, a missing frame or a type from another assembly all fail
		// the check.
		if (callingType == typeof(RuntimeMethodHandle)) return false;
		if (callingType == null) return false;
		if (callingType.Assembly != typeof(AssemblyResolver).Assembly)
			return false;

		return true;
	}

	/// <summary>
	/// Matches the AppDomain.AssemblyResolve handler signature; returning null tells the runtime
	/// the name was not resolved.
	/// </summary>
	private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
	{
		Assembly assembly = ResolveAssembly(args.Name);
		return assembly;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Assembly ResolveAssembly(string fullName)
	{
		EmbeddedAssemblies.EmbeddedEntry match = null;
		// The requested name is upper-cased before parsing, so every comparison below uses the
		// upper-cased parts.
		AssemblyIdentity requested = new AssemblyIdentity(fullName.ToUpperInvariant());
		bool versionMismatch = false;

		// The scan over decoded names is skipped when the request names a public key token that
		// parsed to null.
		if (!requested.hasPublicKeyToken || requested.publicKeyToken != null)
		{
			foreach (EmbeddedAssemblies.EmbeddedEntry entry in EmbeddedAssemblies.EnumerateEntries(null))
			{
				// Only entries whose decoded name starts with the lookup prefix are candidates;
				// the first five characters are dropped before the rest is parsed as an identity.
				if (!entry.GetAssemblyName().StartsWith(StringLookup.GetString(-1399430693), StringComparison.Ordinal))
					continue;

				AssemblyIdentity candidate = new AssemblyIdentity(entry.GetAssemblyName().Substring(5));
				if (candidate.name != requested.name || candidate.culture != requested.culture)
					continue;

				if (requested.hasPublicKeyToken && candidate.publicKeyToken != requested.publicKeyToken)
					continue;

				// A version difference only records a mismatch and keeps scanning. An entry
				// matching the name, the culture, any requested token and any requested version
				// ends the scan.
				if (requested.hasVersion && candidate.version != requested.version)
				{
					versionMismatch = true;
				}
				else
				{
					match = entry;
					break;
				}
			}
		}

		// Runs only when nothing matched and no version mismatch was seen. The identity without
		// its version is UTF-8 encoded to Base64 and compared ordinally to each entry's encoded
		// name, the same form GetAssemblyName decodes. A non-null name also skips the caller check
		// in EnumerateEntries.
		if (match == null && !versionMismatch)
		{
			string identity = requested.ToFullName(false);
			string encodedName = Convert.ToBase64String(Encoding.UTF8.GetBytes(identity));
			foreach (EmbeddedAssemblies.EmbeddedEntry entry in EmbeddedAssemblies.EnumerateEntries(encodedName))
			{
				match = entry;
				break;
			}
		}

		if (match == null)
			return null;

		Dictionary<string, Assembly> loaded = AssemblyCache.loaded;
		// The lock makes lookup, load and insertion one step, so concurrent resolves of one
		// resource load it once and Add never meets a duplicate key.
		lock (loaded)
		{
			Assembly assembly;
			if (!loaded.TryGetValue(match.resourceName, out assembly))
			{
				// A missing resource returns null without caching, so a later request tries again.
				byte[] data = EmbeddedAssemblies.ReadResourceBytes(match);
				if (data == null)
					return null;

				bool loadFromFile = match.loadFromFile;
				// Loads from memory first; FileLoadException or BadImageFormatException switches
				// to extracting the bytes to disk and loading from that path.
				if (!loadFromFile)
				{
					try
					{
						assembly = Assembly.Load(data);
					}
					catch (FileLoadException)
					{
						loadFromFile = true;
					}
					catch (BadImageFormatException)
					{
						loadFromFile = true;
					}
				}

				if (loadFromFile)
				{
					try
					{
						string path = EmbeddedAssemblies.ExtractToTemp(match, true, data);
						assembly = Assembly.LoadFrom(path);
					}
					catch
					{
					}
				}

				// If the file load also fails, assembly is still null and null is cached under the
				// resource name, so later requests for it return null without retrying.
				loaded.Add(match.resourceName, assembly);
			}

			return assembly;
		}
	}

	/// <summary>
	/// Works in place and returns the same array, keyed by an Rc4State built from the
	/// Base64-decoded lookup value. A keystream byte is drawn whenever col wraps to 0, so each one
	/// covers 32 consecutive bytes: bytes 0 to 31 use the first, 32 to 63 the second. Each byte is
	/// XORed with that keystream byte and two entries of mix chosen by bits of i and col.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static byte[] Decrypt(byte[] data)
	{
		string key = StringLookup.GetString(-1399430673);

		byte[] keyBytes = Convert.FromBase64String(key);
		Rc4State rc4 = new Rc4State(keyBytes);

		int length = data.Length;
		byte col = 0;
		byte row = 121;
		byte[] mix = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		for (int i = 0; i != length; i++)
		{
			if (col == 0)
				row = rc4.NextKeyByte();

			col += 1;

			if (col == 32)
				col = 0;

			data[i] ^= (byte)(row ^ mix[(i >> 2) & 3] ^ mix[col & 3]);
		}

		return data;
	}

	/// <summary>
	/// Standard RC4 state: the constructor runs the key schedule over 256 entries, and NextKeyByte
	/// advances i and j, swaps, and returns one keystream byte. Each byte depends on every earlier
	/// call, so the order of draws in Decrypt must stay fixed.
	/// </summary>
	private sealed class Rc4State
	{
		private int i;
		private int j;
		private byte[] state = new byte[256];

		public Rc4State(byte[] key)
		{
			int keyLength = key.Length;
			for (this.i = 0; this.i < 256; ++this.i)
				this.state[this.i] = (byte)this.i;
			this.i = j = 0;
			for (; this.i < 256; ++this.i)
			{
				j = j + key[this.i % keyLength] + this.state[i] & 255;
				Swap(i, j);
			}
		}

		private void Swap(int index1, int index2)
		{
			byte num = this.state[index1];
			this.state[index1] = this.state[index2];
			this.state[index2] = num;
		}

		public byte NextKeyByte()
		{
			i = i + 1 & 255;
			j = j + this.state[i] & 255;
			Swap(i, j);
			return this.state[(byte)(this.state[i] + this.state[j])];
		}
	}

	private static class EmbeddedAssemblies
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IEnumerable<EmbeddedEntry> EnumerateEntries(string encodedName)
		{
			// The lookup string is one comma-separated list: the folder name, then records of four
			// fields. These are the encoded name, the resource with optional flags before a bar,
			// the encoded file name, and a fourth field this loop steps over.
			string[] parts = StringLookup.GetString(-1399426676).Split(new char[] { ',' });

			// Enumerating everything with a null name requires the stack check to pass, otherwise
			// the sequence is empty. The check runs on the first MoveNext, not when
			// EnumerateEntries is called.
			if (encodedName == null && !AssemblyResolver.IsTrustedCaller())
				yield break;

			string folderName = parts[0];

			for (int index = 1; index < parts.Length; index += 4)
			{
				string text = parts[index];

				if (encodedName != null && !text.Equals(encodedName, StringComparison.Ordinal))
					continue;

				EmbeddedEntry entry = new EmbeddedEntry();
				entry.folderName = folderName;
				entry.encodedName = text;
				string resource = parts[index + 1];
				// Flags before the bar: 'a' sets isCompressed, 'c' loadFromFile and 'f'
				// useResourceNameFolder. Example: ac|res gives resourceName res with the first two
				// set; a value without a bar leaves all flags false.
				int separator = resource.IndexOf('|');
				if (separator >= 0)
				{
					string flags = resource.Substring(0, separator);
					resource = resource.Substring(separator + 1);
					entry.isCompressed = flags.IndexOf('a') != -1;
					entry.loadFromFile = flags.IndexOf('c') != -1;
					entry.useResourceNameFolder = flags.IndexOf('f') != -1;
				}
				entry.resourceName = resource;
				entry.encodedFileName = parts[index + 2];
				yield return entry;
			}
		}

		/// <summary>
		/// Reads the whole manifest resource into one array, and entries flagged isCompressed go
		/// through Decrypt. Returns null when the resource is absent.
		/// </summary>
		internal static byte[] ReadResourceBytes(EmbeddedEntry entry)
		{
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(entry.resourceName);

			if (stream == null)
				return null;

			int length = (int)stream.Length;
			byte[] data = new byte[length];
			stream.Read(data, 0, length);
			stream.Dispose();
			if (entry.isCompressed)
			{
				data = Decrypt(data);
			}
			return data;
		}

		/// <summary>
		/// Uses a temp folder named by the resource or by the shared folder name, falling back to a
		/// folder under LocalApplicationData when it cannot be created. A lock file beside the
		/// target serializes writers, and the file is written only if absent, so an existing
		/// extraction is reused. With deleteOnReboot, the file and directory are queued for
		/// deletion at reboot, ignoring failures.
		/// </summary>
		internal static string ExtractToTemp(EmbeddedEntry entry, bool deleteOnReboot, byte[] data)
		{
			string folder = entry.useResourceNameFolder ? entry.resourceName : entry.folderName;

			string directory = Path.Combine(Path.GetTempPath(), folder);
			try
			{
				Directory.CreateDirectory(directory);
			}
			catch
			{
				directory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				directory = Path.Combine(directory, StringLookup.GetString(-1399430718));
				directory = Path.Combine(directory, folder);
				Directory.CreateDirectory(directory);
			}
			string path = Path.Combine(directory, entry.GetFileName());
			ExclusiveLockFile lockFile = new ExclusiveLockFile(path + StringLookup.GetString(-1399430697));
			lockFile.Acquire();
			try
			{
				if (!File.Exists(path))
				{
					if (data == null)
					{
						data = ReadResourceBytes(entry);
					}
					File.WriteAllBytes(path, data);
					if (deleteOnReboot)
					{
						try
						{
							MoveFileEx(path, null, MOVEFILE_DELAY_UNTIL_REBOOT);
							MoveFileEx(directory, null, MOVEFILE_DELAY_UNTIL_REBOOT);
						}
						catch
						{
						}
					}
				}
			}
			finally
			{
				lockFile.Release();
			}
			return path;
		}

		/// <summary>
		/// Tries to delete the file, then its directory, which succeeds only when empty. Whatever
		/// could not be deleted is queued for deletion at reboot when deleteOnReboot is set.
		/// </summary>
		internal static void DeleteExtracted(string path, bool deleteOnReboot)
		{
			bool fileDeleted = false;
			try
			{
				File.Delete(path);
				fileDeleted = true;
			}
			catch
			{
			}
			string directoryName = Path.GetDirectoryName(path);
			bool directoryDeleted = false;
			try
			{
				Directory.Delete(directoryName);
				directoryDeleted = true;
			}
			catch
			{
			}
			if (deleteOnReboot)
			{
				if (!fileDeleted)
				{
					try
					{
						MoveFileEx(path, null, MOVEFILE_DELAY_UNTIL_REBOOT);
					}
					catch
					{
					}
				}
				if (!directoryDeleted)
				{
					try
					{
						MoveFileEx(directoryName, null, MOVEFILE_DELAY_UNTIL_REBOOT);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// One resource record; the name and file name are Base64 UTF-8 and each is decoded once,
		/// on first access.
		/// </summary>
		internal sealed class EmbeddedEntry
		{
			public string encodedName;
			private string assemblyName;
			public string folderName;
			public string resourceName;
			public bool isCompressed;
			public bool preloadRequired;
			public bool loadFromFile;
			public bool isOptional;
			public bool isDisabled;
			public bool useResourceNameFolder;
			public string encodedFileName;
			private string fileName;

			public string GetAssemblyName()
			{
				if (this.assemblyName == null)
				{
					byte[] bytes = Convert.FromBase64String(encodedName);
					assemblyName = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				}
				return assemblyName;
			}

			public string GetFileName()
			{
				if (fileName == null)
				{
					byte[] bytes = Convert.FromBase64String(encodedFileName);
					fileName = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				}
				return fileName;
			}
		}

		/// <summary>
		/// Mutable struct: Acquire and Release change its stream field, so it must be used through
		/// one variable, as ExtractToTemp does; a copy would track a separate stream.
		/// </summary>
		internal struct ExclusiveLockFile
		{
			private readonly string path;
			private FileStream stream;

			public ExclusiveLockFile(string path)
				: this()
			{
				this.path = path;
			}

			public bool TryAcquire()
			{
				try
				{
					if (stream != null)
						return false;
					// FileShare.None makes any other open of the path fail until release, and
					// DeleteOnClose removes the lock file once the stream is disposed. Returns
					// false when this instance already holds it or the open throws.
					stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None, 128, FileOptions.DeleteOnClose);
				}
				catch
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Retries with backoff: the first failure starts the stopwatch and sleeps 25 ms, then
			/// the delay doubles to 50, 100 and 200 and stays at 250 ms. After more than 300
			/// seconds of failures, a TimeoutException names the lock path.
			/// </summary>
			public void Acquire()
			{
				Stopwatch stopwatch = null;
				int delay = 25;
				int maxDelay = 250;
				while (true)
				{
					if (TryAcquire())
						break;
					if (stopwatch == null)
					{
						stopwatch = Stopwatch.StartNew();
					}
					else
					{
						if (stopwatch.Elapsed.TotalSeconds > 300.0)
							throw new TimeoutException(string.Format(StringLookup.GetString(-1399426979), path));
						if (delay < maxDelay)
							delay = Math.Min(delay * 2, maxDelay);
					}
					Thread.Sleep(delay);
				}
			}

			public void Release()
			{
				if (stream != null)
				{
					stream.Dispose();
					stream = null;
				}
			}
		}
	}

	/// <summary>
	/// Parsed from a comma-separated assembly name. Parts with the version, culture or token prefix
	/// fill those fields and set their flags, and any other part becomes the name, so the last
	/// unprefixed part wins. A special culture or token value is stored as null, and a malformed
	/// version makes new Version throw.
	/// </summary>
	private struct AssemblyIdentity
	{
		public Version version;
		public bool hasVersion;
		public string name;
		public string culture;
		public bool hasCulture;
		public string publicKeyToken;
		public bool hasPublicKeyToken;

		public AssemblyIdentity(string fullName)
			: this()
		{
			version = new Version();
			name = string.Empty;
			foreach (string str in fullName.Split(','))
			{
				string text = str.Trim();
				if (text.StartsWith(StringLookup.GetString(-1399426880), StringComparison.OrdinalIgnoreCase))
				{
					version = new Version(text.Substring(StringLookup.GetString(-1399426880).Length));
					hasVersion = true;
				}
				else if (text.StartsWith(StringLookup.GetString(-1399426857), StringComparison.OrdinalIgnoreCase))
				{
					culture = text.Substring(StringLookup.GetString(-1399426857).Length);
					if (culture.Equals(StringLookup.GetString(-1399426842), StringComparison.OrdinalIgnoreCase))
						culture = null;
					hasCulture = true;
				}
				else if (text.StartsWith(StringLookup.GetString(-1399426828), StringComparison.OrdinalIgnoreCase))
				{
					publicKeyToken = text.Substring(StringLookup.GetString(-1399426828).Length);
					if (publicKeyToken.Equals(StringLookup.GetString(-1399678439), StringComparison.OrdinalIgnoreCase))
						publicKeyToken = null;
					hasPublicKeyToken = true;
				}
				else
					name = text;
			}
		}

		/// <summary>
		/// Writes the name, the version only when asked, then the culture and token, substituting
		/// lookup defaults for null. ResolveAssembly passes false, so the Base64 lookup key never
		/// contains a version.
		/// </summary>
		public string ToFullName(bool includeVersion)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(name);
			if (includeVersion)
				stringBuilder.Append(StringLookup.GetString(-1399427070)).Append(version);
			stringBuilder.Append(StringLookup.GetString(-1399427053)).Append(culture ?? StringLookup.GetString(-1399427028)).Append(StringLookup.GetString(-1399427022)).Append(publicKeyToken ?? StringLookup.GetString(-1399426998));
			return stringBuilder.ToString();
		}
	}

	/// <summary>
	/// Process-wide cache keyed ordinally by resource name; ResolveAssembly locks the dictionary
	/// itself around every access.
	/// </summary>
	private static class AssemblyCache
	{
		internal static readonly Dictionary<string, Assembly> loaded = new Dictionary<string, Assembly>(StringComparer.Ordinal);
	}
}

internal sealed class DataSourceHandler
{
	private readonly IStorageService storageService;
	private readonly IConverterRegistry converterRegistry;

	/// <summary>
	/// Null checks run in parameter order, so when both arguments are null the storage service
	/// check is the one that throws.
	/// </summary>
	public DataSourceHandler(IStorageService storageService, IConverterRegistry converterRegistry)
	{
		if (storageService == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399413221));
		if (converterRegistry == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399413202));

		this.storageService = storageService;
		this.converterRegistry = converterRegistry;
	}
}

internal sealed class CommandPageMapper
{
	private readonly IConverterRegistry converterRegistry;

	public CommandPageMapper(IConverterRegistry converterRegistry)
	{
		if (converterRegistry == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399415076));

		this.converterRegistry = converterRegistry;
	}
}

/// <summary>
/// Unlike ActionMenuItem, GetImage here calls LoadBitmap68 on every request instead of caching the
/// result.
/// </summary>
internal sealed class StaticImageItem : MenuNode
{
	internal StaticImageItem() : base(StringLookup.GetString(-1399423420))
	{
	}

	public override Image GetImage()
	{
		return ImageResources7.LoadBitmap68();
	}

	public override string Title()
	{
		return StringLookup.GetString(-1399426256);
	}
}

/// <summary>
/// Same shape as RequestHandler and CommandPageMapper: a null-checked registry stored in a readonly
/// field.
/// </summary>
internal sealed class QueryHandler
{
	private readonly IConverterRegistry converterRegistry;

	public QueryHandler(IConverterRegistry converterRegistry)
	{
		if (converterRegistry == null)
			throw new ArgumentNullException(StringLookup.GetString(-1399414509));

		this.converterRegistry = converterRegistry;
	}
}
