/*
 * Implements a multi-page options dialog on top of OptionsForm2 and exposes it to callers through
 * IConnectionPanel. The DialogContext constructor wraps the footer buttons and the page editors in
 * adapter objects, and callers read and write settings only through the matching getters. The
 * caller drives the visible state: SetServerInfo chooses the page, SetDatabaseList and
 * SetCollectionList fill the dual list, and SetHost, SetLogin and AppendSecondaryLine write to the
 * output editor. User actions come back through three handler chains: the launch-mode change, and
 * the item-removed and item-returned notifications from the dual list. The suppressSelectionEvents
 * and updatingList fields stop changes made by code from reaching those handlers, and closeAllowed
 * keeps the form open until Disconnect runs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.LayoutControl;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// A modal dialog that cannot be closed by the user, because OnFormClosing cancels every close
/// until Disconnect sets closeAllowed.
/// </summary>
internal sealed class ScanOptionsDialog : OptionsForm2, IConnectionPanel
{
	#region Adapters
	/// <summary>
	/// Each adapter is assigned exactly once, in the DialogContext constructor, either through a
	/// private setter or directly into a readonly field. If only the parameterless constructor
	/// runs, every adapter stays null.
	/// </summary>
	private IColumnView firstList;
	private IColumnView secondList;
	private IColumnView thirdList;
	private IColumnView fourthList;
	private IRoleSelector roleSelector;
	private CheckBinding hostBox;
	private CheckBinding portBox;
	private IFieldList firstField;
	private readonly IFieldList secondField;
	private readonly IFieldList thirdField;
	private CheckBinding userBox;
	private IFieldList fourthField;
	private readonly IFieldList fifthField;
	private readonly IFieldList sixthField;
	private readonly CheckBinding passwordBox;
	private readonly CheckBinding databaseBox;
	private IFieldList seventhField;
	private IFieldList eighthField;
	private IFieldList ninthField;
	private CheckBinding statusBox;
	private readonly IFieldList tenthField;
	private readonly IFieldList eleventhField;
	private readonly CheckBinding listBox;
	private readonly CheckBinding filterBox;
	private readonly CheckBinding startupOptionsBox;
	private readonly CheckBinding treeBox;
	private readonly IFieldList twelfthField;
	private readonly IFieldList thirteenthField;
	private readonly TextBinding toolbar;
	private readonly IColumnView mainList;
	#endregion

	#region Events
	/// <summary>
	/// Each delegate chain is changed only through the lock-free Add and Remove methods below and
	/// is read into a local before it is invoked.
	/// </summary>
	private ProgressHandler selectHandlers;
	private MessageHandler4 connectHandlers;
	private NameHandler refreshHandlers;
	#endregion

	#region Variables
	/// <summary>
	/// A counter of active programmatic mode changes. While it is nonzero, OnModeChanged does not
	/// raise the select chain.
	/// </summary>
	private int suppressSelectionEvents;
	/// <summary>
	/// Stays false until Disconnect runs. While it is false, OnFormClosing cancels every close
	/// request.
	/// </summary>
	private bool closeAllowed;
	/// <summary>
	/// True while code is changing itemList, so OnItemRemoved and OnItemReturned drop the
	/// notifications they receive.
	/// </summary>
	private bool updatingList;
	/// <summary>
	/// Starts true in the constructor. ClearError reads it to decide whether the filter label,
	/// filter edit and copy button reappear.
	/// </summary>
	private bool connected;
	#endregion

	#region Controls
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.RadioGroup launchModeGroup;
	private DevExpress.XtraEditors.LabelControl dataPathLabel;
	private DevExpress.XtraEditors.ButtonEdit dataPathEdit;
	private DevExpress.XtraTab.XtraTabPage onDemandPage;
	private DevExpress.XtraTab.XtraTabPage startupPage;
	private DevExpress.XtraTab.XtraTabPage existingServicePage;
	private DevExpress.XtraEditors.CheckEdit onDemandRestartCheck;
	private DevExpress.XtraEditors.CheckEdit startupRestartCheck;
	private DevExpress.XtraEditors.LabelControl serverNameLabel;
	private DevExpress.XtraEditors.LabelControl mongoPathLabel;
	private DevExpress.XtraEditors.CheckEdit existingRestartCheck;
	private DevExpress.XtraEditors.LabelControl editorPathLabel;
	private DevExpress.XtraEditors.ComboBoxEdit onDemandModeCombo;
	private DevExpress.XtraEditors.LabelControl onDemandModeLabel;
	private DevExpress.XtraEditors.CheckEdit deleteDownloadCheck;
	private DevExpress.XtraEditors.ComboBoxEdit startupModeCombo;
	private DevExpress.XtraEditors.LabelControl startupModeLabel;
	private DevExpress.XtraEditors.ComboBoxEdit serverNameCombo;
	private DevExpress.XtraEditors.ComboBoxEdit existingModeCombo;
	private DevExpress.XtraEditors.LabelControl existingModeLabel;
	private DevExpress.XtraEditors.ComboBoxEdit startupAuthDatabaseCombo;
	private DevExpress.XtraEditors.LabelControl startupAuthDatabaseLabel;
	private DevExpress.XtraEditors.ComboBoxEdit startupAuthCombo;
	private DevExpress.XtraEditors.LabelControl startupAuthLabel;
	private DevExpress.XtraEditors.ComboBoxEdit onDemandAuthDatabaseCombo;
	private DevExpress.XtraEditors.LabelControl onDemandAuthDatabaseLabel;
	private DevExpress.XtraEditors.ComboBoxEdit onDemandAuthCombo;
	private DevExpress.XtraEditors.LabelControl onDemandAuthLabel;
	private DevExpress.XtraEditors.ComboBoxEdit existingAuthDatabaseCombo;
	private DevExpress.XtraEditors.LabelControl existingAuthDatabaseLabel;
	private DevExpress.XtraEditors.ComboBoxEdit existingAuthCombo;
	private DevExpress.XtraEditors.LabelControl existingAuthLabel;
	private DevExpress.XtraTab.XtraTabPage outputPage;
	private DevExpress.XtraEditors.SimpleButton copyButton;
	private DevExpress.XtraEditors.TextEdit commandFilterEdit;
	private DevExpress.XtraEditors.LabelControl commandFilterLabel;
	private DualListBox itemList;
	private System.Windows.Forms.ImageList itemImages;
	private DevExpress.XtraEditors.LabelControl busyLabel;
	private OutputEditorPanel outputEditor;
	private DevExpress.XtraEditors.CheckEdit logPathCheck;
	private DevExpress.XtraEditors.CheckEdit customOptionsCheck;
	private DevExpress.XtraEditors.CheckEdit existingCustomOptionsCheck;
	private DevExpress.XtraEditors.CheckEdit startServiceCheck;
	private DevExpress.XtraEditors.CheckEdit detectOwnershipCheck;
	private DevExpress.XtraTab.XtraTabPage miscPage;
	private DevExpress.XtraEditors.CheckEdit miscRestartCheck;
	private DevExpress.XtraEditors.ComboBoxEdit miscAuthDatabaseCombo;
	private DevExpress.XtraEditors.LabelControl miscAuthDatabaseLabel;
	private DevExpress.XtraEditors.ComboBoxEdit miscAuthCombo;
	private DevExpress.XtraEditors.LabelControl miscAuthLabel;
	private DevExpress.XtraEditors.ComboBoxEdit mongoPathCombo;
	#endregion

	/// <summary>
	/// Registers the seven pages with AddPage, passing a lookup string and an integer for each one
	/// (the output page gets -1). It runs after InitializeComponent, so every page object already
	/// exists.
	/// </summary>
	public ScanOptionsDialog()
	{
		InitializeComponent();
		this.connected = true;
		AddPage(this.FirstTabPage, StringLookup.GetString(-1399658840), 1);
		AddPage(this.onDemandPage, StringLookup.GetString(-1399658785), 2);
		AddPage(this.startupPage, StringLookup.GetString(-1399658977), 2);
		AddPage(this.existingServicePage, StringLookup.GetString(-1399658914), 2);
		AddPage(this.miscPage, StringLookup.GetString(-1399658894), 2);
		AddPage(this.outputPage, StringLookup.GetString(-1399658601), -1);
		AddPage(this.SecondTabPage, StringLookup.GetString(-1399658531), 3);
		// Replaces the Cancel result that InitializeComponent gave this button, so pressing it (or
		// Escape, since it is the form's CancelButton) no longer closes the modal dialog on its
		// own.
		this.FourthButton.DialogResult = DialogResult.None;
	}

	/// <summary>
	/// Chains to this() first so the controls exist before they are wrapped. Note the crossed
	/// pairing: firstList wraps the second footer button and secondList wraps the first.
	/// </summary>
	public ScanOptionsDialog(DialogContext context) : this()
	{
		SetFirstList(context.CreateSimpleButtonAdapter(GetSecondButton()));
		SetSecondList(context.CreateSimpleButtonAdapter(GetFirstButton()));
		SetThirdList(context.CreateSimpleButtonAdapter(GetThirdButton()));
		SetFourthList(context.CreateSimpleButtonAdapter(GetFourthButton()));
		SetRoleSelector(context.CreateButtonEditAdapter(this.dataPathEdit, null));
		SetHostBox(context.CreateCheckAdapter(this.deleteDownloadCheck, null));
		SetPortBox(context.CreateCheckAdapter(this.startupRestartCheck, null));
		SetFirstField(context.CreateComboAdapter(this.startupModeCombo, null));
		this.secondField = context.CreateComboAdapter(this.startupAuthCombo, this.startupAuthLabel);
		this.thirdField = context.CreateComboAdapter(this.startupAuthDatabaseCombo, this.startupAuthDatabaseLabel);
		SetUserBox(context.CreateCheckAdapter(this.onDemandRestartCheck, null));
		SetFourthField(context.CreateComboAdapter(this.onDemandModeCombo, null));
		this.fifthField = context.CreateComboAdapter(this.onDemandAuthCombo, this.onDemandAuthLabel);
		this.sixthField = context.CreateComboAdapter(this.onDemandAuthDatabaseCombo, this.onDemandAuthDatabaseLabel);
		this.passwordBox = context.CreateCheckAdapter(this.logPathCheck, null);
		this.databaseBox = context.CreateCheckAdapter(this.customOptionsCheck, null);
		SetEighthField(context.CreateComboAdapter(this.mongoPathCombo, null));
		SetNinthField(context.CreateComboAdapter(this.serverNameCombo, null));
		SetStatusBox(context.CreateCheckAdapter(this.existingRestartCheck, null));
		SetSeventhField(context.CreateComboAdapter(this.existingModeCombo, null));
		this.tenthField = context.CreateComboAdapter(this.existingAuthCombo, this.existingAuthLabel);
		this.eleventhField = context.CreateComboAdapter(this.existingAuthDatabaseCombo, this.existingAuthDatabaseLabel);
		this.listBox = context.CreateCheckAdapter(this.detectOwnershipCheck, null);
		this.filterBox = context.CreateCheckAdapter(this.startServiceCheck, null);
		this.startupOptionsBox = context.CreateCheckAdapter(this.existingCustomOptionsCheck, null);
		this.treeBox = context.CreateCheckAdapter(this.miscRestartCheck, null);
		this.twelfthField = context.CreateComboAdapter(this.miscAuthCombo, this.miscAuthLabel);
		this.thirteenthField = context.CreateComboAdapter(this.miscAuthDatabaseCombo, this.miscAuthDatabaseLabel);
		this.toolbar = context.CreateTextAdapter(this.commandFilterEdit, this.commandFilterLabel);
		this.mainList = context.CreateSimpleButtonAdapter(this.copyButton);
	}

	/// <summary>
	/// Compare-and-swap loop: it combines the handler into the value last read and retries whenever
	/// another thread replaced the field in the meantime, so no concurrent add or remove is lost.
	/// </summary>
	public void AddSelectHandler(ProgressHandler handler)
	{
		ProgressHandler current = this.selectHandlers;
		ProgressHandler previous;
		do
		{
			previous = current;
			ProgressHandler combined = (ProgressHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<ProgressHandler>(ref this.selectHandlers, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Same retry loop as AddSelectHandler. Removing a handler that is not in the chain leaves the
	/// chain unchanged.
	/// </summary>
	public void RemoveSelectHandler(ProgressHandler handler)
	{
		ProgressHandler current = this.selectHandlers;
		ProgressHandler previous;
		do
		{
			previous = current;
			ProgressHandler remaining = (ProgressHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<ProgressHandler>(ref this.selectHandlers, remaining, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Copies the field to a local first, so a concurrent removal cannot turn it null between the
	/// test and the call.
	/// </summary>
	private void OnSelect(ResultCode code)
	{
		ProgressHandler handler = this.selectHandlers;
		if (handler != null)
		{
			handler(code);
		}
	}

	/// <summary>
	/// Blocks until the form closes, which only happens after Disconnect sets closeAllowed.
	/// </summary>
	public void Connect()
	{
		base.ShowDialog();
	}

	/// <summary>
	/// The flag must be set before Close, or OnFormClosing would cancel the close.
	/// </summary>
	public void Disconnect()
	{
		this.closeAllowed = true;
		base.Close();
	}

	/// <summary>
	/// Passing false grows itemList by 30 pixels on every call, and passing true never shrinks it
	/// back. Two false calls therefore add 60 pixels.
	/// </summary>
	public void SetConnected(bool value)
	{
		this.connected = value;
		if (!value)
		{
			this.itemList.Height += 30;
		}
	}

	/// <summary>
	/// Maps each state to a page and the integer passed to SelectPage. Any state outside the seven
	/// handled values throws ArgumentOutOfRangeException.
	/// </summary>
	public void SetServerInfo(ExportState state)
	{
		switch (state)
		{
			case ExportState.General:
				SelectPage(this.FirstTabPage, 1);
				return;
			case ExportState.OnDemand:
				SelectPage(this.onDemandPage, 2);
				return;
			case ExportState.Startup:
				SelectPage(this.startupPage, 2);
				return;
			case ExportState.ExistingService:
				SelectPage(this.existingServicePage, 2);
				return;
			case ExportState.Miscellaneous:
				SelectPage(this.miscPage, 2);
				return;
			case ExportState.Output:
				SelectPage(this.outputPage, 3);
				return;
			case ExportState.Editor:
				this.outputEditor.ClearText();
				// For the Editor state, the value depends on the launch mode: AutoOnDemand or
				// OnStartup give 4, and OnDemand or ExistingService give 3. GetSelectedFilter may
				// throw if the radio group has no valid selection.
				int pageIndex = GetSelectedFilter() == ExportFormat3.AutoOnDemand || GetSelectedFilter() == ExportFormat3.OnStartup ? 4 : 3;
				SelectPage(this.SecondTabPage, pageIndex);
				return;
			default:
				throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399658517));
		}
	}

	/// <summary>
	/// Wraps the host between two lookup strings, appends the result as primary text, and scrolls
	/// so the newest line is visible.
	/// </summary>
	public void SetHost(string host)
	{
		this.outputEditor.AppendPrimaryText(StringLookup.GetString(-1399658498) + host + StringLookup.GetString(-1399676686));
		this.outputEditor.ScrollToEnd();
	}

	/// <summary>
	/// The secondary flag picks the append style. Either way, the same lookup suffix is added and
	/// the view scrolls to the end.
	/// </summary>
	public void SetLogin(string message, bool secondary)
	{
		if (!secondary)
		{
			this.outputEditor.AppendText(message + StringLookup.GetString(-1399676686));
		}
		else
		{
			this.outputEditor.AppendSecondaryText(message + StringLookup.GetString(-1399676686));
		}
		this.outputEditor.ScrollToEnd();
	}

	public void AppendSecondaryLine(string message)
	{
		this.outputEditor.AppendSecondaryText(message + StringLookup.GetString(-1399676686));
		this.outputEditor.ScrollToEnd();
	}

	/// <summary>
	/// Hides the list and its filter row and shows only busyLabel. ClearError reverses this.
	/// </summary>
	public void ShowBusy()
	{
		this.itemList.Visible = false;
		this.commandFilterLabel.Visible = false;
		this.commandFilterEdit.Visible = false;
		this.copyButton.Visible = false;
		this.busyLabel.Visible = true;
	}

	/// <summary>
	/// The list always comes back, but the filter label, edit and copy button return only while
	/// connected is true.
	/// </summary>
	public void ClearError()
	{
		this.busyLabel.Visible = false;
		this.itemList.Visible = true;
		this.commandFilterLabel.Visible = this.connected;
		this.commandFilterEdit.Visible = this.connected;
		this.copyButton.Visible = this.connected;
	}

	/// <summary>
	/// Replaces the whole left side. Names get indexes 0, 1, 2 and so on in enumeration order, and
	/// an empty sequence leaves the list cleared. The finally block ends the update and resets
	/// updatingList even if enumerating names throws.
	/// </summary>
	public void SetDatabaseList(IEnumerable<string> names)
	{
		this.updatingList = true;
		this.itemList.BeginUpdate2();
		try
		{
			this.itemList.ClearNodes2();
			int index = 0;
			foreach (string name in names)
			{
				this.itemList.AddLeftNode(name, 0, index++);
			}
		}
		finally
		{
			this.itemList.EndUpdate2();
			this.updatingList = false;
		}
	}

	/// <summary>
	/// Does not clear anything; it only selects each given name on the left side. Notifications
	/// raised by those selections are dropped because updatingList is true.
	/// </summary>
	public void SetCollectionList(IEnumerable<string> names)
	{
		this.updatingList = true;
		this.itemList.BeginUpdate2();
		try
		{
			foreach (string name in names)
			{
				this.itemList.SelectInLeft(name);
			}
		}
		finally
		{
			this.itemList.EndUpdate2();
			this.updatingList = false;
		}
	}

	/// <summary>
	/// The new node's index is the total count of both sides, so with 3 nodes left and 2 right it
	/// gets 5. Focus then moves to the filter edit with its text selected.
	/// </summary>
	public void AddAndSelectItem(string name)
	{
		this.updatingList = true;
		this.itemList.AddLeftNode(name, 0, this.itemList.GetLeftTree().Nodes.Count + this.itemList.GetRightTree().Nodes.Count);
		this.itemList.SelectInLeft(name);
		this.commandFilterEdit.Select();
		this.commandFilterEdit.SelectAll();
		this.updatingList = false;
	}

	/// <summary>
	/// Returns a fixed height for each known page and 320 for any other page, such as no selection.
	/// </summary>
	protected override int GetPreferredHeight()
	{
		if (this.TabControl.SelectedTabPage == this.FirstTabPage)
		{
			return 690;
		}
		if (this.TabControl.SelectedTabPage == this.onDemandPage)
		{
			return 460;
		}
		if (this.TabControl.SelectedTabPage == this.startupPage)
		{
			return 820;
		}
		if (this.TabControl.SelectedTabPage == this.existingServicePage)
		{
			return 250;
		}
		if (this.TabControl.SelectedTabPage == this.miscPage)
		{
			return 810;
		}
		if (this.TabControl.SelectedTabPage == this.outputPage)
		{
			return 590;
		}
		if (this.TabControl.SelectedTabPage == this.SecondTabPage)
		{
			return 310;
		}
		return 320;
	}

	/// <summary>
	/// Raises the select chain with code 0 only for user changes. SetSelectedFilter raises the
	/// counter to block its own changes.
	/// </summary>
	private void OnModeChanged(object sender, EventArgs e)
	{
		if (this.suppressSelectionEvents == 0)
		{
			OnSelect(0);
		}
	}

	/// <summary>
	/// While closing is not allowed, a close attempt is turned into a Clear call on the fourth
	/// footer adapter (when that adapter is enabled), and the close itself is cancelled.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (!this.closeAllowed && this.GetFourthList().IsEnabled())
		{
			this.GetFourthList().Clear();
		}
		e.Cancel = !this.closeAllowed;
	}

	/// <summary>
	/// Same lock-free compare-and-swap pattern as AddSelectHandler, applied to the connect chain.
	/// </summary>
	public void AddConnectHandler(MessageHandler4 handler)
	{
		MessageHandler4 current = this.connectHandlers;
		MessageHandler4 previous;
		do
		{
			previous = current;
			MessageHandler4 combined = (MessageHandler4)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<MessageHandler4>(ref this.connectHandlers, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveConnectHandler(MessageHandler4 handler)
	{
		MessageHandler4 current = this.connectHandlers;
		MessageHandler4 previous;
		do
		{
			previous = current;
			MessageHandler4 remaining = (MessageHandler4)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<MessageHandler4>(ref this.connectHandlers, remaining, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Forwards the removed item's string to the connect chain unless the list is being filled by
	/// code.
	/// </summary>
	private void OnItemRemoved(string connection)
	{
		if (!this.updatingList)
		{
			MessageHandler4 handler = this.connectHandlers;
			if (handler != null)
			{
				handler(connection);
			}
		}
	}

	/// <summary>
	/// Same lock-free compare-and-swap pattern, applied to the refresh chain.
	/// </summary>
	public void AddRefreshHandler(NameHandler handler)
	{
		NameHandler current = this.refreshHandlers;
		NameHandler previous;
		do
		{
			previous = current;
			NameHandler combined = (NameHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<NameHandler>(ref this.refreshHandlers, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveRefreshHandler(NameHandler handler)
	{
		NameHandler current = this.refreshHandlers;
		NameHandler previous;
		do
		{
			previous = current;
			NameHandler remaining = (NameHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<NameHandler>(ref this.refreshHandlers, remaining, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Forwards the returned item's string to the refresh chain unless updatingList is set.
	/// </summary>
	private void OnItemReturned(string database)
	{
		if (!this.updatingList)
		{
			NameHandler handler = this.refreshHandlers;
			if (handler != null)
			{
				handler(database);
			}
		}
	}

	/// <summary>
	/// Maps the radio index to a mode: 0 is OnDemand, 1 is ExistingService, 2 is AutoOnDemand and 3
	/// is OnStartup. InitializeComponent sets EditValue 1, which is the first item's value, so the
	/// initial answer is OnDemand. Any other index, such as -1, throws.
	/// </summary>
	public ExportFormat3 GetSelectedFilter()
	{
		switch (this.launchModeGroup.SelectedIndex)
		{
			case 0:
				return ExportFormat3.OnDemand;
			case 1:
				return ExportFormat3.ExistingService;
			case 2:
				return ExportFormat3.AutoOnDemand;
			case 3:
				return ExportFormat3.OnStartup;
			default:
				throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399658740));
		}
	}

	/// <summary>
	/// The inverse of GetSelectedFilter. The counter goes up before the change so OnModeChanged
	/// stays silent, and the finally block restores it even on the early returns or the throw.
	/// </summary>
	public void SetSelectedFilter(ExportFormat3 filter)
	{
		this.suppressSelectionEvents++;
		try
		{
			switch (filter)
			{
				case ExportFormat3.OnDemand:
					this.launchModeGroup.SelectedIndex = 0;
					return;
				case ExportFormat3.ExistingService:
					this.launchModeGroup.SelectedIndex = 1;
					return;
				case ExportFormat3.AutoOnDemand:
					this.launchModeGroup.SelectedIndex = 2;
					return;
				case ExportFormat3.OnStartup:
					this.launchModeGroup.SelectedIndex = 3;
					return;
				default:
					throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399658707));
			}
		}
		finally
		{
			this.suppressSelectionEvents--;
		}
	}

	/// <summary>
	/// Each getter returns its adapter as assigned by the DialogContext constructor, or null if
	/// that constructor never ran.
	/// </summary>
	public IColumnView GetFirstList()
	{
		return this.firstList;
	}

	private void SetFirstList(IColumnView value)
	{
		this.firstList = value;
	}

	public IColumnView GetSecondList()
	{
		return this.secondList;
	}

	private void SetSecondList(IColumnView value)
	{
		this.secondList = value;
	}

	public IColumnView GetThirdList()
	{
		return this.thirdList;
	}

	private void SetThirdList(IColumnView value)
	{
		this.thirdList = value;
	}

	public IColumnView GetFourthList()
	{
		return this.fourthList;
	}

	private void SetFourthList(IColumnView value)
	{
		this.fourthList = value;
	}

	public IRoleSelector GetRoleSelector()
	{
		return this.roleSelector;
	}

	private void SetRoleSelector(IRoleSelector value)
	{
		this.roleSelector = value;
	}

	public CheckBinding GetHostBox()
	{
		return this.hostBox;
	}

	private void SetHostBox(CheckBinding value)
	{
		this.hostBox = value;
	}

	public CheckBinding GetPortBox()
	{
		return this.portBox;
	}

	private void SetPortBox(CheckBinding value)
	{
		this.portBox = value;
	}

	public IFieldList GetFirstField()
	{
		return this.firstField;
	}

	private void SetFirstField(IFieldList value)
	{
		this.firstField = value;
	}

	public IFieldList GetSecondField()
	{
		return this.secondField;
	}

	public IFieldList GetThirdField()
	{
		return this.thirdField;
	}

	public CheckBinding GetUserBox()
	{
		return this.userBox;
	}

	private void SetUserBox(CheckBinding value)
	{
		this.userBox = value;
	}

	public IFieldList GetFourthField()
	{
		return this.fourthField;
	}

	private void SetFourthField(IFieldList value)
	{
		this.fourthField = value;
	}

	public IFieldList GetFifthField()
	{
		return this.fifthField;
	}

	public IFieldList GetSixthField()
	{
		return this.sixthField;
	}

	public CheckBinding GetPasswordBox()
	{
		return this.passwordBox;
	}

	public CheckBinding GetDatabaseBox()
	{
		return this.databaseBox;
	}

	public IFieldList GetSeventhField()
	{
		return this.seventhField;
	}

	private void SetSeventhField(IFieldList value)
	{
		this.seventhField = value;
	}

	public IFieldList GetEighthField()
	{
		return this.eighthField;
	}

	private void SetEighthField(IFieldList value)
	{
		this.eighthField = value;
	}

	public IFieldList GetNinthField()
	{
		return this.ninthField;
	}

	private void SetNinthField(IFieldList value)
	{
		this.ninthField = value;
	}

	public CheckBinding GetStatusBox()
	{
		return this.statusBox;
	}

	private void SetStatusBox(CheckBinding value)
	{
		this.statusBox = value;
	}

	public IFieldList GetTenthField()
	{
		return this.tenthField;
	}

	public IFieldList GetEleventhField()
	{
		return this.eleventhField;
	}

	public CheckBinding GetListBox()
	{
		return this.listBox;
	}

	public CheckBinding GetFilterBox()
	{
		return this.filterBox;
	}

	public CheckBinding GetStartupOptionsBox()
	{
		return this.startupOptionsBox;
	}

	public CheckBinding GetTreeBox()
	{
		return this.treeBox;
	}

	public IFieldList GetTwelfthField()
	{
		return this.twelfthField;
	}

	public IFieldList GetThirteenthField()
	{
		return this.thirteenthField;
	}

	public TextBinding GetToolbar()
	{
		return this.toolbar;
	}

	public IColumnView GetMainList()
	{
		return this.mainList;
	}

	/// <summary>
	/// Disposing components also disposes itemImages, which was created with that container. The
	/// base class then releases the rest.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Suspends layout and begins initialization on the inherited and new controls, then sets
	/// fonts, positions, captions and tab order for each page. It wires launchModeGroup to
	/// OnModeChanged, the dual list to OnItemRemoved and OnItemReturned, and FormClosing to
	/// OnFormClosing, before ending initialization in roughly the reverse order. The Cancel result
	/// it gives FourthButton is overridden by the constructor right afterwards.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		DevExpress.XtraEditors.Controls.EditorButtonImageOptions imageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ScanOptionsDialog));
		DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
		DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
		DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
		DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();

		launchModeGroup = new DevExpress.XtraEditors.RadioGroup();
		dataPathEdit = new DevExpress.XtraEditors.ButtonEdit();
		dataPathLabel = new DevExpress.XtraEditors.LabelControl();
		onDemandPage = new DevExpress.XtraTab.XtraTabPage();
		customOptionsCheck = new DevExpress.XtraEditors.CheckEdit();
		logPathCheck = new DevExpress.XtraEditors.CheckEdit();
		onDemandAuthDatabaseCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		onDemandAuthDatabaseLabel = new DevExpress.XtraEditors.LabelControl();
		onDemandAuthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		onDemandAuthLabel = new DevExpress.XtraEditors.LabelControl();
		onDemandModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		onDemandModeLabel = new DevExpress.XtraEditors.LabelControl();
		onDemandRestartCheck = new DevExpress.XtraEditors.CheckEdit();
		startupPage = new DevExpress.XtraTab.XtraTabPage();
		startupAuthDatabaseCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		startupAuthDatabaseLabel = new DevExpress.XtraEditors.LabelControl();
		startupAuthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		startupAuthLabel = new DevExpress.XtraEditors.LabelControl();
		startupModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		startupModeLabel = new DevExpress.XtraEditors.LabelControl();
		startupRestartCheck = new DevExpress.XtraEditors.CheckEdit();
		existingServicePage = new DevExpress.XtraTab.XtraTabPage();
		mongoPathCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		existingCustomOptionsCheck = new DevExpress.XtraEditors.CheckEdit();
		startServiceCheck = new DevExpress.XtraEditors.CheckEdit();
		detectOwnershipCheck = new DevExpress.XtraEditors.CheckEdit();
		existingAuthDatabaseCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		existingAuthDatabaseLabel = new DevExpress.XtraEditors.LabelControl();
		existingAuthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		existingAuthLabel = new DevExpress.XtraEditors.LabelControl();
		serverNameCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		existingModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		existingModeLabel = new DevExpress.XtraEditors.LabelControl();
		existingRestartCheck = new DevExpress.XtraEditors.CheckEdit();
		serverNameLabel = new DevExpress.XtraEditors.LabelControl();
		mongoPathLabel = new DevExpress.XtraEditors.LabelControl();
		editorPathLabel = new DevExpress.XtraEditors.LabelControl();
		deleteDownloadCheck = new DevExpress.XtraEditors.CheckEdit();
		outputPage = new DevExpress.XtraTab.XtraTabPage();
		busyLabel = new DevExpress.XtraEditors.LabelControl();
		copyButton = new DevExpress.XtraEditors.SimpleButton();
		commandFilterEdit = new DevExpress.XtraEditors.TextEdit();
		commandFilterLabel = new DevExpress.XtraEditors.LabelControl();
		itemList = new DualListBox();
		itemImages = new System.Windows.Forms.ImageList(this.components);
		outputEditor = new OutputEditorPanel();
		miscPage = new DevExpress.XtraTab.XtraTabPage();
		miscRestartCheck = new DevExpress.XtraEditors.CheckEdit();
		miscAuthDatabaseCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		miscAuthDatabaseLabel = new DevExpress.XtraEditors.LabelControl();
		miscAuthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		miscAuthLabel = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)this.FooterPanel).BeginInit();
		this.FooterPanel.SuspendLayout();
		this.FirstTabPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.SidePicture).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ContentPanel).BeginInit();
		this.ContentPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.TabControl).BeginInit();
		this.TabControl.SuspendLayout();
		this.SecondTabPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.launchModeGroup.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dataPathEdit.Properties).BeginInit();
		this.onDemandPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.customOptionsCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.logPathCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandAuthDatabaseCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandAuthCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandModeCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandRestartCheck.Properties).BeginInit();
		this.startupPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.startupAuthDatabaseCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.startupAuthCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.startupModeCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.startupRestartCheck.Properties).BeginInit();
		this.existingServicePage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.mongoPathCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.existingCustomOptionsCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.startServiceCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.detectOwnershipCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.existingAuthDatabaseCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.existingAuthCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.serverNameCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.existingModeCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.existingRestartCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.deleteDownloadCheck.Properties).BeginInit();
		this.outputPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.commandFilterEdit.Properties).BeginInit();
		this.miscPage.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.miscRestartCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.miscAuthDatabaseCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.miscAuthCombo.Properties).BeginInit();
		this.SuspendLayout();

		// 
		// PageLabel 
		// 
		this.PageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.PageLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.PageLabel.Appearance.Options.UseFont = true;
		this.PageLabel.Appearance.Options.UseForeColor = true;
		this.PageLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
		this.PageLabel.AppearanceDisabled.Options.UseForeColor = true;
		this.PageLabel.Margin = new System.Windows.Forms.Padding(5);
		this.PageLabel.Size = new System.Drawing.Size(426, 32);
		this.PageLabel.Text = StringLookup.GetString(-1399658704);
		// 
		// ThirdButton 
		// 
		this.ThirdButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.ThirdButton.Appearance.Options.UseFont = true;
		// 
		// FooterButton 
		// 
		this.FooterButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.FooterButton.Appearance.Options.UseFont = true;
		// 
		// SecondButton 
		// 
		this.SecondButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.SecondButton.Appearance.Options.UseFont = true;
		// 
		// FourthButton 
		// 
		this.FourthButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.FourthButton.Appearance.Options.UseFont = true;
		this.FourthButton.DialogResult = DialogResult.Cancel;
		// 
		// FooterPanel 
		// 
		this.FooterPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		this.FooterPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.FooterPanel.Appearance.Options.UseBackColor = true;
		this.FooterPanel.Appearance.Options.UseForeColor = true;
		this.FooterPanel.Location = new System.Drawing.Point(0, 388);
		this.FooterPanel.Margin = new System.Windows.Forms.Padding(5);
		this.FooterPanel.Size = new System.Drawing.Size(650, 50);
		// 
		// FirstTabPage 
		// 
		this.FirstTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		this.FirstTabPage.Appearance.PageClient.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.FirstTabPage.Controls.Add(this.deleteDownloadCheck);
		this.FirstTabPage.Controls.Add(this.dataPathLabel);
		this.FirstTabPage.Controls.Add(this.dataPathEdit);
		this.FirstTabPage.Controls.Add(this.launchModeGroup);
		this.FirstTabPage.Margin = new System.Windows.Forms.Padding(5);
		this.FirstTabPage.Size = new System.Drawing.Size(470, 339);
		this.FirstTabPage.Controls.SetChildIndex(this.PageLabel, 0);
		this.FirstTabPage.Controls.SetChildIndex(this.launchModeGroup, 0);
		this.FirstTabPage.Controls.SetChildIndex(this.dataPathEdit, 0);
		this.FirstTabPage.Controls.SetChildIndex(this.dataPathLabel, 0);
		this.FirstTabPage.Controls.SetChildIndex(this.deleteDownloadCheck, 0);
		// 
		// SidePicture 
		// 
		this.SidePicture.Image = ImageResources5.GetImage22();
		this.SidePicture.Margin = new System.Windows.Forms.Padding(5);
		this.SidePicture.Size = new System.Drawing.Size(176, 339);
		// 
		// ContentPanel 
		// 
		this.ContentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		this.ContentPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.ContentPanel.Appearance.Options.UseBackColor = true;
		this.ContentPanel.Appearance.Options.UseForeColor = true;
		this.ContentPanel.Margin = new System.Windows.Forms.Padding(5);
		this.ContentPanel.Size = new System.Drawing.Size(650, 343);
		// 
		// TabControl 
		// 
		this.TabControl.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		this.TabControl.Appearance.Options.UseBackColor = true;
		this.TabControl.Location = new System.Drawing.Point(178, 2);
		this.TabControl.Margin = new System.Windows.Forms.Padding(5);
		this.TabControl.Size = new System.Drawing.Size(470, 339);
		this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.onDemandPage,
			this.startupPage,
			this.existingServicePage,
			this.outputPage,
			this.miscPage});
		this.TabControl.Controls.SetChildIndex(this.outputPage, 0);
		this.TabControl.Controls.SetChildIndex(this.SecondTabPage, 0);
		this.TabControl.Controls.SetChildIndex(this.existingServicePage, 0);
		this.TabControl.Controls.SetChildIndex(this.startupPage, 0);
		this.TabControl.Controls.SetChildIndex(this.onDemandPage, 0);
		this.TabControl.Controls.SetChildIndex(this.FirstTabPage, 0);
		this.TabControl.Controls.SetChildIndex(this.miscPage, 0);
		// 
		// SecondTabPage
		// 
		this.SecondTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		this.SecondTabPage.Appearance.PageClient.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.SecondTabPage.Appearance.PageClient.Options.UseBackColor = true;
		this.SecondTabPage.Appearance.PageClient.Options.UseForeColor = true;
		this.SecondTabPage.Controls.Add(this.outputEditor);
		this.SecondTabPage.Controls.Add(this.editorPathLabel);
		this.SecondTabPage.Margin = new System.Windows.Forms.Padding(5);
		this.SecondTabPage.Size = new System.Drawing.Size(485, 358);
		// 
		// FirstButton 
		// 
		this.FirstButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.FirstButton.Appearance.Options.UseFont = true;
		// 
		// HeaderLabel 
		// 
		this.HeaderLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.HeaderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.HeaderLabel.Appearance.Options.UseFont = true;
		this.HeaderLabel.Appearance.Options.UseForeColor = true;
		this.HeaderLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
		this.HeaderLabel.AppearanceDisabled.Options.UseForeColor = true;
		this.HeaderLabel.Margin = new System.Windows.Forms.Padding(5);
		this.HeaderLabel.Padding = new System.Windows.Forms.Padding(27, 22, 27, 22);
		this.HeaderLabel.Size = new System.Drawing.Size(576, 45);
		// 
		// CountLabel 
		// 
		this.CountLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.CountLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		this.CountLabel.Appearance.Options.UseFont = true;
		this.CountLabel.Appearance.Options.UseForeColor = true;
		this.CountLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(120, 120, 120);
		this.CountLabel.AppearanceDisabled.Options.UseForeColor = true;
		this.CountLabel.Location = new System.Drawing.Point(576, 0);
		this.CountLabel.Margin = new System.Windows.Forms.Padding(5);
		// 
		// launchModeGroup 
		// 
		this.launchModeGroup.EditValue = 1;
		this.launchModeGroup.Location = new System.Drawing.Point(12, 65);
		this.launchModeGroup.Margin = new System.Windows.Forms.Padding(4);
		this.launchModeGroup.Name = StringLookup.GetString(-1399659357);
		this.launchModeGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.launchModeGroup.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.launchModeGroup.Properties.Appearance.Options.UseBackColor = true;
		this.launchModeGroup.Properties.Appearance.Options.UseFont = true;
		this.launchModeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.launchModeGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, StringLookup.GetString(-1399659330)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(2, StringLookup.GetString(-1399659293)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(3, StringLookup.GetString(-1399659497)),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(4, StringLookup.GetString(-1399659464))});
		this.launchModeGroup.Size = new System.Drawing.Size(298, 112);
		this.launchModeGroup.TabIndex = 2;
		this.launchModeGroup.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
		// 
		// dataPathEdit 
		//
		imageOptions.Image = ((System.Drawing.Image)(componentResourceManager.GetObject(StringLookup.GetString(-1399659414))));
		this.dataPathEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.dataPathEdit.Properties.Appearance.Options.UseFont = true;
		this.dataPathEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, string.Empty, -1, true, true, false, imageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, string.Empty, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
		this.dataPathEdit.Location = new System.Drawing.Point(12, 209);
		this.dataPathEdit.Margin = new System.Windows.Forms.Padding(4);
		this.dataPathEdit.Name = StringLookup.GetString(-1399659431);
		this.dataPathEdit.Size = new System.Drawing.Size(445, 24);
		this.dataPathEdit.TabIndex = 3;
		// 
		// dataPathLabel 
		// 
		this.dataPathLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.dataPathLabel.Appearance.Options.UseFont = true;
		this.dataPathLabel.Location = new System.Drawing.Point(12, 185);
		this.dataPathLabel.Margin = new System.Windows.Forms.Padding(4);
		this.dataPathLabel.Name = StringLookup.GetString(-1399659120);
		this.dataPathLabel.Size = new System.Drawing.Size(56, 16);
		this.dataPathLabel.TabIndex = 4;
		this.dataPathLabel.Text = StringLookup.GetString(-1399659103);
		// 
		// onDemandPage 
		// 
		this.onDemandPage.Controls.Add(this.customOptionsCheck);
		this.onDemandPage.Controls.Add(this.logPathCheck);
		this.onDemandPage.Controls.Add(this.onDemandAuthDatabaseCombo);
		this.onDemandPage.Controls.Add(this.onDemandAuthDatabaseLabel);
		this.onDemandPage.Controls.Add(this.onDemandAuthCombo);
		this.onDemandPage.Controls.Add(this.onDemandAuthLabel);
		this.onDemandPage.Controls.Add(this.onDemandModeCombo);
		this.onDemandPage.Controls.Add(this.onDemandModeLabel);
		this.onDemandPage.Controls.Add(this.onDemandRestartCheck);
		this.onDemandPage.Margin = new System.Windows.Forms.Padding(4);
		this.onDemandPage.Name = StringLookup.GetString(-1399659087);
		this.onDemandPage.Size = new System.Drawing.Size(485, 358);
		this.onDemandPage.Text = StringLookup.GetString(-1399659059);
		// 
		// customOptionsCheck 
		// 
		this.customOptionsCheck.Location = new System.Drawing.Point(10, 72);
		this.customOptionsCheck.Margin = new System.Windows.Forms.Padding(4);
		this.customOptionsCheck.Name = StringLookup.GetString(-1399659056);
		this.customOptionsCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.customOptionsCheck.Properties.Appearance.Options.UseFont = true;
		this.customOptionsCheck.Properties.Caption = StringLookup.GetString(-1399659026);
		this.customOptionsCheck.Size = new System.Drawing.Size(434, 20);
		this.customOptionsCheck.TabIndex = 2;
		// 
		// logPathCheck 
		// 
		this.logPathCheck.Location = new System.Drawing.Point(10, 101);
		this.logPathCheck.Margin = new System.Windows.Forms.Padding(4);
		this.logPathCheck.Name = StringLookup.GetString(-1399659236);
		this.logPathCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.logPathCheck.Properties.Appearance.Options.UseFont = true;
		this.logPathCheck.Properties.Caption = StringLookup.GetString(-1399659221);
		this.logPathCheck.Size = new System.Drawing.Size(434, 20);
		this.logPathCheck.TabIndex = 3;
		// 
		// onDemandAuthDatabaseCombo 
		// 
		this.onDemandAuthDatabaseCombo.Location = new System.Drawing.Point(166, 160);
		this.onDemandAuthDatabaseCombo.Name = StringLookup.GetString(-1399659150);
		this.onDemandAuthDatabaseCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandAuthDatabaseCombo.Properties.Appearance.Options.UseFont = true;
		this.onDemandAuthDatabaseCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandAuthDatabaseCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.onDemandAuthDatabaseCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.onDemandAuthDatabaseCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.onDemandAuthDatabaseCombo.Size = new System.Drawing.Size(263, 22);
		this.onDemandAuthDatabaseCombo.TabIndex = 7;
		// 
		// onDemandAuthDatabaseLabel 
		// 
		this.onDemandAuthDatabaseLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandAuthDatabaseLabel.Appearance.Options.UseFont = true;
		this.onDemandAuthDatabaseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.onDemandAuthDatabaseLabel.Location = new System.Drawing.Point(12, 161);
		this.onDemandAuthDatabaseLabel.Name = StringLookup.GetString(-1399661931);
		this.onDemandAuthDatabaseLabel.Size = new System.Drawing.Size(152, 20);
		this.onDemandAuthDatabaseLabel.TabIndex = 6;
		this.onDemandAuthDatabaseLabel.Text = StringLookup.GetString(-1399661912);
		// 
		// onDemandAuthCombo 
		// 
		this.onDemandAuthCombo.Location = new System.Drawing.Point(166, 129);
		this.onDemandAuthCombo.Name = StringLookup.GetString(-1399661885);
		this.onDemandAuthCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandAuthCombo.Properties.Appearance.Options.UseFont = true;
		this.onDemandAuthCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandAuthCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.onDemandAuthCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.onDemandAuthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.onDemandAuthCombo.Size = new System.Drawing.Size(199, 22);
		this.onDemandAuthCombo.TabIndex = 5;
		// 
		// onDemandAuthLabel 
		// 
		this.onDemandAuthLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandAuthLabel.Appearance.Options.UseFont = true;
		this.onDemandAuthLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.onDemandAuthLabel.Location = new System.Drawing.Point(12, 130);
		this.onDemandAuthLabel.Name = StringLookup.GetString(-1399661852);
		this.onDemandAuthLabel.Size = new System.Drawing.Size(152, 20);
		this.onDemandAuthLabel.TabIndex = 4;
		this.onDemandAuthLabel.Text = StringLookup.GetString(-1399661827);
		// 
		// onDemandModeCombo 
		// 
		this.onDemandModeCombo.Location = new System.Drawing.Point(165, 15);
		this.onDemandModeCombo.Margin = new System.Windows.Forms.Padding(4);
		this.onDemandModeCombo.Name = StringLookup.GetString(-1399662064);
		this.onDemandModeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandModeCombo.Properties.Appearance.Options.UseFont = true;
		this.onDemandModeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandModeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.onDemandModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.onDemandModeCombo.Properties.Sorted = true;
		this.onDemandModeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.onDemandModeCombo.Size = new System.Drawing.Size(200, 22);
		this.onDemandModeCombo.TabIndex = 0;
		// 
		// onDemandModeLabel 
		// 
		this.onDemandModeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandModeLabel.Appearance.Options.UseFont = true;
		this.onDemandModeLabel.Location = new System.Drawing.Point(12, 19);
		this.onDemandModeLabel.Margin = new System.Windows.Forms.Padding(4);
		this.onDemandModeLabel.Name = StringLookup.GetString(-1399662035);
		this.onDemandModeLabel.Size = new System.Drawing.Size(75, 16);
		this.onDemandModeLabel.TabIndex = 0;
		this.onDemandModeLabel.Text = StringLookup.GetString(-1399662022);
		// 
		// onDemandRestartCheck 
		// 
		this.onDemandRestartCheck.Location = new System.Drawing.Point(10, 43);
		this.onDemandRestartCheck.Margin = new System.Windows.Forms.Padding(4);
		this.onDemandRestartCheck.Name = StringLookup.GetString(-1399661994);
		this.onDemandRestartCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.onDemandRestartCheck.Properties.Appearance.Options.UseFont = true;
		this.onDemandRestartCheck.Properties.Caption = StringLookup.GetString(-1399661972);
		this.onDemandRestartCheck.Size = new System.Drawing.Size(434, 20);
		this.onDemandRestartCheck.TabIndex = 1;
		// 
		// startupPage 
		// 
		this.startupPage.Controls.Add(this.startupAuthDatabaseCombo);
		this.startupPage.Controls.Add(this.startupAuthDatabaseLabel);
		this.startupPage.Controls.Add(this.startupAuthCombo);
		this.startupPage.Controls.Add(this.startupAuthLabel);
		this.startupPage.Controls.Add(this.startupModeCombo);
		this.startupPage.Controls.Add(this.startupModeLabel);
		this.startupPage.Controls.Add(this.startupRestartCheck);
		this.startupPage.Margin = new System.Windows.Forms.Padding(4);
		this.startupPage.Name = StringLookup.GetString(-1399661954);
		this.startupPage.Size = new System.Drawing.Size(485, 358);
		this.startupPage.Text = StringLookup.GetString(-1399661687);
		// 
		// startupAuthDatabaseCombo 
		// 
		this.startupAuthDatabaseCombo.Location = new System.Drawing.Point(165, 102);
		this.startupAuthDatabaseCombo.Name = StringLookup.GetString(-1399661677);
		this.startupAuthDatabaseCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupAuthDatabaseCombo.Properties.Appearance.Options.UseFont = true;
		this.startupAuthDatabaseCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupAuthDatabaseCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.startupAuthDatabaseCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.startupAuthDatabaseCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.startupAuthDatabaseCombo.Size = new System.Drawing.Size(263, 22);
		this.startupAuthDatabaseCombo.TabIndex = 26;
		// 
		// startupAuthDatabaseLabel 
		// 
		this.startupAuthDatabaseLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupAuthDatabaseLabel.Appearance.Options.UseFont = true;
		this.startupAuthDatabaseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.startupAuthDatabaseLabel.Location = new System.Drawing.Point(12, 104);
		this.startupAuthDatabaseLabel.Name = StringLookup.GetString(-1399661643);
		this.startupAuthDatabaseLabel.Size = new System.Drawing.Size(152, 20);
		this.startupAuthDatabaseLabel.TabIndex = 25;
		this.startupAuthDatabaseLabel.Text = StringLookup.GetString(-1399661912);
		// 
		// startupAuthCombo 
		// 
		this.startupAuthCombo.Location = new System.Drawing.Point(165, 71);
		this.startupAuthCombo.Name = StringLookup.GetString(-1399661617);
		this.startupAuthCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupAuthCombo.Properties.Appearance.Options.UseFont = true;
		this.startupAuthCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupAuthCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.startupAuthCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.startupAuthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.startupAuthCombo.Size = new System.Drawing.Size(199, 22);
		this.startupAuthCombo.TabIndex = 24;
		// 
		// startupAuthLabel 
		// 
		this.startupAuthLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupAuthLabel.Appearance.Options.UseFont = true;
		this.startupAuthLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.startupAuthLabel.Location = new System.Drawing.Point(12, 73);
		this.startupAuthLabel.Name = StringLookup.GetString(-1399661593);
		this.startupAuthLabel.Size = new System.Drawing.Size(152, 20);
		this.startupAuthLabel.TabIndex = 23;
		this.startupAuthLabel.Text = StringLookup.GetString(-1399661827);
		// 
		// startupModeCombo 
		// 
		this.startupModeCombo.Location = new System.Drawing.Point(165, 15);
		this.startupModeCombo.Margin = new System.Windows.Forms.Padding(4);
		this.startupModeCombo.Name = StringLookup.GetString(-1399661569);
		this.startupModeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupModeCombo.Properties.Appearance.Options.UseFont = true;
		this.startupModeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupModeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.startupModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.startupModeCombo.Properties.Sorted = true;
		this.startupModeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.startupModeCombo.Size = new System.Drawing.Size(200, 22);
		this.startupModeCombo.TabIndex = 3;
		// 
		// startupModeLabel 
		// 
		this.startupModeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupModeLabel.Appearance.Options.UseFont = true;
		this.startupModeLabel.Location = new System.Drawing.Point(12, 19);
		this.startupModeLabel.Margin = new System.Windows.Forms.Padding(4);
		this.startupModeLabel.Name = StringLookup.GetString(-1399661813);
		this.startupModeLabel.Size = new System.Drawing.Size(75, 16);
		this.startupModeLabel.TabIndex = 2;
		this.startupModeLabel.Text = StringLookup.GetString(-1399662022);
		// 
		// startupRestartCheck 
		// 
		this.startupRestartCheck.Location = new System.Drawing.Point(10, 43);
		this.startupRestartCheck.Margin = new System.Windows.Forms.Padding(4);
		this.startupRestartCheck.Name = StringLookup.GetString(-1399661785);
		this.startupRestartCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startupRestartCheck.Properties.Appearance.Options.UseFont = true;
		this.startupRestartCheck.Properties.Caption = StringLookup.GetString(-1399661972);
		this.startupRestartCheck.Size = new System.Drawing.Size(434, 20);
		this.startupRestartCheck.TabIndex = 1;
		// 
		// existingServicePage 
		// 
		this.existingServicePage.Controls.Add(this.mongoPathCombo);
		this.existingServicePage.Controls.Add(this.existingCustomOptionsCheck);
		this.existingServicePage.Controls.Add(this.startServiceCheck);
		this.existingServicePage.Controls.Add(this.detectOwnershipCheck);
		this.existingServicePage.Controls.Add(this.existingAuthDatabaseCombo);
		this.existingServicePage.Controls.Add(this.existingAuthDatabaseLabel);
		this.existingServicePage.Controls.Add(this.existingAuthCombo);
		this.existingServicePage.Controls.Add(this.existingAuthLabel);
		this.existingServicePage.Controls.Add(this.serverNameCombo);
		this.existingServicePage.Controls.Add(this.existingModeCombo);
		this.existingServicePage.Controls.Add(this.existingModeLabel);
		this.existingServicePage.Controls.Add(this.existingRestartCheck);
		this.existingServicePage.Controls.Add(this.serverNameLabel);
		this.existingServicePage.Controls.Add(this.mongoPathLabel);
		this.existingServicePage.Margin = new System.Windows.Forms.Padding(4);
		this.existingServicePage.Name = StringLookup.GetString(-1399661764);
		this.existingServicePage.Size = new System.Drawing.Size(485, 358);
		this.existingServicePage.Text = StringLookup.GetString(-1399661745);
		// 
		// mongoPathCombo 
		// 
		this.mongoPathCombo.Location = new System.Drawing.Point(127, 15);
		this.mongoPathCombo.Margin = new System.Windows.Forms.Padding(4);
		this.mongoPathCombo.Name = StringLookup.GetString(-1399661743);
		this.mongoPathCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.mongoPathCombo.Properties.Appearance.Options.UseFont = true;
		this.mongoPathCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.mongoPathCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.mongoPathCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.mongoPathCombo.Properties.Sorted = true;
		this.mongoPathCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.mongoPathCombo.Size = new System.Drawing.Size(145, 22);
		this.mongoPathCombo.TabIndex = 1;
		// 
		// existingCustomOptionsCheck 
		// 
		this.existingCustomOptionsCheck.Location = new System.Drawing.Point(10, 195);
		this.existingCustomOptionsCheck.Margin = new System.Windows.Forms.Padding(4);
		this.existingCustomOptionsCheck.Name = StringLookup.GetString(-1399661719);
		this.existingCustomOptionsCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingCustomOptionsCheck.Properties.Appearance.Options.UseFont = true;
		this.existingCustomOptionsCheck.Properties.Caption = StringLookup.GetString(-1399662463);
		this.existingCustomOptionsCheck.Size = new System.Drawing.Size(434, 20);
		this.existingCustomOptionsCheck.TabIndex = 9;
		// 
		// startServiceCheck 
		// 
		this.startServiceCheck.Location = new System.Drawing.Point(10, 166);
		this.startServiceCheck.Margin = new System.Windows.Forms.Padding(4);
		this.startServiceCheck.Name = StringLookup.GetString(-1399662406);
		this.startServiceCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.startServiceCheck.Properties.Appearance.Options.UseFont = true;
		this.startServiceCheck.Properties.Caption = StringLookup.GetString(-1399662384);
		this.startServiceCheck.Size = new System.Drawing.Size(434, 20);
		this.startServiceCheck.TabIndex = 8;
		// 
		// detectOwnershipCheck 
		// 
		this.detectOwnershipCheck.Location = new System.Drawing.Point(10, 137);
		this.detectOwnershipCheck.Margin = new System.Windows.Forms.Padding(4);
		this.detectOwnershipCheck.Name = StringLookup.GetString(-1399662590);
		this.detectOwnershipCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.detectOwnershipCheck.Properties.Appearance.Options.UseFont = true;
		this.detectOwnershipCheck.Properties.Caption = StringLookup.GetString(-1399662567);
		this.detectOwnershipCheck.Size = new System.Drawing.Size(434, 20);
		this.detectOwnershipCheck.TabIndex = 7;
		// 
		// existingAuthDatabaseCombo 
		// 
		this.existingAuthDatabaseCombo.Location = new System.Drawing.Point(165, 254);
		this.existingAuthDatabaseCombo.Name = StringLookup.GetString(-1399662512);
		this.existingAuthDatabaseCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingAuthDatabaseCombo.Properties.Appearance.Options.UseFont = true;
		this.existingAuthDatabaseCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingAuthDatabaseCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.existingAuthDatabaseCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.existingAuthDatabaseCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.existingAuthDatabaseCombo.Size = new System.Drawing.Size(263, 22);
		this.existingAuthDatabaseCombo.TabIndex = 13;
		// 
		// existingAuthDatabaseLabel 
		// 
		this.existingAuthDatabaseLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingAuthDatabaseLabel.Appearance.Options.UseFont = true;
		this.existingAuthDatabaseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.existingAuthDatabaseLabel.Location = new System.Drawing.Point(12, 255);
		this.existingAuthDatabaseLabel.Name = StringLookup.GetString(-1399662486);
		this.existingAuthDatabaseLabel.Size = new System.Drawing.Size(152, 20);
		this.existingAuthDatabaseLabel.TabIndex = 12;
		this.existingAuthDatabaseLabel.Text = StringLookup.GetString(-1399661912);
		// 
		// existingAuthCombo 
		// 
		this.existingAuthCombo.Location = new System.Drawing.Point(165, 223);
		this.existingAuthCombo.Name = StringLookup.GetString(-1399662196);
		this.existingAuthCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingAuthCombo.Properties.Appearance.Options.UseFont = true;
		this.existingAuthCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingAuthCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.existingAuthCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.existingAuthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.existingAuthCombo.Size = new System.Drawing.Size(199, 22);
		this.existingAuthCombo.TabIndex = 11;
		// 
		// existingAuthLabel 
		// 
		this.existingAuthLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingAuthLabel.Appearance.Options.UseFont = true;
		this.existingAuthLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.existingAuthLabel.Location = new System.Drawing.Point(12, 224);
		this.existingAuthLabel.Name = StringLookup.GetString(-1399662172);
		this.existingAuthLabel.Size = new System.Drawing.Size(152, 20);
		this.existingAuthLabel.TabIndex = 10;
		this.existingAuthLabel.Text = StringLookup.GetString(-1399661827);
		// 
		// serverNameCombo 
		// 
		this.serverNameCombo.Location = new System.Drawing.Point(127, 47);
		this.serverNameCombo.Margin = new System.Windows.Forms.Padding(4);
		this.serverNameCombo.Name = StringLookup.GetString(-1399662148);
		this.serverNameCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.serverNameCombo.Properties.Appearance.Options.UseFont = true;
		this.serverNameCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.serverNameCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.serverNameCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.serverNameCombo.Properties.Sorted = true;
		this.serverNameCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.serverNameCombo.Size = new System.Drawing.Size(145, 22);
		this.serverNameCombo.TabIndex = 3;
		// 
		// existingModeCombo 
		// 
		this.existingModeCombo.Location = new System.Drawing.Point(164, 106);
		this.existingModeCombo.Margin = new System.Windows.Forms.Padding(4);
		this.existingModeCombo.Name = StringLookup.GetString(-1399662134);
		this.existingModeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingModeCombo.Properties.Appearance.Options.UseFont = true;
		this.existingModeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingModeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.existingModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.existingModeCombo.Properties.Sorted = true;
		this.existingModeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.existingModeCombo.Size = new System.Drawing.Size(200, 22);
		this.existingModeCombo.TabIndex = 6;
		// 
		// existingModeLabel 
		// 
		this.existingModeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingModeLabel.Appearance.Options.UseFont = true;
		this.existingModeLabel.Location = new System.Drawing.Point(12, 110);
		this.existingModeLabel.Margin = new System.Windows.Forms.Padding(4);
		this.existingModeLabel.Name = StringLookup.GetString(-1399662110);
		this.existingModeLabel.Size = new System.Drawing.Size(75, 16);
		this.existingModeLabel.TabIndex = 5;
		this.existingModeLabel.Text = StringLookup.GetString(-1399662022);
		// 
		// existingRestartCheck 
		// 
		this.existingRestartCheck.Location = new System.Drawing.Point(10, 78);
		this.existingRestartCheck.Margin = new System.Windows.Forms.Padding(4);
		this.existingRestartCheck.Name = StringLookup.GetString(-1399662086);
		this.existingRestartCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.existingRestartCheck.Properties.Appearance.Options.UseFont = true;
		this.existingRestartCheck.Properties.Caption = StringLookup.GetString(-1399662306);
		this.existingRestartCheck.Size = new System.Drawing.Size(408, 20);
		this.existingRestartCheck.TabIndex = 4;
		// 
		// serverNameLabel 
		// 
		this.serverNameLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.serverNameLabel.Appearance.Options.UseFont = true;
		this.serverNameLabel.Location = new System.Drawing.Point(12, 50);
		this.serverNameLabel.Margin = new System.Windows.Forms.Padding(4);
		this.serverNameLabel.Name = StringLookup.GetString(-1399662268);
		this.serverNameLabel.Size = new System.Drawing.Size(83, 16);
		this.serverNameLabel.TabIndex = 2;
		this.serverNameLabel.Text = StringLookup.GetString(-1399662254);
		// 
		// mongoPathLabel 
		// 
		this.mongoPathLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.mongoPathLabel.Appearance.Options.UseFont = true;
		this.mongoPathLabel.Location = new System.Drawing.Point(12, 19);
		this.mongoPathLabel.Margin = new System.Windows.Forms.Padding(4);
		this.mongoPathLabel.Name = StringLookup.GetString(-1399662232);
		this.mongoPathLabel.Size = new System.Drawing.Size(87, 16);
		this.mongoPathLabel.TabIndex = 0;
		this.mongoPathLabel.Text = StringLookup.GetString(-1399662215);
		// 
		// editorPathLabel 
		// 
		this.editorPathLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.editorPathLabel.Appearance.Options.UseFont = true;
		this.editorPathLabel.Location = new System.Drawing.Point(12, 16);
		this.editorPathLabel.Margin = new System.Windows.Forms.Padding(4);
		this.editorPathLabel.Name = StringLookup.GetString(-1399660912);
		this.editorPathLabel.Size = new System.Drawing.Size(62, 16);
		this.editorPathLabel.TabIndex = 1;
		this.editorPathLabel.Text = StringLookup.GetString(-1399660887);
		// 
		// deleteDownloadCheck 
		// 
		this.deleteDownloadCheck.Location = new System.Drawing.Point(10, 240);
		this.deleteDownloadCheck.Margin = new System.Windows.Forms.Padding(4);
		this.deleteDownloadCheck.Name = StringLookup.GetString(-1399660869);
		this.deleteDownloadCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.deleteDownloadCheck.Properties.Appearance.Options.UseFont = true;
		this.deleteDownloadCheck.Properties.Caption = StringLookup.GetString(-1399660835);
		this.deleteDownloadCheck.Size = new System.Drawing.Size(448, 20);
		this.deleteDownloadCheck.TabIndex = 5;
		// 
		// outputPage 
		// 
		this.outputPage.Controls.Add(this.busyLabel);
		this.outputPage.Controls.Add(this.copyButton);
		this.outputPage.Controls.Add(this.commandFilterEdit);
		this.outputPage.Controls.Add(this.commandFilterLabel);
		this.outputPage.Controls.Add(this.itemList);
		this.outputPage.Name = StringLookup.GetString(-1399660813);
		this.outputPage.Size = new System.Drawing.Size(485, 358);
		this.outputPage.Text = StringLookup.GetString(-1399661054);
		// 
		// busyLabel 
		// 
		this.busyLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.busyLabel.Appearance.Options.UseFont = true;
		this.busyLabel.Location = new System.Drawing.Point(12, 16);
		this.busyLabel.Margin = new System.Windows.Forms.Padding(4);
		this.busyLabel.Name = StringLookup.GetString(-1399661033);
		this.busyLabel.Size = new System.Drawing.Size(184, 16);
		this.busyLabel.TabIndex = 16;
		this.busyLabel.Text = StringLookup.GetString(-1399661015);
		// 
		// copyButton 
		// 
		this.copyButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.copyButton.Appearance.Options.UseFont = true;
		this.copyButton.Location = new System.Drawing.Point(419, 308);
		this.copyButton.Name = StringLookup.GetString(-1399660974);
		this.copyButton.Size = new System.Drawing.Size(42, 25);
		this.copyButton.TabIndex = 15;
		this.copyButton.Text = StringLookup.GetString(-1399670761);
		// 
		// commandFilterEdit 
		// 
		this.commandFilterEdit.Location = new System.Drawing.Point(139, 309);
		this.commandFilterEdit.Margin = new System.Windows.Forms.Padding(4);
		this.commandFilterEdit.Name = StringLookup.GetString(-1399660958);
		this.commandFilterEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.commandFilterEdit.Properties.Appearance.Options.UseFont = true;
		this.commandFilterEdit.Size = new System.Drawing.Size(278, 22);
		this.commandFilterEdit.TabIndex = 14;
		// 
		// commandFilterLabel 
		// 
		this.commandFilterLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.commandFilterLabel.Appearance.Options.UseFont = true;
		this.commandFilterLabel.Location = new System.Drawing.Point(12, 312);
		this.commandFilterLabel.Margin = new System.Windows.Forms.Padding(4);
		this.commandFilterLabel.Name = StringLookup.GetString(-1399660933);
		this.commandFilterLabel.Size = new System.Drawing.Size(105, 16);
		this.commandFilterLabel.TabIndex = 13;
		this.commandFilterLabel.Text = StringLookup.GetString(-1399660644);
		// 
		// itemList 
		// 
		this.itemList.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.itemList.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
		this.itemList.SelectImageList = this.itemImages;
		this.itemList.LeftCaption = StringLookup.GetString(-1399660619);
		this.itemList.Location = new System.Drawing.Point(12, 16);
		this.itemList.Margin = new System.Windows.Forms.Padding(4);
		this.itemList.Name = StringLookup.GetString(-1399660595);
		this.itemList.ReadOnly = false;
		this.itemList.RightCaption = StringLookup.GetString(-1399660580);
		this.itemList.Size = new System.Drawing.Size(449, 281);
		this.itemList.TabIndex = 0;
		this.itemList.AddItemRemovedHandler(new MessageHandler(this.OnItemRemoved));
		this.itemList.AddItemReturnedHandler(new StringOnlyHandler(this.OnItemReturned));
		// 
		// itemImages 
		// 
		this.itemImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		this.itemImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(componentResourceManager.GetObject(StringLookup.GetString(-1399660566))));
		this.itemImages.TransparentColor = System.Drawing.Color.Transparent;
		this.itemImages.Images.SetKeyName(0, StringLookup.GetString(-1399659957));
		// 
		// outputEditor 
		// 
		this.outputEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.outputEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
		this.outputEditor.Location = new System.Drawing.Point(12, 40);
		this.outputEditor.Margin = new System.Windows.Forms.Padding(4);
		this.outputEditor.Name = StringLookup.GetString(-1399660786);
		this.outputEditor.SetReadOnly(true);
		this.outputEditor.Size = new System.Drawing.Size(449, 294);
		this.outputEditor.TabIndex = 2;
		// 
		// miscPage 
		// 
		this.miscPage.Controls.Add(this.miscRestartCheck);
		this.miscPage.Controls.Add(this.miscAuthDatabaseCombo);
		this.miscPage.Controls.Add(this.miscAuthDatabaseLabel);
		this.miscPage.Controls.Add(this.miscAuthCombo);
		this.miscPage.Controls.Add(this.miscAuthLabel);
		this.miscPage.Name = StringLookup.GetString(-1399660776);
		this.miscPage.Size = new System.Drawing.Size(485, 358);
		this.miscPage.Text = StringLookup.GetString(-1399660748);
		// 
		// miscRestartCheck 
		// 
		this.miscRestartCheck.Location = new System.Drawing.Point(10, 14);
		this.miscRestartCheck.Margin = new System.Windows.Forms.Padding(4);
		this.miscRestartCheck.Name = StringLookup.GetString(-1399660729);
		this.miscRestartCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscRestartCheck.Properties.Appearance.Options.UseFont = true;
		this.miscRestartCheck.Properties.Caption = StringLookup.GetString(-1399662306);
		this.miscRestartCheck.Size = new System.Drawing.Size(408, 20);
		this.miscRestartCheck.TabIndex = 0;
		// 
		// miscAuthDatabaseCombo 
		// 
		this.miscAuthDatabaseCombo.Location = new System.Drawing.Point(168, 73);
		this.miscAuthDatabaseCombo.Name = StringLookup.GetString(-1399660700);
		this.miscAuthDatabaseCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscAuthDatabaseCombo.Properties.Appearance.Options.UseFont = true;
		this.miscAuthDatabaseCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscAuthDatabaseCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.miscAuthDatabaseCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.miscAuthDatabaseCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.miscAuthDatabaseCombo.Size = new System.Drawing.Size(263, 22);
		this.miscAuthDatabaseCombo.TabIndex = 4;
		// 
		// miscAuthDatabaseLabel 
		// 
		this.miscAuthDatabaseLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscAuthDatabaseLabel.Appearance.Options.UseFont = true;
		this.miscAuthDatabaseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.miscAuthDatabaseLabel.Location = new System.Drawing.Point(12, 74);
		this.miscAuthDatabaseLabel.Name = StringLookup.GetString(-1399660673);
		this.miscAuthDatabaseLabel.Size = new System.Drawing.Size(152, 20);
		this.miscAuthDatabaseLabel.TabIndex = 3;
		this.miscAuthDatabaseLabel.Text = StringLookup.GetString(-1399661912);
		// 
		// miscAuthCombo 
		// 
		this.miscAuthCombo.Location = new System.Drawing.Point(168, 42);
		this.miscAuthCombo.Name = StringLookup.GetString(-1399661418);
		this.miscAuthCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscAuthCombo.Properties.Appearance.Options.UseFont = true;
		this.miscAuthCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscAuthCombo.Properties.AppearanceDropDown.Options.UseFont = true;
		this.miscAuthCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.miscAuthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.miscAuthCombo.Size = new System.Drawing.Size(199, 22);
		this.miscAuthCombo.TabIndex = 2;
		// 
		// miscAuthLabel 
		// 
		this.miscAuthLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
		this.miscAuthLabel.Appearance.Options.UseFont = true;
		this.miscAuthLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		this.miscAuthLabel.Location = new System.Drawing.Point(12, 43);
		this.miscAuthLabel.Name = StringLookup.GetString(-1399661393);
		this.miscAuthLabel.Size = new System.Drawing.Size(152, 20);
		this.miscAuthLabel.TabIndex = 1;
		this.miscAuthLabel.Text = StringLookup.GetString(-1399661827);
		// 
		// ScanOptionsDialog 
		//
		this.CancelButton = this.FourthButton;
		this.ClientSize = new System.Drawing.Size(650, 438);
		this.HelpButton = true;
		this.Margin = new System.Windows.Forms.Padding(5);
		this.Name = StringLookup.GetString(-1399661376);
		this.Text = StringLookup.GetString(-1399661349);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
		((System.ComponentModel.ISupportInitialize)this.FooterPanel).EndInit();
		this.FooterPanel.ResumeLayout(false);
		this.FirstTabPage.ResumeLayout(false);
		this.FirstTabPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.SidePicture).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ContentPanel).EndInit();
		this.ContentPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.TabControl).EndInit();
		this.TabControl.ResumeLayout(false);
		this.SecondTabPage.ResumeLayout(false);
		this.SecondTabPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.launchModeGroup.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dataPathEdit.Properties).EndInit();
		this.onDemandPage.ResumeLayout(false);
		this.onDemandPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.customOptionsCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.logPathCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandAuthDatabaseCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandAuthCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandModeCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.onDemandRestartCheck.Properties).EndInit();
		this.startupPage.ResumeLayout(false);
		this.startupPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.startupAuthDatabaseCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.startupAuthCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.startupModeCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.startupRestartCheck.Properties).EndInit();
		this.existingServicePage.ResumeLayout(false);
		this.existingServicePage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.mongoPathCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.existingCustomOptionsCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.startServiceCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.detectOwnershipCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.existingAuthDatabaseCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.existingAuthCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.serverNameCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.existingModeCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.existingRestartCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.deleteDownloadCheck.Properties).EndInit();
		this.outputPage.ResumeLayout(false);
		this.outputPage.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.commandFilterEdit.Properties).EndInit();
		this.miscPage.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.miscRestartCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.miscAuthDatabaseCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.miscAuthCombo.Properties).EndInit();
		this.ResumeLayout(false);
	}
}
