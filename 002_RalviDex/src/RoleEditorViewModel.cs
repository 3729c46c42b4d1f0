/*
 * Edits a single role: Load clones the stored document of an existing view, and LoadDraft starts
 * an unsaved document under a generated unique name. Edits go to a working copy made of `document`
 * (name and privileges) and `databaseRoles` (roles per database). Each edit calls MarkModified,
 * which sets isModified and recomputes command states. SaveDocument assembles a fresh RoleDocument
 * from that working state, updates or creates it through storage, and reloads the stored result.
 * Closing goes through CanExecute (prompt on unsaved edits) and Execute (detach handlers). Storage
 * change notifications, subscribed in Reset, reload or close the editor.
 */
using System;
using System.Linq;

internal sealed class RoleEditorViewModel : CommandBase2, IRoleEditorView, IDataNode
{
	private readonly IEditorState refreshCommand;
	private IEditorState saveCommand;
	private IEditorState revertCommand;
	private readonly IEditorState copyCommand;
	private TextObservable nameText;
	private TextObservable cursorText;
	private BoolSetting enabledToggle;
	private IntegerValue pageIndexValue;
	private SavedEventHandler savedHandlers;
	private ResetCallback refreshHandlers;
	private IDocumentEntry entry;
	private readonly IStorageService storage;
	private readonly IQueryFilter queryFilter;
	private readonly IPrivilegeEditor privilegeEditor;
	private readonly IErrorLogger2 errorLogger;
	private readonly ISchemaLookup schemaLookup;
	private readonly IPlainTextSink textSink;
	private IGridNodeView view;
	private RoleDocument document;
	private bool isModified;
	private readonly ScanPosition scanPosition;
	/// <summary>
	/// Editable per-database role lists, rebuilt from the document by LoadFromDocument and read
	/// back by BuildDocument when saving.
	/// </summary>
	private readonly System.Collections.Generic.List<SolbeDex.MongoDB.Common.RoleEditorDBRole> databaseRoles;

	public RoleEditorViewModel(IStorageService mainWindow, IQueryFilter roleEngine, IPrivilegeEditor moduleRoleEditorDB, IErrorLogger2 messageService,
		ISchemaLookup confirmationService, IPlainTextSink infoService)
	{
		// Each dependency is checked in turn, and the first null one throws ArgumentNullException.
		if (mainWindow == null)
		{
			throw new ArgumentNullException(
				StringLookup.GetString(-1399399360));
		}

		if (roleEngine == null)
		{
			throw new ArgumentNullException(
				StringLookup.GetString(-1399399349));
		}

		if (moduleRoleEditorDB == null)
		{
			throw new ArgumentNullException(
				StringLookup.GetString(-1399399330));
		}

		if (messageService == null)
		{
			throw new ArgumentNullException(
				StringLookup.GetString(-1399399327));
		}

		if (confirmationService == null)
		{
			throw new ArgumentNullException(
				StringLookup.GetString(-1399399308));
		}

		if (infoService == null)
		{
			throw new ArgumentNullException(
				StringLookup.GetString(-1399399297));
		}

		this.storage = mainWindow;
		this.queryFilter = roleEngine;
		this.privilegeEditor = moduleRoleEditorDB;
		this.errorLogger = messageService;
		this.schemaLookup = confirmationService;
		this.textSink = infoService;
		this.refreshCommand = new StateNotifier(RefreshFromServer);
		this.SetSaveCommand(new StateNotifier(this.SaveDocument));
		this.SetRevertCommand(new StateNotifier(() =>
		{
			// Revert dereferences view, so it needs an existing stored role; a draft has none.
			this.document = (RoleDocument) this.view.GetRootNode().Clone();
			this.LoadFromDocument();
			this.isModified = false;
			refreshHandlers?.Invoke();
			this.UpdateStates();
		}));
		this.copyCommand = new StateNotifier((() =>
		{
			var infoSaveResult =
				(RoleDocument) this.BuildDocument();
			var dataConversionLayerMongoDb = new RoleScriptBuilder2();
			// The script is built from the current unsaved edits, in update form when a stored
			// view exists and in create form otherwise.
			var script = dataConversionLayerMongoDb.BuildCommand(infoSaveResult, this.HasView() ? PageWriteMode.Update : PageWriteMode.Create);
			this.textSink.WriteText(script);
		}));
		this.SetNameText(new TextObservable());
		// Every one of the four observables marks the editor modified on change.
		this.NameText().AddChangedHandler(OnNameChanged);
		this.SetCursorText(new TextObservable());
		this.DatabaseText().AddChangedHandler(OnCursorChanged);
		this.SetEnabledToggle(new BoolSetting());
		this.EnabledToggle().AddChangedHandler(OnEnabledChanged);
		this.SetPageIndexValue(new IntegerValue());
		this.CountValue().AddChangedHandler(OnPageIndexChanged);
		this.databaseRoles = new System.Collections.Generic.List<SolbeDex.MongoDB.Common.RoleEditorDBRole>();
		this.scanPosition = new ScanPosition();
	}

	public void Load(IGridNodeView a)
	{
		this.view = a;
		this.document = (RoleDocument) this.view.GetRootNode().Clone();
		this.entry = a.GetEntry();
		this.LoadFromDocument();
		// isModified is cleared only after LoadFromDocument, because setting the observables there
		// can raise the change handlers that call MarkModified.
		this.isModified = false;
		this.Reset();
	}

	public IEditorState RefreshCommand()
	{
		return this.refreshCommand;
	}

	public void LoadDraft(IDocumentEntry a)
	{
		this.document = new RoleDocument(a.GetViews().GenerateUniqueName(StringLookup.GetString(-1399657190), true));
		this.entry = a;
		this.LoadFromDocument();
		// A draft has never been stored, so it starts as modified.
		this.isModified = true;
		this.Reset();
	}

	public override CommandResult GetResult()
	{
		if (!this.HasView())
		{
			return null;
		}

		return ConnectionEntry.CreateForStatus(this.GetLabel(), this.view);
	}

	protected override bool CanExecute()
	{
		if (!this.isModified)
		{
			return true;
		}

		// Yes saves and allows closing only if the save cleared isModified. A failed save leaves
		// it set, so closing is blocked. No discards the edits, and Cancel keeps the editor open.
		switch (this.schemaLookup.ResolveState(StringLookup.GetString(-1399399038)))
		{
			case CloseChoice.Yes
				:
				this.SaveDocument();
				return !this.isModified;
			case CloseChoice.No
				:
				return true;
			case CloseChoice.Cancel
				:
				return false;
			default
				:
				throw new ArgumentOutOfRangeException();
		}
	}

	protected override void Execute()
	{
		// Undoes the subscription made in Reset and shuts down every command and observable, so no
		// callback reaches a closed editor.
		this.storage.RemoveChangedHandler(OnEntryChanged);
		this.RefreshCommand().Deactivate();
		this.SaveCommand().Deactivate();
		this.RevertCommand().Deactivate();
		this.CopyCommand().Deactivate();
		this.NameText().Deactivate();
		this.DatabaseText().Deactivate();
		this.EnabledToggle().Deactivate();
		this.CountValue().Deactivate();
		this.savedHandlers = null;
		this.refreshHandlers = null;
	}

	protected override string GetTitle2()
	{
		return ElementHelpers.BuildDescription(this.GetStyle());
	}

	public IEditorState SaveCommand()
	{
		return this.saveCommand;
	}

	private void SetSaveCommand(IEditorState a)
	{
		this.saveCommand = a;
	}

	public IEditorState RevertCommand()
	{
		return this.revertCommand;
	}

	private void SetRevertCommand(IEditorState a)
	{
		this.revertCommand = a;
	}

	public IEditorState CopyCommand()
	{
		return this.copyCommand;
	}

	public TextObservable NameText()
	{
		return this.nameText;
	}

	private void SetNameText(TextObservable a)
	{
		this.nameText = a;
	}

	public TextObservable DatabaseText()
	{
		return this.cursorText;
	}

	private void SetCursorText(TextObservable a)
	{
		this.cursorText = a;
	}

	public BoolSetting EnabledToggle()
	{
		return this.enabledToggle;
	}

	private void SetEnabledToggle(BoolSetting a)
	{
		this.enabledToggle = a;
	}

	public IntegerValue CountValue()
	{
		return this.pageIndexValue;
	}

	private void SetPageIndexValue(IntegerValue a)
	{
		this.pageIndexValue = a;
	}

	public System.Collections.Generic.IReadOnlyList<SolbeDex.MongoDB.Common.RoleEditorDBRole> DatabaseRoles()
	{
		return this.databaseRoles;
	}

	public System.Collections.Generic.IReadOnlyList<NamePair> Privileges()
	{
		return this.document.GetPrivileges().Select(ToNamePair).ToList();
	}

	public string[] GetRoleActions(string a)
	{
		var outputStorage = new System.Collections.Generic.List<string>();
		var database =
			this.entry.GetClusterSettings().GetUsers().FindByName(a);
		if (database != null && database.IsPrivileged())
		{
			outputStorage.AddRange(database.GetDocuments().GetNames());
		}

		return outputStorage.ToArray();
	}

	public bool TryGetRoles(string database, out
		System.Collections.Generic.IReadOnlyList<string> roleCollection)
	{
		// An empty entry for the database is added before filtering and stays even when filtering
		// fails. BuildDocument then writes a set with no roles, which BuildRolesArray emits as
		// nothing.
		var findingRestrictionPredicate = new Predicate<SolbeDex.MongoDB.Common.RoleEditorDBRole>(b => b.Database == database);
		var dbRole = this.databaseRoles.Find(findingRestrictionPredicate);
		if (dbRole == null)
		{
			dbRole = new SolbeDex.MongoDB.Common.RoleEditorDBRole(database, new System.Collections.Generic.List<string>());
			this.databaseRoles.Add(dbRole);
		}

		// The current roles and the role's own name are handed to the filter. On success its
		// result replaces the stored list.
		if (this.queryFilter.TryFilter(this.entry.GetClusterSettings(), database, dbRole.Roles,
			    this.document.GetName(), out roleCollection))
		{
			dbRole.Roles = roleCollection;
			this.MarkModified();
			return true;
		}

		return false;
	}

	public void RemoveRoles(string db)
	{
		var findingRestrictionPredicate =
			new Predicate<SolbeDex.MongoDB.Common.RoleEditorDBRole>(b => b.Database == db);
		var dbRole = this.databaseRoles.Find(findingRestrictionPredicate);
		if (dbRole != null)
		{
			this.databaseRoles.Remove(dbRole);
		}

		// Marks the editor modified even when no entry for the database existed.
		this.MarkModified();
	}

	public bool TryAddPrivilege(out string db, out string coll)
	{
		// A null result means no privilege was produced; the out values are then empty and nothing
		// changes.
		var lastModel = this.privilegeEditor.AddPrivilege(this.entry);
		if (lastModel == null)
		{
			db = string.Empty;
			coll = string.Empty;
			return false;
		}

		var value = ToSearchCriteria(lastModel);
		this.document.GetPrivileges().Add(value);

		// These two strings are the key that FindPrivilege later matches on for edit and remove.
		db = value.ToDisplayString();
		coll = value.JoinTags();

		this.MarkModified();
		return true;
	}

	public bool TryRemovePrivilege(string db, string coll)
	{
		// Removal happens only after the confirmation returns true.
		var removeDecision = this.schemaLookup.IsActive(StringLookup.GetString(-1399398971));
		if (!removeDecision)
		{
			return false;
		}

		// List.Find returns the first match, so when two privileges share the same strings only
		// the first is removed.
		var roleToBeRemoved = this.FindPrivilege(db, coll);
		if (roleToBeRemoved == null)
		{
			return false;
		}

		this.document.GetPrivileges().Remove(roleToBeRemoved);
		this.MarkModified();
		return true;
	}

	public bool TryEditPrivilege(ref string db, ref string coll)
	{
		var currentRole = this.FindPrivilege(db, coll);
		if (currentRole == null)
		{
			return false;
		}

		var modelOfTheCurrentRole = ToPrivilege(currentRole);
		var lastModel = this.privilegeEditor.EditPrivilege(this.entry, modelOfTheCurrentRole);
		if (lastModel == null)
		{
			return false;
		}

		var editableRole = ToSearchCriteria(lastModel);
		// Copying into the existing instance keeps the privilege at its place in the list. The ref
		// values are then updated to the new matching key.
		currentRole.CopyFrom(editableRole);
		db = editableRole.ToDisplayString();
		coll = editableRole.JoinTags();
		this.MarkModified();
		return true;
	}

	private static SearchCriteria ToSearchCriteria(SolbeDex.MongoDB.Common.RoleEditorPrivilege a)
	{
		SearchCriteria editableRole;
		// Database maps to CreateFieldMatch, Cluster to CreateMatchAll and Any to CreateMatchNone.
		// ToPrivilege maps the modes back, so the two switches must stay paired.
		switch (a.RoleResource)
		{
			case SolbeDex.MongoDB.Common.RoleEditorRoleResource.Database:
				editableRole = SearchCriteria.CreateFieldMatch(a.Database, a.Collection);
				break;
			case SolbeDex.MongoDB.Common.RoleEditorRoleResource.Cluster:
				editableRole = SearchCriteria.CreateMatchAll();
				break;
			case SolbeDex.MongoDB.Common.RoleEditorRoleResource.Any:
				editableRole = SearchCriteria.CreateMatchNone();
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}

		foreach (var action in a.Actions)
		{
			editableRole.GetTags().Add(action);
		}

		return editableRole;
	}

	private static SolbeDex.MongoDB.Common.RoleEditorPrivilege ToPrivilege(SearchCriteria a)
	{
		SolbeDex.MongoDB.Common.RoleEditorPrivilege modelOfTheCurrentRole;
		switch (a.GetMode())
		{
			case PrivilegeKind.Database:
				modelOfTheCurrentRole = SolbeDex.MongoDB.Common.RoleEditorPrivilege.CreateDbPrivilege(a.GetFieldName(),
					a.GetFieldValue());
				break;
			case PrivilegeKind.Cluster:
				modelOfTheCurrentRole = SolbeDex.MongoDB.Common.RoleEditorPrivilege.CreateClusterPrivilege();
				break;
			case PrivilegeKind.AnyResource:
				modelOfTheCurrentRole = SolbeDex.MongoDB.Common.RoleEditorPrivilege.CreateAnyPrivilege();
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}

		foreach (var action in a.GetTags())
		{
			modelOfTheCurrentRole.Actions.Add(action);
		}

		return modelOfTheCurrentRole;
	}

	private SearchCriteria FindPrivilege(string db, string coll)
	{
		return this.document.GetPrivileges().Find(x => x.ToDisplayString() == db && x.JoinTags() == coll);
	}

	public string[] AvailableResources()
	{
		System.Collections.Generic.List<string> outputStorage;
		// A profile tooltip other than the sentinel limits the choice to that single name.
		// Otherwise every user name in the cluster settings is offered.
		if (!TextEscaper.IsSentinelValue(this.entry.GetTooltip()))
		{
			outputStorage = new System.Collections.Generic.List<string>();
			outputStorage.Add(this.entry.GetTooltip());
		}
		else
		{
			outputStorage = new System.Collections.Generic.List<string>(this.entry
				.GetClusterSettings().GetUsers().GetNames());
		}

		return outputStorage.ToArray();
	}

	public string[] AvailableActions()
	{
		return EntryCatalog.GetAllTexts();
	}

	public string ProfileName()
	{
		return this.entry.GetTooltip();
	}

	public override System.Drawing.Color?
		GetColor()
	{
		// Yields null when the settings or the connection is missing.
		return this.entry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
	}

	public override Account GetStyle()
	{
		return this.entry;
	}

	public void AddSavedHandler(SavedEventHandler a)
	{
		SavedEventHandler current;
		// Retries until no other thread replaced the delegate between the read and the swap. The
		// same loop is used in the three methods below.
		do
		{
			current = savedHandlers;
		} while (System.Threading.Interlocked.CompareExchange(ref savedHandlers, current + a, current) !=
		         current);
	}

	public void RemoveSavedHandler(SavedEventHandler a)
	{
		SavedEventHandler current;
		do
		{
			current = savedHandlers;
		} while (System.Threading.Interlocked.CompareExchange(ref savedHandlers, current - a, current) != current);
	}

	public void AddRefreshHandler(ResetCallback a)
	{
		ResetCallback current;
		do
		{
			current = refreshHandlers;
		} while (System.Threading.Interlocked.CompareExchange(ref refreshHandlers, current + a, current) !=
		         current);
	}

	public void RemoveRefreshHandler(ResetCallback a)
	{
		ResetCallback current;
		do
		{
			current = refreshHandlers;
		} while (System.Threading.Interlocked.CompareExchange(ref refreshHandlers, current - a, current) != current);
	}

	public override void Reset()
	{
		// Called from Load and LoadDraft; Execute removes this subscription again.
		this.storage.AddChangedHandler(OnEntryChanged);
		this.UpdateText();
		this.UpdateStates();
		base.Reset();
	}

	private void RefreshFromServer()
	{
		try
		{
			// Looks up the stored view by the document's name. A missing view is raised as an
			// exception so that it reaches the same error display.
			var target = this.entry.FindView(this.document.GetName());
			if (target == null)
			{
				throw new ScriptException2(this.document.GetName());
			}

			this.document = (RoleDocument) target.GetRootNode().Clone();
		}
		catch (Exception ex)
		{
			// On any failure the working state is left unchanged.
			this.errorLogger.ShowError(ex.Message);
			return;
		}

		this.LoadFromDocument();
		this.isModified = false;
		this.refreshHandlers?.Invoke();
		this.UpdateStates();
	}

	private void SaveDocument()
	{
		try
		{
			// The saved document combines the edited name, the privileges and the per-database
			// roles.
			var role = this.BuildDocument();
			if (this.HasView())
			{
				storage.UpdateIndex(view, role);
			}
			else
			{
				// A first save creates the view and announces it. Later saves take the update
				// branch.
				view = this.storage.CreateIndex(this.entry, role);
				savedHandlers?.Invoke(this.view);
			}

			// Reloads from the stored view so that the working copy reflects what storage kept.
			this.document = (RoleDocument) this.view.GetRootNode().Clone();
		}
		catch (Exception ex)
		{
			// An error returns before isModified is cleared, which CanExecute relies on to block
			// closing.
			this.errorLogger.ShowError(ex);
			return;
		}

		this.UpdateText();
		this.isModified = false;
		this.UpdateStates();
	}

	private void LoadFromDocument()
	{
		this.NameText().SetValue(this.document.GetName());
		this.databaseRoles.Clear();
		foreach (var role in this.document.GetRoles())
		{
			this.databaseRoles.Add(new SolbeDex.MongoDB.Common.RoleEditorDBRole(role.Name(),
				role.Items()));
		}

		// These three values come from scanPosition, not from the role document.
		this.DatabaseText().SetValue(this.scanPosition.GetCursorToken());
		this.EnabledToggle().SetValue(this.scanPosition.IsComplete());
		this.CountValue().SetValue(this.scanPosition.GetPageIndex());
	}

	private static NamePair ToNamePair(SearchCriteria a)
	{
		return new NamePair(a.ToDisplayString(), a.JoinTags());
	}

	private RoleDocument BuildDocument()
	{
		var output = new RoleDocument(this.NameText().GetValue());
		// Adds the same privilege instances, not copies.
		output.GetPrivileges().AddRange(this.document.GetPrivileges());
		foreach (var dbRole in this.databaseRoles)
		{
			// AddDatabaseRoles merges entries that name the same database into one set.
			output.AddDatabaseRoles(dbRole.Database, dbRole.Roles);
		}

		return output;
	}

	private void UpdateText()
	{
		// The title is the profile tooltip plus a suffix, and it includes the view's tooltip once
		// the role is stored.
		this.SetText(this.HasView() ? this.entry.GetTooltip() + StringLookup.GetString(-1399670158) + this.view.GetTooltip() : this.entry.GetTooltip() + StringLookup.GetString(-1399398936));
	}

	private void UpdateStates()
	{
		// Command states derive from whether a stored view exists, from isModified and from
		// whether the name has text.
		this.NameText().SetExpanded(this.HasView());
		this.RefreshCommand().SetSelected(this.HasView());
		this.RefreshCommand().SetLocked(this.HasView());
		this.SaveCommand()
			.SetLocked(this.isModified &&
			           !this.NameText().HasText());
		this.RevertCommand().SetLocked(this.isModified && this.HasView());
		this.CopyCommand()
			.SetLocked(!this.NameText().HasText());
		var enable = true;
		// The count field is disabled when the cursor text matches the fixed string. Numeric text
		// enables it only above 1: "1" disables it and "5" enables it. Other text leaves it
		// enabled.
		if (this.DatabaseText().GetValue().ToLower() == StringLookup.GetString(-1399398920))
		{
			enable = false;
		}
		else
		{
			int number;
			if (int.TryParse(this.DatabaseText().GetValue(), out number))
			{
				enable = number > 1;
			}
		}

		this.CountValue().SetEnabled(enable);
	}

	private void MarkModified()
	{
		this.isModified = true;
		this.UpdateStates();
	}

	private void OnEntryChanged(INodeBase a, ChangeKind kind)
	{
		if (a == this.entry)
		{
			// The editor closes when its profile loses its privileged state or is removed.
			if (!this.entry.IsPrivileged() || kind == ChangeKind.Removed)
			{
				this.Deactivate();
				return;
			}
		}
		else if (a == this.view)
		{
			switch (kind)
			{
				case ChangeKind.Removed:
					this.Deactivate();
					break;
				case ChangeKind.Saved:
					// Reloads after an outside save only when there are no local edits, so unsaved
					// changes are not overwritten.
					if (!this.isModified)
					{
						this.document = (RoleDocument) this.view.GetRootNode().Clone();
						this.LoadFromDocument();
						this.refreshHandlers?.Invoke();
						this.isModified = false;
						this.UpdateStates();
					}

					break;
			}
		}
	}

	private bool HasView()
	{
		return this.view != null;
	}

	private void OnNameChanged(string a)
	{
		this.MarkModified();
	}

	private void OnCursorChanged(string a)
	{
		this.MarkModified();
	}

	private void OnEnabledChanged(bool a)
	{
		this.MarkModified();
	}

	private void OnPageIndexChanged(int a)
	{
		this.MarkModified();
	}
}
