/*
 * A settings dialog whose check boxes and combo boxes are wrapped in bindings made by a
 * DialogContext and handed out through getters, plus a closing check that asks registered
 * validators whether the form may close. QueryHandler2 connects a document batch model to a
 * document editor view: Execute binds the options and subscribes two handlers, a load event pushes
 * model state into the view, and a release event unsubscribes both. ItemCollection2 is an
 * ItemGroup built with a fixed title, and RegexParser turns each regex match into a
 * NotificationException result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using MongoDB.Bson;

/// <summary>
/// Only the DialogContext constructor creates bindings; after the parameterless constructor every
/// binding getter returns null.
/// </summary>
internal class SettingsDialog : TabbedOptionsForm, IResultGrid, IFormLayout
{
	private IColumnView _toolBarItem_Records;
	private IColumnView _toolBarItem_Query;
	private CheckBinding _openConnectionBinding;
	private CheckBinding _systemDatabasesBinding;
	private IFieldList _anyComboBox;
	private readonly CheckBinding DefaultConnectionKey;
	private readonly IFieldList _Key_LastActiveConnection;
	private readonly IFieldList _Key_AutoSelectActiveConnection;
	private readonly CheckBinding _Key_RefreshDatabasesTablesAfterNewTabIsOpened;
	/// <summary>
	/// Raised from the FormClosing handler wired in InitializeComponent. With several handlers, the
	/// out value seen is the one set by the last handler invoked, so only that handler decides
	/// whether the close is cancelled.
	/// </summary>
	private event ValidateHandler _validating;
	private IContainer components;
	private CheckEdit _checkBox_OpenConnection;
	private CheckEdit _checkBox_ShowSystemDatabases;
	public XtraTabPage GeneralPage;
	public GroupBox userGroup;
	private CheckEdit checkEdit2;
	private CheckEdit checkEdit3;
	protected CheckEdit extraCheck;
	private ComboBoxEdit _toolBar_ComboBox_Server;
	private LabelControl labelControl3;
	public XtraTabPage ListPage;
	private ComboBoxEdit _comboBox_ConnectionTimeout;
	private LabelControl labelControl1;
	protected CheckEdit listCheck;
	private LabelControl labelControl2;

	public SettingsDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The null check runs before InitializeComponent, so no controls are built for a null context.
	/// The adapters come after InitializeComponent because they wrap controls that must already
	/// exist.
	/// </summary>
	public SettingsDialog(DialogContext initValues)
	{
		if (initValues == null)
		{
			throw new ArgumentNullException("initValues");
		}
		InitializeComponent();
		SetOpenCommand(initValues.CreateCheckAdapter(_checkBox_OpenConnection, null));
		SetCancelCommand(initValues.CreateCheckAdapter(_checkBox_ShowSystemDatabases, null));
		DefaultConnectionKey = initValues.CreateCheckAdapter(extraCheck, null);
		_Key_LastActiveConnection = initValues.CreateComboAdapter(_toolBar_ComboBox_Server, null);
		_Key_AutoSelectActiveConnection = initValues.CreateComboAdapter(_comboBox_ConnectionTimeout, null);
		_Key_RefreshDatabasesTablesAfterNewTabIsOpened = initValues.CreateCheckAdapter(listCheck, null);
		SetState(initValues.CreateSimpleButtonAdapter(okButton));
		SetMode(initValues.CreateSimpleButtonAdapter(cancelButton));
		Text = "Settings for " + Environment.UserName + "@";
	}

	public void Open()
	{
		ShowDialog();
	}

	public new void Close()
	{
		base.Close();
	}

	public IColumnView GetState()
	{
		return _toolBarItem_Records;
	}

	private void SetState(IColumnView value)
	{
		_toolBarItem_Records = value;
	}

	public IColumnView GetMode()
	{
		return _toolBarItem_Query;
	}

	private void SetMode(IColumnView value)
	{
		_toolBarItem_Query = value;
	}

	public CheckBinding ConfirmCommand()
	{
		return _openConnectionBinding;
	}

	private void SetOpenCommand(CheckBinding value)
	{
		_openConnectionBinding = value;
	}

	public CheckBinding CancelCommand()
	{
		return _systemDatabasesBinding;
	}

	private void SetCancelCommand(CheckBinding value)
	{
		_systemDatabasesBinding = value;
	}

	public IFieldList FieldList()
	{
		return _anyComboBox;
	}

	protected void SetSelectedOption(IFieldList value)
	{
		_anyComboBox = value;
	}

	public CheckBinding ExtraOption()
	{
		return DefaultConnectionKey;
	}

	public IFieldList FirstComboValue()
	{
		return _Key_LastActiveConnection;
	}

	public IFieldList SecondComboValue()
	{
		return _Key_AutoSelectActiveConnection;
	}

	public CheckBinding ListOption()
	{
		return _Key_RefreshDatabasesTablesAfterNewTabIsOpened;
	}

	public bool UseCurrentUser()
	{
		return checkEdit3.Checked;
	}

	/// <summary>
	/// Both radio buttons share RadioGroupIndex 95, and setting both keeps exactly one checked. For
	/// example, passing false checks checkEdit2 and clears checkEdit3.
	/// </summary>
	public void UseCurrentUser(bool isChecked)
	{
		checkEdit3.Checked = isChecked;
		checkEdit2.Checked = !isChecked;
	}

	public void AddListener(ValidateHandler handler)
	{
		_validating += handler;
	}

	public void RemoveListener(ValidateHandler handler)
	{
		_validating -= handler;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Every BeginInit or SuspendLayout call at the start is paired with an EndInit or ResumeLayout
	/// at the end. Controls added between the two must stay inside that bracket so layout runs
	/// once.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsDialog));
		GeneralPage = new XtraTabPage();
		_checkBox_OpenConnection = new CheckEdit();
		_checkBox_ShowSystemDatabases = new CheckEdit();
		userGroup = new GroupBox();
		checkEdit2 = new CheckEdit();
		checkEdit3 = new CheckEdit();
		extraCheck = new CheckEdit();
		ListPage = new XtraTabPage();
		listCheck = new CheckEdit();
		_comboBox_ConnectionTimeout = new ComboBoxEdit();
		labelControl1 = new LabelControl();
		_toolBar_ComboBox_Server = new ComboBoxEdit();
		labelControl3 = new LabelControl();
		labelControl2 = new LabelControl();
		((ISupportInitialize)bottomPanel).BeginInit();
		((Control)bottomPanel).SuspendLayout();
		((ISupportInitialize)mainPanel).BeginInit();
		((Control)mainPanel).SuspendLayout();
		((ISupportInitialize)tabHostPanel).BeginInit();
		((Control)tabHostPanel).SuspendLayout();
		((ISupportInitialize)navigationPanel).BeginInit();
		((ISupportInitialize)imageList).BeginInit();
		((ISupportInitialize)tabControl).BeginInit();
		((Control)tabControl).SuspendLayout();
		((Control)contentPage).SuspendLayout();
		((ISupportInitialize)buttonPanel).BeginInit();
		((Control)buttonPanel).SuspendLayout();
		GeneralPage.SuspendLayout();
		((ISupportInitialize)_checkBox_OpenConnection.Properties).BeginInit();
		((ISupportInitialize)_checkBox_ShowSystemDatabases.Properties).BeginInit();
		userGroup.SuspendLayout();
		((ISupportInitialize)checkEdit2.Properties).BeginInit();
		((ISupportInitialize)checkEdit3.Properties).BeginInit();
		((ISupportInitialize)extraCheck.Properties).BeginInit();
		ListPage.SuspendLayout();
		((ISupportInitialize)listCheck.Properties).BeginInit();
		((ISupportInitialize)_comboBox_ConnectionTimeout.Properties).BeginInit();
		((ISupportInitialize)_toolBar_ComboBox_Server.Properties).BeginInit();
		SuspendLayout();
		((Control)bottomPanel).Location = new Point(0, 343);
		((Control)bottomPanel).Size = new Size(623, 50);
		((Control)mainPanel).Size = new Size(623, 343);
		((Control)tabHostPanel).Location = new Point(170, 0);
		((Control)tabHostPanel).Size = new Size(453, 343);
		((Control)navigationPanel).Size = new Size(170, 343);
		imageList.ImageStream = (ImageCollectionStreamer)resources.GetObject("xtraTabControl1.ImageCollection1.ImageStream");
		imageList.Images.SetKeyName(1, "plug_add.gif");
		imageList.Images.SetKeyName(2, "setting_tools.gif");
		imageList.Images.SetKeyName(3, "emotion_smile.gif");
		tabControl.Appearance.Font = new Font("Segoe UI", 10f);
		tabControl.Appearance.Options.UseFont = true;
		tabControl.AppearancePage.Header.Font = new Font("Segoe UI", 10f);
		tabControl.AppearancePage.Header.Options.UseFont = true;
		((Control)tabControl).Size = new Size(453, 343);
		tabControl.TabPages.AddRange(new XtraTabPage[] { GeneralPage, ListPage });
		tabControl.Controls.SetChildIndex(ListPage, 0);
		tabControl.Controls.SetChildIndex(GeneralPage, 0);
		tabControl.Controls.SetChildIndex(contentPage, 0);
		contentPage.Controls.Add(extraCheck);
		contentPage.Controls.Add(userGroup);
		contentPage.Controls.Add(_checkBox_ShowSystemDatabases);
		contentPage.ImageIndex = 2;
		contentPage.Size = new Size(453, 318);
		contentPage.Text = "Options";
		((Control)buttonPanel).Location = new Point(317, 2);
		((Control)buttonPanel).Size = new Size(306, 48);
		((BaseStyleControl)okButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)okButton).Appearance.Options.UseFont = true;
		((BaseButton)okButton).DialogResult = DialogResult.None;
		((Control)okButton).Location = new Point(57, 11);
		((BaseControl)okButton).LookAndFeel.SkinName = "The Asphalt World";
		((BaseStyleControl)cancelButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
		((Control)cancelButton).Location = new Point(138, 11);
		((BaseStyleControl)helpButton).Appearance.Font = new Font("Segoe UI", 10f);
		((BaseStyleControl)helpButton).Appearance.Options.UseFont = true;
		((Control)helpButton).Location = new Point(219, 11);
		GeneralPage.Controls.Add(_checkBox_OpenConnection);
		GeneralPage.ImageIndex = 2;
		GeneralPage.Name = "general";
		GeneralPage.Size = new Size(312, 243);
		GeneralPage.Text = "General";
		_checkBox_OpenConnection.Location = new Point(12, 12);
		_checkBox_OpenConnection.Name = "checkBox_OpenConnection";
		_checkBox_OpenConnection.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		_checkBox_OpenConnection.Properties.Appearance.Options.UseFont = true;
		_checkBox_OpenConnection.Properties.Caption = "Open Connection on Start";
		_checkBox_OpenConnection.Size = new Size(329, 21);
		_checkBox_OpenConnection.TabIndex = 8;
		_checkBox_ShowSystemDatabases.Location = new Point(12, 12);
		_checkBox_ShowSystemDatabases.Name = "checkBox_ShowSystemDatabases";
		_checkBox_ShowSystemDatabases.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		_checkBox_ShowSystemDatabases.Properties.Appearance.Options.UseFont = true;
		_checkBox_ShowSystemDatabases.Properties.Caption = "Show System Databases";
		_checkBox_ShowSystemDatabases.Size = new Size(329, 21);
		_checkBox_ShowSystemDatabases.TabIndex = 9;
		userGroup.BackColor = SystemColors.ControlLightLight;
		userGroup.Controls.Add(checkEdit2);
		userGroup.Controls.Add(checkEdit3);
		userGroup.Font = new Font("Segoe UI", 10f);
		userGroup.Location = new Point(12, 108);
		userGroup.Name = "groupBox1";
		userGroup.Size = new Size(429, 81);
		userGroup.TabIndex = 18;
		userGroup.TabStop = false;
		userGroup.Text = "Server Manager: ";
		checkEdit2.Location = new Point(6, 49);
		checkEdit2.Name = "checkEdit2";
		checkEdit2.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		checkEdit2.Properties.Appearance.Options.UseFont = true;
		checkEdit2.Properties.Caption = "Show Popup after Login";
		checkEdit2.Properties.CheckStyle = CheckStyles.Radio;
		checkEdit2.Properties.RadioGroupIndex = 95;
		checkEdit2.Size = new Size(415, 21);
		checkEdit2.TabIndex = 17;
		checkEdit2.TabStop = false;
		checkEdit3.EditValue = true;
		checkEdit3.Location = new Point(6, 22);
		checkEdit3.Name = "checkEdit3";
		checkEdit3.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		checkEdit3.Properties.Appearance.Options.UseFont = true;
		checkEdit3.Properties.Caption = "Show Popup After Server Has Changed";
		checkEdit3.Properties.CheckStyle = CheckStyles.Radio;
		checkEdit3.Properties.RadioGroupIndex = 95;
		checkEdit3.Size = new Size(415, 21);
		checkEdit3.TabIndex = 16;
		extraCheck.Location = new Point(12, 195);
		extraCheck.Name = "_checkEdit_ActivateObjectTreeOnQueryExecute";
		extraCheck.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		extraCheck.Properties.Appearance.Options.UseFont = true;
		extraCheck.Properties.Caption = "Activate Tree and Select After Query Execution";
		extraCheck.Size = new Size(329, 21);
		extraCheck.TabIndex = 19;
		ListPage.Controls.Add(labelControl2);
		ListPage.Controls.Add(listCheck);
		ListPage.Controls.Add(_comboBox_ConnectionTimeout);
		ListPage.Controls.Add(labelControl1);
		ListPage.Controls.Add(_toolBar_ComboBox_Server);
		ListPage.Controls.Add(labelControl3);
		ListPage.ImageIndex = 3;
		ListPage.Name = StringLookup.GetString(-1399668708);
		ListPage.Size = new Size(453, 318);
		ListPage.Text = StringLookup.GetString(-1399668694);
		listCheck.Location = new Point(10, 71);
		listCheck.Name = "_checkEdit_ARA";
		listCheck.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		listCheck.Properties.Appearance.Options.UseFont = true;
		listCheck.Properties.Caption = "Activate Tree and Select After New Tab Pages Is Opened";
		listCheck.Size = new Size(431, 21);
		listCheck.TabIndex = 9;
		_comboBox_ConnectionTimeout.Location = new Point(115, 43);
		_comboBox_ConnectionTimeout.Name = "_checkEdit_hdhd";
		_comboBox_ConnectionTimeout.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		_comboBox_ConnectionTimeout.Properties.Appearance.Options.UseFont = true;
		_comboBox_ConnectionTimeout.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10f);
		_comboBox_ConnectionTimeout.Properties.AppearanceDropDown.Options.UseFont = true;
		_comboBox_ConnectionTimeout.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		_comboBox_ConnectionTimeout.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		_comboBox_ConnectionTimeout.Size = new Size(57, 25);
		_comboBox_ConnectionTimeout.TabIndex = 5;
		_comboBox_ConnectionTimeout.Visible = false;
		labelControl1.Appearance.Font = new Font("Segoe UI", 10f);
		labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
		labelControl1.Location = new Point(12, 45);
		labelControl1.Name = "labelControl1";
		labelControl1.Size = new Size(88, 20);
		labelControl1.TabIndex = 4;
		labelControl1.Text = "Connection Timeout:";
		labelControl1.Visible = false;
		_toolBar_ComboBox_Server.Location = new Point(115, 12);
		_toolBar_ComboBox_Server.Name = "_toolBar_ComboBox_Server";
		_toolBar_ComboBox_Server.Properties.Appearance.Font = new Font("Segoe UI", 10f);
		_toolBar_ComboBox_Server.Properties.Appearance.Options.UseFont = true;
		_toolBar_ComboBox_Server.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10f);
		_toolBar_ComboBox_Server.Properties.AppearanceDropDown.Options.UseFont = true;
		_toolBar_ComboBox_Server.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		_toolBar_ComboBox_Server.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		_toolBar_ComboBox_Server.Size = new Size(125, 25);
		_toolBar_ComboBox_Server.TabIndex = 3;
		labelControl3.Appearance.Font = new Font("Segoe UI", 10f);
		labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
		labelControl3.Location = new Point(12, 14);
		labelControl3.Name = "labelControl3";
		labelControl3.Size = new Size(88, 20);
		labelControl3.TabIndex = 2;
		labelControl3.Text = "Select Theme:";
		labelControl2.Appearance.Font = new Font("Segoe UI", 10f);
		labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
		labelControl2.Location = new Point(12, 296);
		labelControl2.Name = "labelControl2";
		labelControl2.Size = new Size(429, 20);
		labelControl2.TabIndex = 14;
		labelControl2.Text = "Select Theme:";
		CancelButton = (IButtonControl)cancelButton;
		ClientSize = new Size(623, 393);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		Name = "frmView";
		StartPosition = FormStartPosition.CenterParent;
		Text = "Settings for";
		FormClosing += (sender, e) =>
		{
			if (_validating != null)
			{
				_validating(out bool valid);
				e.Cancel = !valid;
			}
		};
		((ISupportInitialize)bottomPanel).EndInit();
		((Control)bottomPanel).ResumeLayout(false);
		((ISupportInitialize)mainPanel).EndInit();
		((Control)mainPanel).ResumeLayout(false);
		((ISupportInitialize)tabHostPanel).EndInit();
		((Control)tabHostPanel).ResumeLayout(false);
		((ISupportInitialize)navigationPanel).EndInit();
		((ISupportInitialize)imageList).EndInit();
		((ISupportInitialize)tabControl).EndInit();
		((Control)tabControl).ResumeLayout(false);
		((Control)contentPage).ResumeLayout(false);
		((ISupportInitialize)buttonPanel).EndInit();
		((Control)buttonPanel).ResumeLayout(false);
		GeneralPage.ResumeLayout(false);
		((ISupportInitialize)_checkBox_OpenConnection.Properties).EndInit();
		((ISupportInitialize)_checkBox_ShowSystemDatabases.Properties).EndInit();
		userGroup.ResumeLayout(false);
		((ISupportInitialize)checkEdit2.Properties).EndInit();
		((ISupportInitialize)checkEdit3.Properties).EndInit();
		((ISupportInitialize)extraCheck.Properties).EndInit();
		ListPage.ResumeLayout(false);
		((ISupportInitialize)listCheck.Properties).EndInit();
		((ISupportInitialize)_comboBox_ConnectionTimeout.Properties).EndInit();
		((ISupportInitialize)_toolBar_ComboBox_Server.Properties).EndInit();
		ResumeLayout(false);
	}
}

/// <summary>
/// Both constructors pass the same looked-up title to ItemGroup and differ only in the collection
/// type they accept.
/// </summary>
internal sealed class ItemCollection2 : ItemGroup
{
	internal ItemCollection2(IEnumerable<MenuNode> values)
		: base(StringLookup.GetString(-1399657579), values)
	{
	}

	internal ItemCollection2(MenuNode[] values)
		: base(StringLookup.GetString(-1399657579), values)
	{
	}
}

/// <summary>
/// _model and _view stay null until Execute runs, so the handlers below must not fire before it.
/// </summary>
internal sealed class QueryHandler2 : ICommandHandler
{
	private IDocumentBatch2 _model;

	private IDocumentEditor4 _view;

	public QueryHandler2()
	{
	}

	/// <summary>
	/// Calling Execute again on the same batch subscribes the handlers a second time, and the view
	/// is then updated twice per event.
	/// </summary>
	public void Execute(IDocumentBatch2 dataGroupModel, IDocumentEditor4 dataGroupView)
	{
		if (dataGroupModel == null)
		{
			throw new ArgumentNullException("dataGroupModel");
		}
		if (dataGroupView == null)
		{
			throw new ArgumentNullException("dataGroupView");
		}
		_model = dataGroupModel;
		_view = dataGroupView;
		BindingExtensions22.BindOptions(_model.GetOptions(), _view.GetToolbar());
		_model.Attach(new ChangeObserver(GenerateColumnHeaders));
		_model.AddResetAllHandler(new ResetAllHandler(HandleDataGroupModelSortOptionsChange));
	}

	/// <summary>
	/// Loaded pushes the batch's options, name, count and documents into the view; Released unhooks
	/// both handlers so the closed batch no longer reaches this view. Any other kind throws.
	/// </summary>
	private void GenerateColumnHeaders(ContextHolder10 context)
	{
		switch (context.GetWorkspace())
		{
		case BatchChangeKind.Loaded:
		{
			IDocumentEditor4 view = _view;
			// A new options object is built from the current model on each load, so the view
			// always gets a fresh snapshot.
			ExportOptions2 options = new ExportOptions2();
			options.SetTrimValues(_model.IsReady());
			options.SetWriteBom(_model.IsClosed());
			options.SetQuoteAll(_model.IsConnected());
			options.SetKind(_model.GetPlatform());
			options.SetTimeMode(_model.GetCursor());
			options.SetMode(ProjectionToArangoDB(_model.GetResult()));
			options.SetLevel(SortOptionsTypeToInternalType(_model.GetCredentials()));
			view.ApplySettings(options);
			_view.SetFont(_model.GetName(), _model.GetCount());
			_view.LoadDocuments((IEnumerable<BsonDocument>)_model.GetDocuments2(), _model.IsEnabled());
			break;
		}
		case BatchChangeKind.Released:
			// A freshly created delegate is equal to the subscribed one because it has the same
			// target and method, so removal succeeds.
			_model.Detach(new ChangeObserver(GenerateColumnHeaders));
			_model.RemoveResetAllHandler(new ResetAllHandler(HandleDataGroupModelSortOptionsChange));
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	/// <summary>
	/// Any value outside the three listed throws, and this also aborts the Loaded update that
	/// called it.
	/// </summary>
	private static SortOrder ProjectionToArangoDB(SortMode analyzerProjection)
	{
		return analyzerProjection switch
		{
			SortMode.Unsorted => SortOrder.Unsorted,
			SortMode.Name => SortOrder.Name,
			SortMode.ProjectionAndName => SortOrder.ProjectionAndName,
			_ => throw new ArgumentOutOfRangeException("analyzerProjection", analyzerProjection, null),
		};
	}

	/// <summary>
	/// Unlike ProjectionToArangoDB, an unlisted value falls back to CursorMode.EasternArabic
	/// instead of throwing.
	/// </summary>
	private static CursorMode SortOptionsTypeToInternalType(CredentialSet a)
	{
		return a switch
		{
			CredentialSet.KeepEasternArabic => CursorMode.EasternArabic,
			CredentialSet.KeepStandard => CursorMode.Standard,
			CredentialSet.KeepBoth => CursorMode.Both,
			_ => CursorMode.EasternArabic,
		};
	}

	/// <summary>
	/// A reset refreshes only the name and count; the documents already loaded in the view are left
	/// unchanged.
	/// </summary>
	private void HandleDataGroupModelSortOptionsChange()
	{
		_view.SetFont(_model.GetName(), _model.GetCount());
	}
}

internal sealed class RegexParser : TextPatternMatcher
{
	public RegexParser()
		: base("Error", false)
	{
	}

	/// <summary>
	/// The whole matched text, match.Value, becomes the exception's argument; capture groups are
	/// ignored.
	/// </summary>
	protected override NamedItem3 CreateResult(Match match)
	{
		return new NotificationException(match.Value);
	}
}
