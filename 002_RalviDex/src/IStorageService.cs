/*
 * Edits one item of a document entry, either an existing stored item bound in through RemoveItem
 * or a new one started through AddItem, and keeps two text fields, a modified flag and two
 * lockable actions consistent with each other and with change notifications from the storage
 * service. In DocumentEditor, typing in either field marks the editor modified, Save writes
 * through the storage service, the second action reloads the stored values, and CanExecute asks
 * ResolveState what to do with unsaved changes while Execute detaches every handler. Next to it
 * sit small helpers: two IPageMapper classes that either register a node with storage or commit a
 * session, a dialog helper that shows messages over the active form, a placeholder menu node, a
 * class that only keeps two dependencies, and a static table of link descriptors built from
 * looked-up string pairs.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Holds the edit state for one item. currentItem is null while a new item is being composed
/// (IsExisting false) and becomes the stored item after a successful Save. entry is the owning
/// document entry, and it drives the title, color, style and the filtering of change events.
/// </summary>
internal sealed class DocumentEditor : CommandBase2, IEditorView, IDataNode
{
	/// <summary>
	/// Action that runs Save. UpdateState sets its lock from the modified flag and from whether
	/// both text fields are empty.
	/// </summary>
	private IEditorState itemSource;

	/// <summary>
	/// Action that throws away edits by reloading both fields from currentItem. UpdateState locks
	/// it exactly when an existing item has unsaved edits.
	/// </summary>
	private IEditorState itemTarget;

	/// <summary>
	/// Text that is loaded from the item's GetTooltip and passed to the TaggedItem constructor on
	/// Save.
	/// </summary>
	private TextObservable columns;

	/// <summary>
	/// Text that is loaded from the item's binding tag value and written back with SetTagValue on
	/// Save.
	/// </summary>
	private TextObservable headers;

	/// <summary>
	/// Multicast handlers that receive the stored item only when Save creates a new item, not when
	/// it updates one. They are changed without locks by AddSelectionHandler and
	/// RemoveSelectionHandler.
	/// </summary>
	private ItemHandler itemCreated;

	private IDocumentEntry entry;

	private readonly IStorageService storageService;

	private readonly IErrorLogger2 errorLogger;

	private readonly ISchemaLookup schemaLookup;

	private IBindable6 currentItem;

	/// <summary>
	/// True when the fields may differ from what was loaded or saved. Any text change and AddItem
	/// set it. RemoveItem, a successful Save, the reload action and a clean external update clear
	/// it.
	/// </summary>
	private bool isModified;

	/// <summary>
	/// All three dependencies are checked for null before any state is built. The actions are
	/// created before the text fields, which is safe because their delegates reach the fields only
	/// when they run.
	/// </summary>
	public DocumentEditor(IStorageService storageService, IErrorLogger2 errorLogger, ISchemaLookup schemaLookup)
	{
		if (storageService == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399391491));
		}
		if (errorLogger == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399391744));
		}
		if (schemaLookup == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399391733));
		}
		this.storageService = storageService;
		this.errorLogger = errorLogger;
		this.schemaLookup = schemaLookup;
		SetItemSource(new StateNotifier(new PageEndHandler(Save)));
		// The delegate reads currentItem when it runs, not when it is created, so it depends on an
		// existing item being bound at that moment.
		SetItemTarget(new StateNotifier(new PageEndHandler(delegate
		{
			GetColumns().SetValue(currentItem.GetTooltip());
			GetHeaders().SetValue(currentItem.GetBinding().GetTagValue());
			isModified = false;
			UpdateState();
		})));
		SetColumns(new TextObservable());
		// Both fields share OnTextChanged, so an edit to either one marks the whole editor
		// modified.
		GetColumns().AddChangedHandler(OnTextChanged);
		SetHeaders(new TextObservable());
		GetHeaders().AddChangedHandler(OnTextChanged);
	}

	/// <summary>
	/// Binds the editor to an existing stored item. It loads the item's texts, marks the editor
	/// clean, and then calls Reset to subscribe to storage changes and refresh the title and action
	/// state.
	/// </summary>
	public void RemoveItem(IBindable6 item)
	{
		currentItem = item;
		// The owning entry comes from the item itself, so later change events about that entry
		// reach this editor.
		entry = item.GetEntry();
		GetColumns().SetValue(item.GetTooltip());
		GetHeaders().SetValue(item.GetBinding().GetTagValue());
		// This is assigned after both SetValue calls, so whatever OnTextChanged does during them,
		// the flag ends up false.
		isModified = false;
		Reset();
	}

	/// <summary>
	/// Starts a new item under documentEntry, using a name generated by the entry's rules and a
	/// default tag text. The editor is marked modified, so CanExecute will consult ResolveState
	/// before allowing a close.
	/// </summary>
	public void AddItem(IDocumentEntry documentEntry)
	{
		entry = documentEntry;
		GetColumns().SetValue(entry.GetRules()
			.GenerateUniqueName(StringLookup.GetString(-1399391714), true));
		GetHeaders().SetValue(StringLookup.GetString(-1399391697));
		isModified = true;
		Reset();
	}

	/// <summary>
	/// With no unsaved changes this returns true without prompting. Otherwise the user's choice
	/// decides: Discard allows, Cancel refuses, and any CloseChoice value not listed throws.
	/// </summary>
	protected override bool CanExecute()
	{
		if (!isModified)
		{
			return true;
		}
		switch (schemaLookup.ResolveState(StringLookup.GetString(-1399391654)))
		{
		case CloseChoice.Save:
			// Close is allowed only when Save succeeded. Save reports the error and returns without
			// clearing isModified, so this branch then returns false.
			Save();
			return !isModified;
		case CloseChoice.Discard:
			return true;
		case CloseChoice.Cancel:
			return false;
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Undoes what Reset and the constructor set up. It removes the storage subscription and
	/// deactivates both actions and both text fields.
	/// </summary>
	protected override void Execute()
	{
		storageService.RemoveChangedHandler(OnEntryChanged);
		GetItemSource().Deactivate();
		GetItemTarget().Deactivate();
		GetColumns().Deactivate();
		GetHeaders().Deactivate();
	}

	/// <summary>
	/// GetStyle returns entry, so the description is built from the owning document entry.
	/// </summary>
	protected override string GetTitle2()
	{
		return ElementHelpers.BuildDescription(GetStyle());
	}

	/// <summary>
	/// An item that was never saved has nothing stored to point to, so null is returned. Otherwise
	/// the result is built from the label and the stored item.
	/// </summary>
	public override CommandResult GetResult()
	{
		if (!IsExisting())
		{
			return null;
		}
		return ConnectionEntry.CreateForScriptFile(GetLabel(), currentItem);
	}

	/// <summary>
	/// Every step is null-conditional, so a missing entry, missing cluster settings or missing
	/// connection yields null instead of throwing.
	/// </summary>
	public override Color? GetColor()
	{
		return entry?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
	}

	/// <summary>
	/// Returns the document entry as an Account. It stays null until RemoveItem or AddItem has run.
	/// </summary>
	public override Account GetStyle()
	{
		return entry;
	}

	public IEditorState GetItemSource()
	{
		return itemSource;
	}

	private void SetItemSource(IEditorState value)
	{
		itemSource = value;
	}

	public IEditorState GetItemTarget()
	{
		return itemTarget;
	}

	private void SetItemTarget(IEditorState value)
	{
		itemTarget = value;
	}

	public TextObservable GetColumns()
	{
		return columns;
	}

	private void SetColumns(TextObservable value)
	{
		columns = value;
	}

	public TextObservable GetHeaders()
	{
		return headers;
	}

	private void SetHeaders(TextObservable value)
	{
		headers = value;
	}

	/// <summary>
	/// Compare-and-swap loop. It combines the handler onto the last delegate it saw and retries if
	/// another thread replaced itemCreated in between, so concurrent additions are not lost.
	/// </summary>
	public void AddSelectionHandler(ItemHandler handler)
	{
		ItemHandler current = itemCreated;
		ItemHandler previous;
		do
		{
			previous = current;
			ItemHandler combined = (ItemHandler)Delegate.Combine(previous, handler);
			// CompareExchange returns the value it found. The swap took place only if that value
			// equals previous, and that is what ends the loop.
			current = Interlocked.CompareExchange(ref itemCreated, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Same retry pattern as AddSelectionHandler. Delegate.Remove returns the list unchanged if the
	/// handler is not in it, and null once the last handler is removed.
	/// </summary>
	public void RemoveSelectionHandler(ItemHandler handler)
	{
		ItemHandler current = itemCreated;
		ItemHandler previous;
		do
		{
			previous = current;
			ItemHandler remaining = (ItemHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref itemCreated, remaining, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Called after entry has been assigned, because UpdateText reads entry. It subscribes to
	/// storage changes first, then refreshes the title and lock state, and only then runs the base
	/// Reset.
	/// </summary>
	public override void Reset()
	{
		storageService.AddChangedHandler(OnEntryChanged);
		UpdateText();
		UpdateState();
		base.Reset();
	}

	/// <summary>
	/// Snapshots both fields into a TaggedItem. It then updates the stored item or creates a new
	/// one, depending on IsExisting.
	/// </summary>
	private void Save()
	{
		TaggedItem taggedItem = new TaggedItem(GetColumns().GetValue());
		taggedItem.SetTagValue(GetHeaders().GetValue());
		try
		{
			if (IsExisting())
			{
				storageService.UpdateColumn(currentItem, taggedItem);
			}
			else
			{
				// From here on currentItem is the stored item, so the next Save takes the update
				// path and the title switches to the stored-item form.
				currentItem = storageService.CreateColumn(entry, taggedItem);
				// An exception thrown by one of these handlers is also caught below. In that case
				// currentItem is already set, but the flag and title are left unchanged.
				itemCreated?.Invoke(currentItem);
			}
		}
		catch (Exception ex)
		{
			// Returning here skips the title refresh and state update, so the action locks still
			// reflect the unsaved edits.
			errorLogger.ShowError(ex);
			return;
		}
		UpdateText();
		isModified = false;
		UpdateState();
	}

	/// <summary>
	/// For a stored item the title is the entry tooltip, a separator and the item tooltip. For a
	/// new item it is the entry tooltip followed by a fixed suffix.
	/// </summary>
	private void UpdateText()
	{
		SetText(IsExisting() ? (entry.GetTooltip() + StringLookup.GetString(-1399670158) + currentItem.GetTooltip()) : (entry.GetTooltip() +
			StringLookup.GetString(-1399391335)));
	}

	/// <summary>
	/// Recomputes all derived UI state from isModified, IsExisting and the field contents. Example:
	/// a stored item with unsaved edits and non-empty fields gives expanded columns, a save-action
	/// lock of false (true &amp;&amp; false) and a reload-action lock of true (true &amp;&amp;
	/// true).
	/// </summary>
	private void UpdateState()
	{
		GetColumns().SetExpanded(IsExisting());
		GetItemSource().SetLocked(isModified && !GetColumns().HasText() &&
			!GetHeaders().HasText());
		GetItemTarget().SetLocked(isModified && IsExisting());
	}

	/// <summary>
	/// The new text is ignored. Any change, even one that restores the original value, marks the
	/// editor modified.
	/// </summary>
	private void OnTextChanged(string text)
	{
		isModified = true;
		UpdateState();
	}

	/// <summary>
	/// Reacts only to notifications about this editor's entry or its current item. All other nodes
	/// are ignored.
	/// </summary>
	private void OnEntryChanged(INodeBase node, ChangeKind kind)
	{
		if (node == entry)
		{
			// The editor is deactivated whenever the entry stops being privileged, whatever the
			// change kind, and also when the entry is removed.
			if (!entry.IsPrivileged() || kind == ChangeKind.Removed)
			{
				Deactivate();
			}
		}
		else if (node == currentItem)
		{
			// Change kinds other than Removed and Updated fall through with no effect.
			switch (kind)
			{
			case ChangeKind.Removed:
				Deactivate();
				break;
			case ChangeKind.Updated:
			{
				// Unsaved local edits take priority over an external update. The fields are
				// refreshed only when the editor is clean.
				if (isModified)
				{
					break;
				}
				// This cast holds because node was just found to be the same object as
				// currentItem, which is an IBindable6.
				IBindable6 changedItem = (IBindable6)node;
				GetColumns().SetValue(changedItem.GetTooltip());
				GetHeaders().SetValue(changedItem.GetBinding().GetTagValue());
				// This is set again after the SetValue calls so that any OnTextChanged they
				// trigger does not leave the editor marked modified.
				isModified = false;
				UpdateState();
				break;
			}
			}
		}
	}

	/// <summary>
	/// A stored item exists exactly when currentItem is non-null. A successful creation in Save
	/// sets it, and RemoveItem binds it.
	/// </summary>
	private bool IsExisting()
	{
		return currentItem != null;
	}
}
/// <summary>
/// Rejects null dependencies and keeps both in readonly fields.
/// </summary>
internal sealed class ExportHandler
{
	private readonly IConverterRegistry converterRegistry;

	private readonly IDocumentTree documentTree;

	public ExportHandler(IConverterRegistry converterRegistry, IDocumentTree documentTree)
	{
		if (converterRegistry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415639));
		}
		if (documentTree == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415620));
		}
		this.converterRegistry = converterRegistry;
		this.documentTree = documentTree;
	}
}
/// <summary>
/// Menu mapper that passes the node to storageService.Register. The menu node argument is ignored.
/// </summary>
internal sealed class ItemActionHandler : IPageMapper
{
	private readonly IStorageService storageService;

	public ItemActionHandler(IStorageService storageService)
	{
		if (storageService == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399414791));
		}
		this.storageService = storageService;
	}

	public void MapRecord(INodeBase node, MenuNode menuNode)
	{
		storageService.Register(node);
	}
}
/// <summary>
/// Each call creates a new ImageMessageDialog whose owner is the form that is active at that
/// moment. Form.ActiveForm is null when none of the application's forms is active.
/// </summary>
internal sealed class MessageDialogService : IPageTextWriter
{
	/// <summary>
	/// The caller chooses the title and button text, with defaults of Information and OK.
	/// </summary>
	public void ShowMessage(string message, string buttonText = "OK", string title = "Information")
	{
		ImageMessageDialog dialog = new ImageMessageDialog(Form.ActiveForm);
		dialog.Text = title;
		dialog.okButton.Text = buttonText;
		dialog.ShowMessage(message);
	}

	/// <summary>
	/// Unlike ShowMessage, the title comes from the string lookup rather than from a parameter, and
	/// the dialog's ShowInfoMessage is called instead.
	/// </summary>
	public void ShowInfoMessage(string message, string buttonText = "OK")
	{
		ImageMessageDialog dialog = new ImageMessageDialog(Form.ActiveForm);
		dialog.Text = StringLookup.GetString(-1399414550);
		dialog.okButton.Text = buttonText;
		dialog.ShowInfoMessage(message);
	}
}
/// <summary>
/// Menu mapper that commits the session each time it maps. Both arguments are ignored.
/// </summary>
internal sealed class ReloadHandler3 : IPageMapper
{
	private readonly ISession serverView;

	public ReloadHandler3(ISession serverView)
	{
		if (serverView == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399414454));
		}
		this.serverView = serverView;
	}

	public void MapRecord(INodeBase node, MenuNode menuNode)
	{
		serverView.Commit();
	}
}
/// <summary>
/// Placeholder menu node. It is available for any node, has no image and cannot expand, and both
/// its constructor text and its title come from the string lookup.
/// </summary>
internal sealed class EmptyAction : MenuNode
{
	public EmptyAction()
		: base(StringLookup.GetString(-1399654536))
	{
	}

	public override bool IsAvailableFor(INodeBase node)
	{
		return true;
	}

	public override Image GetImage()
	{
		return null;
	}

	public override string Title()
	{
		return StringLookup.GetString(-1399655276);
	}

	public override bool CanExpand()
	{
		return false;
	}
}
/// <summary>
/// Lookup table that is built once, when the type is initialized. Each pair of looked-up strings
/// becomes one LinkDescriptor through CreateEntry.
/// </summary>
internal static class EntryTable
{
	/// <summary>
	/// Names are not unique. Several name keys recur with different values, and one name/value pair
	/// appears twice, so the array can hold more than one descriptor with the same name. The final
	/// entry has an empty value.
	/// </summary>
	internal static readonly LinkDescriptor[] Entries = new LinkDescriptor[]
	{
		CreateEntry(StringLookup.GetString(-1399845915), StringLookup.GetString(-1399845905)),
		CreateEntry(StringLookup.GetString(-1399846084), StringLookup.GetString(-1399846074)),
		CreateEntry(StringLookup.GetString(-1399846773), StringLookup.GetString(-1399846754)),
		CreateEntry(StringLookup.GetString(-1399846665), StringLookup.GetString(-1399846663)),
		CreateEntry(StringLookup.GetString(-1399846840), StringLookup.GetString(-1399846830)),
		CreateEntry(StringLookup.GetString(-1399846492), StringLookup.GetString(-1399846481)),
		CreateEntry(StringLookup.GetString(-1399846651), StringLookup.GetString(-1399846641)),
		CreateEntry(StringLookup.GetString(-1399846568), StringLookup.GetString(-1399846557)),
		CreateEntry(StringLookup.GetString(-1399845194), StringLookup.GetString(-1399845192)),
		CreateEntry(StringLookup.GetString(-1399845330), StringLookup.GetString(-1399845327)),
		CreateEntry(StringLookup.GetString(-1399844953), StringLookup.GetString(-1399844950)),
		CreateEntry(StringLookup.GetString(-1399845089), StringLookup.GetString(-1399845086)),
		CreateEntry(StringLookup.GetString(-1399845746), StringLookup.GetString(-1399845732)),
		CreateEntry(StringLookup.GetString(-1399845685), StringLookup.GetString(-1399845665)),
		CreateEntry(StringLookup.GetString(-1399845860), StringLookup.GetString(-1399845849)),
		CreateEntry(StringLookup.GetString(-1399845496), StringLookup.GetString(-1399845475)),
		CreateEntry(StringLookup.GetString(-1399845408), StringLookup.GetString(-1399845388)),
		CreateEntry(StringLookup.GetString(-1399845624), StringLookup.GetString(-1399845603)),
		CreateEntry(StringLookup.GetString(-1399845549), StringLookup.GetString(-1399845524)),
		CreateEntry(StringLookup.GetString(-1399848287), StringLookup.GetString(-1399848258)),
		CreateEntry(StringLookup.GetString(-1399848193), StringLookup.GetString(-1399848445)),
		CreateEntry(StringLookup.GetString(-1399848379), StringLookup.GetString(-1399848361)),
		CreateEntry(StringLookup.GetString(-1399848035), StringLookup.GetString(-1399848019)),
		CreateEntry(StringLookup.GetString(-1399848826), StringLookup.GetString(-1399848815)),
		CreateEntry(StringLookup.GetString(-1399848919), StringLookup.GetString(-1399848892)),
		CreateEntry(StringLookup.GetString(-1399848603), StringLookup.GetString(-1399848597)),
		CreateEntry(StringLookup.GetString(-1399847373), StringLookup.GetString(-1399847345)),
		CreateEntry(StringLookup.GetString(-1399847107), StringLookup.GetString(-1399847104)),
		CreateEntry(StringLookup.GetString(-1399847819), StringLookup.GetString(-1399847548)),
		CreateEntry(StringLookup.GetString(-1399847608), StringLookup.GetString(-1399847590)),
		CreateEntry(StringLookup.GetString(-1399817525), StringLookup.GetString(-1399817506)),
		CreateEntry(StringLookup.GetString(-1399817691), StringLookup.GetString(-1399817674)),
		CreateEntry(StringLookup.GetString(-1399817316), StringLookup.GetString(-1399817312)),
		CreateEntry(StringLookup.GetString(-1399817248), StringLookup.GetString(-1399817230)),
		CreateEntry(StringLookup.GetString(-1399817392), StringLookup.GetString(-1399817374)),
		CreateEntry(StringLookup.GetString(-1399818040), StringLookup.GetString(-1399818012)),
		CreateEntry(StringLookup.GetString(-1399818182), StringLookup.GetString(-1399818154)),
		CreateEntry(StringLookup.GetString(-1399817796), StringLookup.GetString(-1399817789)),
		CreateEntry(StringLookup.GetString(-1399817691), StringLookup.GetString(-1399817974)),
		CreateEntry(StringLookup.GetString(-1399817865), StringLookup.GetString(-1399817861)),
		CreateEntry(StringLookup.GetString(-1399816698), StringLookup.GetString(-1399816693)),
		CreateEntry(StringLookup.GetString(-1399816600), StringLookup.GetString(-1399816589)),
		CreateEntry(StringLookup.GetString(-1399816260), StringLookup.GetString(-1399816249)),
		CreateEntry(StringLookup.GetString(-1399816448), StringLookup.GetString(-1399816426)),
		CreateEntry(StringLookup.GetString(-1399816403), StringLookup.GetString(-1399816392)),
		CreateEntry(StringLookup.GetString(-1399817012), StringLookup.GetString(-1399817001)),
		CreateEntry(StringLookup.GetString(-1399817210), StringLookup.GetString(-1399817205)),
		CreateEntry(StringLookup.GetString(-1399817146), StringLookup.GetString(-1399817143)),
		CreateEntry(StringLookup.GetString(-1399816788), StringLookup.GetString(-1399816777)),
		CreateEntry(StringLookup.GetString(-1399816939), StringLookup.GetString(-1399816928)),
		CreateEntry(StringLookup.GetString(-1399816846), StringLookup.GetString(-1399819646)),
		CreateEntry(StringLookup.GetString(-1399819568), StringLookup.GetString(-1399819557)),
		CreateEntry(StringLookup.GetString(-1399819755), StringLookup.GetString(-1399819740)),
		CreateEntry(StringLookup.GetString(-1399819691), StringLookup.GetString(-1399819687)),
		CreateEntry(StringLookup.GetString(-1399819368), StringLookup.GetString(-1399819345)),
		CreateEntry(StringLookup.GetString(-1399819303), StringLookup.GetString(-1399819283)),
		CreateEntry(StringLookup.GetString(-1399819507), StringLookup.GetString(-1399819503)),
		CreateEntry(StringLookup.GetString(-1399816698), StringLookup.GetString(-1399819402)),
		CreateEntry(StringLookup.GetString(-1399820099), StringLookup.GetString(-1399820095)),
		CreateEntry(StringLookup.GetString(-1399820268), StringLookup.GetString(-1399820252)),
		CreateEntry(StringLookup.GetString(-1399820164), StringLookup.GetString(-1399819897)),
		CreateEntry(StringLookup.GetString(-1399819838), StringLookup.GetString(-1399819822)),
		CreateEntry(StringLookup.GetString(-1399819985), StringLookup.GetString(-1399819976)),
		CreateEntry(StringLookup.GetString(-1399819919), StringLookup.GetString(-1399818624)),
		CreateEntry(StringLookup.GetString(-1399818723), StringLookup.GetString(-1399818718)),
		CreateEntry(StringLookup.GetString(-1399818470), StringLookup.GetString(-1399818456)),
		CreateEntry(StringLookup.GetString(-1399819161), StringLookup.GetString(-1399819148)),
		CreateEntry(StringLookup.GetString(-1399818924), StringLookup.GetString(-1399818920)),
		CreateEntry(StringLookup.GetString(-1399821716), StringLookup.GetString(-1399821710)),
		CreateEntry(StringLookup.GetString(-1399821465), StringLookup.GetString(-1399821452)),
		CreateEntry(StringLookup.GetString(-1399822214), StringLookup.GetString(-1399821944)),
		CreateEntry(StringLookup.GetString(-1399820099), StringLookup.GetString(-1399821871)),
		CreateEntry(StringLookup.GetString(-1399821954), StringLookup.GetString(-1399820659)),
		CreateEntry(StringLookup.GetString(-1399820391), StringLookup.GetString(-1399820369)),
		CreateEntry(StringLookup.GetString(-1399821165), StringLookup.GetString(-1399821146)),
		CreateEntry(StringLookup.GetString(-1399821262), StringLookup.GetString(-1399821236)),
		CreateEntry(StringLookup.GetString(-1399820911), StringLookup.GetString(-1399820890)),
		CreateEntry(StringLookup.GetString(-1399823716), StringLookup.GetString(-1399823710)),
		CreateEntry(StringLookup.GetString(-1399823845), StringLookup.GetString(-1399823819)),
		CreateEntry(StringLookup.GetString(-1399823573), StringLookup.GetString(-1399823546)),
		CreateEntry(StringLookup.GetString(-1399824182), StringLookup.GetString(-1399824165)),
		CreateEntry(StringLookup.GetString(-1399824285), StringLookup.GetString(-1399824258)),
		CreateEntry(StringLookup.GetString(-1399824050), StringLookup.GetString(-1399824045)),
		CreateEntry(StringLookup.GetString(-1399822665), StringLookup.GetString(-1399822654)),
		CreateEntry(StringLookup.GetString(-1399822724), StringLookup.GetString(-1399822451)),
		CreateEntry(StringLookup.GetString(-1399822339), StringLookup.GetString(-1399822572)),
		CreateEntry(StringLookup.GetString(-1399823232), StringLookup.GetString(-1399823216)),
		CreateEntry(StringLookup.GetString(-1399823348), StringLookup.GetString(-1399823335)),
		CreateEntry(StringLookup.GetString(-1399822870), StringLookup.GetString(-1399823099)),
		CreateEntry(StringLookup.GetString(-1399825725), StringLookup.GetString(-1399825703)),
		CreateEntry(StringLookup.GetString(-1399825825), StringLookup.GetString(-1399825802)),
		CreateEntry(StringLookup.GetString(-1399825420), StringLookup.GetString(-1399825409)),
		CreateEntry(StringLookup.GetString(-1399825619), StringLookup.GetString(-1399825616)),
		CreateEntry(StringLookup.GetString(-1399826392), StringLookup.GetString(-1399826372)),
		CreateEntry(StringLookup.GetString(-1399826034), StringLookup.GetString(-1399826020)),
		CreateEntry(StringLookup.GetString(-1399825925), StringLookup.GetString(-1399826162)),
		CreateEntry(StringLookup.GetString(-1399826128), StringLookup.GetString(-1399826107)),
		CreateEntry(StringLookup.GetString(-1399824757), StringLookup.GetString(-1399824739)),
		CreateEntry(StringLookup.GetString(-1399824701), StringLookup.GetString(-1399824682)),
		CreateEntry(StringLookup.GetString(-1399824886), StringLookup.GetString(-1399824865)),
		CreateEntry(StringLookup.GetString(-1399845860), StringLookup.GetString(-1399824819)),
		CreateEntry(StringLookup.GetString(-1399824458), StringLookup.GetString(-1399824442)),
		CreateEntry(StringLookup.GetString(-1399824614), StringLookup.GetString(-1399824595)),
		CreateEntry(StringLookup.GetString(-1399824546), StringLookup.GetString(-1399824542)),
		CreateEntry(StringLookup.GetString(-1399825268), StringLookup.GetString(-1399825252)),
		CreateEntry(StringLookup.GetString(-1399824956), StringLookup.GetString(-1399824951)),
		CreateEntry(StringLookup.GetString(-1399824910), StringLookup.GetString(-1399825152)),
		CreateEntry(StringLookup.GetString(-1399825110), StringLookup.GetString(-1399825082)),
		CreateEntry(StringLookup.GetString(-1399827750), StringLookup.GetString(-1399827733)),
		CreateEntry(StringLookup.GetString(-1399827563), StringLookup.GetString(-1399827558)),
		CreateEntry(StringLookup.GetString(-1399827624), StringLookup.GetString(-1399827606)),
		CreateEntry(StringLookup.GetString(-1399828431), StringLookup.GetString(-1399828404)),
		CreateEntry(StringLookup.GetString(-1399828095), StringLookup.GetString(-1399828079)),
		CreateEntry(StringLookup.GetString(-1399827624), StringLookup.GetString(-1399827606)),
		CreateEntry(StringLookup.GetString(-1399828012), StringLookup.GetString(-1399828006)),
		CreateEntry(StringLookup.GetString(-1399828213), StringLookup.GetString(-1399828186)),
		CreateEntry(StringLookup.GetString(-1399826729), StringLookup.GetString(-1399826713)),
		CreateEntry(StringLookup.GetString(-1399826527), StringLookup.GetString(-1399826512)),
		CreateEntry(StringLookup.GetString(-1399826684), StringLookup.GetString(-1399826677)),
		CreateEntry(StringLookup.GetString(-1399817865), StringLookup.GetString(-1399826593)),
		CreateEntry(StringLookup.GetString(-1399826566), StringLookup.GetString(-1399827307)),
		CreateEntry(StringLookup.GetString(-1399827251), StringLookup.GetString(-1399827239)),
		CreateEntry(StringLookup.GetString(-1399827427), StringLookup.GetString(-1399827421)),
		CreateEntry(StringLookup.GetString(-1399827054), StringLookup.GetString(-1399827026)),
		CreateEntry(StringLookup.GetString(-1399827133), StringLookup.GetString(-1399827118)),
		CreateEntry(StringLookup.GetString(-1399829870), StringLookup.GetString(-1399829849)),
		CreateEntry(StringLookup.GetString(-1399829766), StringLookup.GetString(-1399829994)),
		CreateEntry(StringLookup.GetString(-1399829943), StringLookup.GetString(-1399829921)),
		CreateEntry(StringLookup.GetString(-1399817316), StringLookup.GetString(-1399829570)),
		CreateEntry(StringLookup.GetString(-1399816698), StringLookup.GetString(-1399829742)),
		CreateEntry(StringLookup.GetString(-1399829698), StringLookup.GetString(-1399829695)),
		CreateEntry(StringLookup.GetString(-1399846665), StringLookup.GetString(-1399829663)),
		CreateEntry(StringLookup.GetString(-1399830346), StringLookup.GetString(-1399830343)),
		CreateEntry(StringLookup.GetString(-1399830463), StringLookup.GetString(-1399830444)),
		CreateEntry(StringLookup.GetString(-1399830049), StringLookup.GetString(-1399830034)),
		CreateEntry(StringLookup.GetString(-1399828797), StringLookup.GetString(-1399828772)),
		CreateEntry(StringLookup.GetString(-1399828940), StringLookup.GetString(-1399828922)),
		CreateEntry(StringLookup.GetString(-1399828598), StringLookup.GetString(-1399828581)),
		CreateEntry(StringLookup.GetString(-1399828487), StringLookup.GetString(-1399828723)),
		CreateEntry(StringLookup.GetString(-1399828672), StringLookup.GetString(-1399828651)),
		CreateEntry(StringLookup.GetString(-1399829341), StringLookup.GetString(-1399829321)),
		CreateEntry(StringLookup.GetString(-1399829440), StringLookup.GetString(-1399829420)),
		CreateEntry(StringLookup.GetString(-1399829100), StringLookup.GetString(-1399829094)),
		CreateEntry(StringLookup.GetString(-1399829020), StringLookup.GetString(-1399829014)),
		CreateEntry(StringLookup.GetString(-1399829180), StringLookup.GetString(-1399829161)),
		CreateEntry(StringLookup.GetString(-1399831905), StringLookup.GetString(-1399831893)),
		CreateEntry(StringLookup.GetString(-1399831847), StringLookup.GetString(-1399831819)),
		CreateEntry(StringLookup.GetString(-1399831983), StringLookup.GetString(-1399831968)),
		CreateEntry(StringLookup.GetString(-1399832442), StringLookup.GetString(-1399832431)),
		CreateEntry(StringLookup.GetString(-1399832522), StringLookup.GetString(-1399832518)),
		CreateEntry(StringLookup.GetString(-1399832291), StringLookup.GetString(-1399832285)),
		CreateEntry(StringLookup.GetString(-1399830996), StringLookup.GetString(-1399830990)),
		CreateEntry(StringLookup.GetString(-1399845685), StringLookup.GetString(-1399830559)),
		CreateEntry(StringLookup.GetString(-1399830761), StringLookup.GetString(-1399830758)),
		CreateEntry(StringLookup.GetString(-1399830681), StringLookup.GetString(-1399830678)),
		CreateEntry(StringLookup.GetString(-1399831364), StringLookup.GetString(-1399831359)),
		CreateEntry(StringLookup.GetString(-1399831482), StringLookup.GetString(-1399831478)),
		CreateEntry(StringLookup.GetString(-1399816788), StringLookup.GetString(-1399831090)),
		CreateEntry(StringLookup.GetString(-1399817146), StringLookup.GetString(-1399831295)),
		CreateEntry(StringLookup.GetString(-1399819303), StringLookup.GetString(-1399831237)),
		CreateEntry(StringLookup.GetString(-1399816846), StringLookup.GetString(-1399831169)),
		CreateEntry(StringLookup.GetString(-1399735572), StringLookup.GetString(-1399735555)),
		CreateEntry(StringLookup.GetString(-1399735750), StringLookup.GetString(-1399735724)),
		CreateEntry(StringLookup.GetString(-1399817796), StringLookup.GetString(-1399735403)),
		CreateEntry(StringLookup.GetString(-1399735316), StringLookup.GetString(-1399735309)),
		CreateEntry(StringLookup.GetString(-1399735493), StringLookup.GetString(-1399735473)),
		CreateEntry(StringLookup.GetString(-1399736192), StringLookup.GetString(-1399736169)),
		CreateEntry(StringLookup.GetString(-1399736123), StringLookup.GetString(-1399736106)),
		CreateEntry(StringLookup.GetString(-1399816788), StringLookup.GetString(-1399736250)),
		CreateEntry(StringLookup.GetString(-1399817146), StringLookup.GetString(-1399735917)),
		CreateEntry(StringLookup.GetString(-1399735832), StringLookup.GetString(-1399735809)),
		CreateEntry(StringLookup.GetString(-1399735981), StringLookup.GetString(-1399735956)),
		CreateEntry(StringLookup.GetString(-1399734615), StringLookup.GetString(-1399734588)),
		CreateEntry(StringLookup.GetString(-1399734750), StringLookup.GetString(-1399734734)),
		CreateEntry(StringLookup.GetString(-1399734391), StringLookup.GetString(-1399734370)),
		CreateEntry(StringLookup.GetString(-1399734340), StringLookup.GetString(-1399734333)),
		CreateEntry(StringLookup.GetString(-1399734513), StringLookup.GetString(-1399734497)),
		CreateEntry(StringLookup.GetString(-1399734449), StringLookup.GetString(-1399734437)),
		CreateEntry(StringLookup.GetString(-1399735129), StringLookup.GetString(-1399735120)),
		CreateEntry(StringLookup.GetString(-1399735096), StringLookup.GetString(-1399735080)),
		CreateEntry(StringLookup.GetString(-1399734896), StringLookup.GetString(-1399734876)),
		CreateEntry(StringLookup.GetString(-1399734998), StringLookup.GetString(-1399734972)),
		CreateEntry(StringLookup.GetString(-1399737683), StringLookup.GetString(-1399737667)),
		CreateEntry(StringLookup.GetString(-1399737743), StringLookup.GetString(-1399737469)),
		CreateEntry(StringLookup.GetString(-1399737565), string.Empty)
	};

	/// <summary>
	/// The first LinkDescriptor argument is always empty. The fourth joins prefix + name + middle +
	/// value + suffix, the fragments coming from three lookups. Example: for name N and value V it
	/// is P+N+M+V+S, and for the final entry, whose value is empty, it is P+N+M+S.
	/// </summary>
	private static LinkDescriptor CreateEntry(string name, string value)
	{
		return new LinkDescriptor(string.Empty, name, value, StringLookup.GetString(-1399717551) + name + StringLookup.GetString(-1399737542) + value + StringLookup.GetString(-1399737518));
	}
}
