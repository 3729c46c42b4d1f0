using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using FastColoredTextBoxNS;

internal partial class ThemedForm : Form
{
	/// <summary>
	/// Runs InitializeComponent, then switches scaling to DPI at a 96 dpi baseline. It also copies
	/// defaultFontSize into the static fontSize, so building any new ThemedForm replaces a size set
	/// earlier through SetFontSize for every form.
	/// </summary>
	public ThemedForm()
	{
		this.InitializeComponent();
		base.AutoScaleDimensions = new SizeF(96f, 96f);
		base.AutoScaleMode = AutoScaleMode.Dpi;
		ThemedForm.fontSize = ThemedForm.defaultFontSize;
	}

	/// <summary>
	/// Control.Invoke runs the delegate on the thread that owns this form's window handle and
	/// blocks the caller until it returns. The args array is passed through as the delegate's
	/// parameters.
	/// </summary>
	public void InvokeDelegate(Delegate method, params object[] args)
	{
		base.Invoke(method, args);
	}

	/// <summary>
	/// base.OnLoad runs first and raises the Load event. Controls that Load handlers add are
	/// therefore already in the tree when the recursive theme pass walks it.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		this.ApplyCurrentTheme();
	}

	/// <summary>
	/// F1 is consumed (returns true) only when a subclass overrides GetPreferredHeight to return
	/// something other than -1. Otherwise the key goes through normal command-key processing.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		bool result;
		if (keyData == Keys.F1 && this.GetPreferredHeight() != -1)
		{
			this.ShowHelp();
			result = true;
		}
		else
		{
			result = base.ProcessCmdKey(ref msg, keyData);
		}
		return result;
	}

	protected void HelpItemClicked(object sender, EventArgs e)
	{
		this.ShowHelp();
	}

	/// <summary>
	/// -1 means no help. A subclass returns any other value to enable F1, the help item and the
	/// caption help button, and that value is passed to HelpLauncher.ShowTopicHelp.
	/// </summary>
	protected virtual int GetPreferredHeight()
	{
		return -1;
	}

	/// <summary>
	/// All three help entry points call this method (F1, HelpItemClicked and the HelpButtonClicked
	/// handler), so this check alone decides whether help opens.
	/// </summary>
	private void ShowHelp()
	{
		if (this.GetPreferredHeight() != -1)
		{
			HelpLauncher.ShowTopicHelp(this, this.GetPreferredHeight());
		}
	}

	// Message kept until a form shows it with TakePendingMessage.
	private static string pendingMessage;

	public static void SetPendingMessage(string message)
	{
		ThemedForm.pendingMessage = message;
	}

	/// <summary>
	/// Read-and-clear: a message set once is returned to the first caller only. Later calls return
	/// null until SetPendingMessage runs again.
	/// </summary>
	protected static string TakePendingMessage()
	{
		string message = ThemedForm.pendingMessage;
		ThemedForm.pendingMessage = null;
		return message;
	}

	/// <summary>
	/// Affects only forms constructed afterwards, because the constructor is what copies this value
	/// into fontSize.
	/// </summary>
	public static void SetDefaultFontSize(int size)
	{
		ThemedForm.defaultFontSize = size;
	}

	/// <summary>
	/// Although this is an instance method, it writes a static flag. It therefore switches the
	/// feature for all forms, and the static IsFeatureEnabled reads it back.
	/// </summary>
	public void SetFeatureEnabled(bool enabled)
	{
		ThemedForm.featureEnabled = enabled;
	}

	public static void PrepareControl(Control control)
	{
	}

	/// <summary>
	/// Maps a skin name to both a PlatformKind and a global DevExpress skin style, using exact,
	/// case-sensitive string equality. The first name selects Light with the DevExpress skin, and
	/// either of the next two selects Dark. A null or unrecognised name reaches the last else. Open
	/// forms are not restyled here; ApplyTheme or ApplyCurrentTheme must run afterwards to recolour
	/// them.
	/// </summary>
	public static void ApplySkin(string skinName)
	{
		if (!(skinName == StringLookup.GetString(-1399672552)))
		{
			if (skinName == StringLookup.GetString(-1399672531) || skinName == StringLookup.GetString(-1399672528))
			{
				ThemedForm.currentKind = PlatformKind.Dark;
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.Office2019Black);
			}
			else if (skinName == StringLookup.GetString(-1399672508))
			{
				ThemedForm.currentKind = PlatformKind.Blue;
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.Blue);
			}
			else if (skinName == StringLookup.GetString(-1399672497))
			{
				ThemedForm.currentKind = PlatformKind.Caramel;
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.Caramel);
			}
			else if (skinName == StringLookup.GetString(-1399672483))
			{
				ThemedForm.currentKind = PlatformKind.Yellow;
				DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.MoneyTwins);
			}
			else
			{
				// Only the kind changes here and the active skin style is left as it was. The
				// skin-based colour getters keep returning the previous skin's colours, while the
				// Dark-only branches treat the form as light.
				ThemedForm.currentKind = PlatformKind.Light;
			}
		}
		else
		{
			ThemedForm.currentKind = PlatformKind.Light;
			DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.DevExpress);
		}
	}

	public void ApplyCurrentTheme()
	{
		ThemedForm.ApplyTheme(this, true);
	}

	/// <summary>
	/// The type checks are separate ifs, not else-ifs, so a control matching several of them
	/// receives every matching change. For example, a TableLayoutPanel derives from Panel and so
	/// also gets the Panel ForeColor. Children are themed depth-first before the control's own
	/// IRefreshable4.ApplyTheme hook runs, so that hook can override what was set on its children.
	/// </summary>
	public static void ApplyTheme(Control control, bool recursive)
	{
		ThemedForm.PrepareControl(control);
		// Read once per call from the active skin and reused for every container type below.
		Color backColor = ThemedForm.GetWindowColor();
		Form form;
		if (null != (form = (control as Form)))
		{
			form.BackColor = backColor;
		}
		PanelControl panelControl;
		if (null != (panelControl = (control as PanelControl)))
		{
			panelControl.BackColor = backColor;
			panelControl.ForeColor = ThemedForm.GetTextColor();
		}
		Panel panel;
		if (null != (panel = (control as Panel)))
		{
			panel.BackColor = backColor;
			panel.ForeColor = ThemedForm.GetTextColor();
		}
		TableLayoutPanel tableLayoutPanel;
		if (null != (tableLayoutPanel = (control as TableLayoutPanel)))
		{
			tableLayoutPanel.BackColor = backColor;
		}
		XtraTabControl xtraTabControl;
		if (null != (xtraTabControl = (control as XtraTabControl)))
		{
			xtraTabControl.Appearance.BackColor = backColor;
			xtraTabControl.BackColor = backColor;
			// The paint style is set when the header is True or Default, and skipped only when the
			// header is explicitly hidden.
			if (xtraTabControl.ShowTabHeader != DevExpress.Utils.DefaultBoolean.False)
			{
				xtraTabControl.PaintStyleName = StringLookup.GetString(-1399672465);
			}
		}
		SeparatorLine separatorLine;
		if (null != (separatorLine = (control as SeparatorLine)))
		{
			separatorLine.BackColor = backColor;
			separatorLine.SetLineColor(ThemedForm.GetSeparatorColor());
		}
		GroupBox groupBox;
		if (null != (groupBox = (control as GroupBox)))
		{
			groupBox.BackColor = backColor;
			groupBox.ForeColor = ThemedForm.GetTextColor();
		}
		HyperlinkLabelControl hyperlinkLabelControl;
		// Only links still at the stock ControlText colour are recoloured, so links given an
		// explicit colour keep it.
		if (null != (hyperlinkLabelControl = (control as HyperlinkLabelControl)) && hyperlinkLabelControl.Appearance.LinkColor == SystemColors.ControlText)
		{
			hyperlinkLabelControl.Appearance.LinkColor = ThemedForm.GetTextColor();
			hyperlinkLabelControl.Appearance.VisitedColor = ThemedForm.GetTextColor();
		}
		LabelControl labelControl;
		if (null != (labelControl = (control as LabelControl)))
		{
			labelControl.Appearance.ForeColor = ThemedForm.GetTextColor();
			labelControl.AppearanceDisabled.ForeColor = ThemedForm.GetGrayTextColor();
		}
		SimpleButton simpleButton;
		if (null != (simpleButton = (control as SimpleButton)))
		{
			// Buttons, editors and tree lists are pointed at the global active skin name, so they
			// follow the most recent ApplySkin call.
			simpleButton.LookAndFeel.SetSkinStyle(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
		}
		BaseEdit baseEdit;
		if (null != (baseEdit = (control as BaseEdit)))
		{
			baseEdit.LookAndFeel.SetSkinStyle(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
		}
		TreeList treeList;
		if (null != (treeList = (control as TreeList)))
		{
			treeList.LookAndFeel.SetSkinStyle(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
		}
		XtraTabPage xtraTabPage;
		if (null != (xtraTabPage = (control as XtraTabPage)))
		{
			xtraTabPage.BackColor = backColor;
			xtraTabPage.ForeColor = ThemedForm.GetTextColor();
		}
		UserControl userControl;
		if (null != (userControl = (control as UserControl)))
		{
			// Transparent lets the parent's themed background show through user controls instead
			// of giving them a colour of their own.
			userControl.BackColor = Color.Transparent;
		}
		FastColoredTextBox fastColoredTextBox;
		if (null != (fastColoredTextBox = (control as FastColoredTextBox)))
		{
			ThemedForm.ThemeTextBox(fastColoredTextBox);
		}
		// When recursive is false, only this control is themed and its children keep their current
		// colours.
		if (recursive)
		{
			foreach (object obj in control.Controls)
			{
				ThemedForm.ApplyTheme((Control)obj, true);
			}
		}
		IRefreshable4 refreshable;
		if (null != (refreshable = (control as IRefreshable4)))
		{
			refreshable.ApplyTheme();
		}
	}

	public static PlatformKind GetPlatformKind()
	{
		return ThemedForm.currentKind;
	}

	/// <summary>
	/// Text colour always comes from the skin. Only Dark uses the skin's window colour for both the
	/// text area and the indent strip, while every other kind uses fixed White and WhiteSmoke. The
	/// line-number colour is Teal in both branches.
	/// </summary>
	public static void ThemeTextBox(FastColoredTextBox textBox)
	{
		textBox.ForeColor = ThemedForm.GetTextColor();
		if (ThemedForm.currentKind == PlatformKind.Dark)
		{
			Color windowColor = ThemedForm.GetWindowColor();
			textBox.BackColor = windowColor;
			textBox.IndentBackColor = windowColor;
			textBox.LineNumberColor = Color.Teal;
		}
		else
		{
			textBox.BackColor = Color.White;
			textBox.IndentBackColor = Color.WhiteSmoke;
			textBox.LineNumberColor = Color.Teal;
		}
	}

	/// <summary>
	/// Looks up a named colour in the common skin of the default look-and-feel at call time, so the
	/// result follows the skin currently active rather than currentKind.
	/// </summary>
	public static Color GetTextColor()
	{
		return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default).Colors[StringLookup.GetString(-1399672462)];
	}

	public static Color GetGrayTextColor()
	{
		return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default).Colors[StringLookup.GetString(-1399671156)];
	}

	public static Color GetWindowColor()
	{
		return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default).Colors[StringLookup.GetString(-1399671137)];
	}

	/// <summary>
	/// In Dark the editor background follows the skin's window colour. Unlike GetCodeBackColor, it
	/// is not a fixed value.
	/// </summary>
	public static Color GetEditorBackColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return Color.White;
		}
		return ThemedForm.GetWindowColor();
	}

	public static Color GetEditorForeColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return SystemColors.ControlText;
		}
		return ThemedForm.GetTextColor();
	}

	/// <summary>
	/// A fixed colour independent of the skin. Dark gives ARGB (255, 40, 41, 35), and every other
	/// kind, including Blue, Caramel and Yellow, gives White.
	/// </summary>
	public static Color GetCodeBackColor()
	{
		if (ThemedForm.currentKind != PlatformKind.Dark)
		{
			return Color.White;
		}
		return Color.FromArgb(255, 40, 41, 35);
	}

	public static Color GetControlColor()
	{
		return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default).Colors[StringLookup.GetString(-1399671123)];
	}

	public static Color GetSeparatorColor()
	{
		return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default).Colors[StringLookup.GetString(-1399671107)];
	}

	/// <summary>
	/// Like the link and info colours, this only distinguishes Dark from every other kind; the two
	/// values are fixed ARGB colours.
	/// </summary>
	public static Color GetEmphasisColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return Color.FromArgb(255, 249, 36, 114);
		}
		return Color.FromArgb(255, 255, 111, 58);
	}

	public static Color GetLinkColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return Color.Blue;
		}
		return Color.FromArgb(255, 28, 156, 255);
	}

	/// <summary>
	/// Returns the same colours as GetLinkColor in both branches.
	/// </summary>
	public static Color GetInfoColor()
	{
		if (ThemedForm.GetPlatformKind() != PlatformKind.Dark)
		{
			return Color.Blue;
		}
		return Color.FromArgb(255, 28, 156, 255);
	}

	public int GetFontSize()
	{
		return ThemedForm.fontSize;
	}

	/// <summary>
	/// Writes the static size shared by all forms, and is skipped when the value is unchanged. The
	/// next ThemedForm constructed resets it to defaultFontSize.
	/// </summary>
	public void SetFontSize(int size)
	{
		if (ThemedForm.fontSize == size)
		{
			return;
		}
		ThemedForm.fontSize = size;
	}

	public static bool IsFeatureEnabled()
	{
		return ThemedForm.featureEnabled;
	}

	/// <summary>
	/// The components container is disposed only on an explicit Dispose call (disposing true), not
	/// from the finalizer path.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Sets the initial client size and name, and hooks the caption help button. Setting Cancel to
	/// true on that event stops WinForms from entering its help-cursor mode after ShowHelp has run.
	/// </summary>
	private void InitializeComponent()
	{
		base.SuspendLayout();
		base.ClientSize = new Size(295, 209);
		base.Name = StringLookup.GetString(-1399671082);
		base.HelpButtonClicked += delegate(object sender, CancelEventArgs e)
		{
			this.ShowHelp();
			e.Cancel = true;
		};
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Evaluated once per instance: false while the form is hosted in the Visual Studio designer
	/// and true when the application runs.
	/// </summary>
	protected readonly bool isRuntime = LicenseManager.UsageMode == LicenseUsageMode.Runtime;

	/// <summary>
	/// Shared by every form and holds the enum's default value until ApplySkin first runs; every
	/// Dark check reads this field.
	/// </summary>
	private static PlatformKind currentKind;

	private static int fontSize;

	private IContainer components;

	/// <summary>
	/// Starts at 12 until SetDefaultFontSize changes it.
	/// </summary>
	private static int defaultFontSize = 12;

	private static bool featureEnabled = false;
}

/// <summary>
/// Adds nothing to its base type; the constructor passes the name straight to NamedItem3.
/// </summary>
internal sealed class NamedTextItem : NamedItem3
{
	public NamedTextItem(string name) : base(name)
	{
	}
}

/// <summary>
/// Suspends redraw of the control on construction and resumes it on Dispose, so it is meant to wrap
/// a block of updates in a using statement.
/// </summary>
internal sealed class ControlScope : IDisposable
{
	public ControlScope(Control control)
	{
		this.control = control;
		WindowRedrawHelper.SuspendRedraw(this.control);
	}

	public void Dispose()
	{
		// The disposed flag makes a second Dispose harmless, so ResumeRedraw runs at most once for
		// each SuspendRedraw.
		if (!this.disposed)
		{
			WindowRedrawHelper.ResumeRedraw(this.control);
			this.disposed = true;
		}
	}

	private readonly Control control;

	private bool disposed;
}

/// <summary>
/// Rejects a null registry at construction and keeps the reference for the life of the holder.
/// </summary>
internal sealed class HostHolder
{
	public HostHolder(IConverterRegistry registry)
	{
		if (registry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399415584));
		}
		this.registry = registry;
	}

	private readonly IConverterRegistry registry;
}

internal sealed class MainPresenter2 : RequiredPair<IPageArchive, IConnectionPanel>, IShell, IBindingSource<IPageArchive, IConnectionPanel>
{
	/// <summary>
	/// base(model, view) runs before these null checks. Afterwards GetFirst is the model and
	/// GetSecond is the view. The model's open, close and index handlers are registered first;
	/// these are the handlers that the Finished step later removes.
	/// </summary>
	public MainPresenter2(IPageArchive model, IConnectionPanel view) : base(model, view)
	{
		if (model == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399658101));
		}
		if (view == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399658082));
		}
		this.GetFirst().AddOpenHandler(new ResourceCallback(this.OnArchiveStep));
		this.GetFirst().AddCloseHandler(new StatusHandler(this.OnLoginChanged));
		this.GetFirst().AddIndexHandler(new NameHandler2(this.OnHostChanged));
		// Each BindOptions call pairs a model path with a view list, and each BindEditor call
		// below pairs a model item or name with a view editor.
		BindingExtensions22.BindOptions(this.GetFirst().GetFirstPath(), this.GetSecond().GetFirstList());
		BindingExtensions22.BindOptions(this.GetFirst().GetSecondPath(), this.GetSecond().GetSecondList());
		BindingExtensions22.BindOptions(this.GetFirst().GetFourthPath(), this.GetSecond().GetFourthList());
		BindingExtensions22.BindOptions(this.GetFirst().GetThirdPath(), this.GetSecond().GetThirdList());
		BindingExtensions3.BindEditor(this.GetFirst().GetFirstItem(), this.GetSecond().GetRoleSelector());
		BindingExtensions3.BindEditor(this.GetFirst().GetFirstName(), this.GetSecond().GetHostBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetSecondName(), this.GetSecond().GetPortBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetSecondItem(), this.GetSecond().GetFirstField());
		BindingExtensions3.BindEditor(this.GetFirst().GetThirdItem(), this.GetSecond().GetSecondField());
		// Several fields are given item lists from GetNames or GetTags right after being bound. Of
		// these, only the eighth and ninth fields are given lists again by UpdateView, from
		// GetFirstList and GetSecondList.
		this.GetSecond().GetSecondField().SetItems(this.GetFirst().GetNames());
		BindingExtensions3.BindEditor(this.GetFirst().GetFourthItem(), this.GetSecond().GetThirdField());
		this.GetSecond().GetThirdField().SetItems(this.GetFirst().GetTags());
		BindingExtensions3.BindEditor(this.GetFirst().GetThirdName(), this.GetSecond().GetUserBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetFifthItem(), this.GetSecond().GetFourthField());
		BindingExtensions3.BindEditor(this.GetFirst().GetSixthItem(), this.GetSecond().GetFifthField());
		this.GetSecond().GetFifthField().SetItems(this.GetFirst().GetNames());
		BindingExtensions3.BindEditor(this.GetFirst().GetSeventhItem(), this.GetSecond().GetSixthField());
		this.GetSecond().GetSixthField().SetItems(this.GetFirst().GetTags());
		BindingExtensions3.BindEditor(this.GetFirst().GetFourthName(), this.GetSecond().GetPasswordBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetFifthName(), this.GetSecond().GetDatabaseBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetEighthItem(), this.GetSecond().GetSeventhField());
		BindingExtensions3.BindEditor(this.GetFirst().GetNinthItem(), this.GetSecond().GetEighthField());
		this.GetSecond().GetEighthField().SetItems(this.GetFirst().GetFirstList());
		BindingExtensions3.BindEditor(this.GetFirst().GetTenthItem(), this.GetSecond().GetNinthField());
		this.GetSecond().GetNinthField().SetItems(this.GetFirst().GetSecondList());
		BindingExtensions3.BindEditor(this.GetFirst().GetSixthName(), this.GetSecond().GetStatusBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetEleventhItem(), this.GetSecond().GetTenthField());
		this.GetSecond().GetTenthField().SetItems(this.GetFirst().GetNames());
		BindingExtensions3.BindEditor(this.GetFirst().GetTwelfthItem(), this.GetSecond().GetEleventhField());
		this.GetSecond().GetEleventhField().SetItems(this.GetFirst().GetTags());
		BindingExtensions3.BindEditor(this.GetFirst().GetSeventhName(), this.GetSecond().GetListBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetEighthName(), this.GetSecond().GetFilterBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetNinthName(), this.GetSecond().GetStartupOptionsBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetTenthName(), this.GetSecond().GetTreeBox());
		BindingExtensions3.BindEditor(this.GetFirst().GetThirteenthItem(), this.GetSecond().GetTwelfthField());
		this.GetSecond().GetTwelfthField().SetItems(this.GetFirst().GetNames());
		BindingExtensions3.BindEditor(this.GetFirst().GetFourteenthItem(), this.GetSecond().GetThirteenthField());
		this.GetSecond().GetThirteenthField().SetItems(this.GetFirst().GetTags());
		BindingExtensions3.BindEditor(this.GetFirst().GetFifteenthItem(), this.GetSecond().GetToolbar());
		BindingExtensions22.BindOptions(this.GetFirst().GetStreamPath(), this.GetSecond().GetMainList());
		this.GetFirst().AddHandler(new NameHandler3(this.OnMessage));
		this.GetSecond().AddConnectHandler(new MessageHandler4(this.OnNameEntered));
		this.GetSecond().AddRefreshHandler(new NameHandler(this.OnTagEntered));
		// This anonymous handler keeps no reference, so it cannot be unregistered the way the
		// Finished step removes the named handlers.
		this.GetFirst().AddEntryHandler(new SignalCallback(delegate()
		{
			this.GetSecond().ShowBusy();
		}));
		this.GetFirst().AddSaveHandler(new SignalCallback(this.RefreshLists));
		this.GetSecond().AddSelectHandler(new ProgressHandler(this.OnViewSelected));
		this.GetSecond().GetRoleSelector().AddRoleChangedHandler(new RoleChangedHandler2(this.OnRoleChanged));
		this.GetSecond().GetThirdList().AddChangeHandler(new ValueChangedCallback(this.OnColumnsChanged));
	}

	/// <summary>
	/// Runs when the model's save handler fires: it clears the view's error before replacing the
	/// database and collection lists.
	/// </summary>
	private void RefreshLists()
	{
		this.GetSecond().ClearError();
		this.GetSecond().SetDatabaseList(this.GetFirst().GetFourthList());
		this.GetSecond().SetCollectionList(this.GetFirst().GetFifthList());
	}

	/// <summary>
	/// Any result other than Success throws ArgumentOutOfRangeException back into whatever raised
	/// the view's select event.
	/// </summary>
	private void OnViewSelected(ResultCode result)
	{
		if (result == ResultCode.Success)
		{
			this.GetFirst().SetEntry(this.GetSecond().GetSelectedFilter());
			return;
		}
		throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399658079));
	}

	/// <summary>
	/// Started refreshes the whole view and then connects it. Progressed and Refreshed both only
	/// push the current stream info. Finished unregisters the three model handlers and the view
	/// select handler, then disconnects. The handlers added for messages, connect, refresh, entry,
	/// save, role and column changes are not removed here. Idle does nothing and any other value
	/// throws.
	/// </summary>
	private void OnArchiveStep(ExportStep step)
	{
		switch (step)
		{
		case ExportStep.Started:
			this.UpdateView();
			this.GetSecond().Connect();
			return;
		case ExportStep.Progressed:
			this.GetSecond().SetServerInfo(this.GetFirst().GetStream());
			return;
		case ExportStep.Refreshed:
			this.GetSecond().SetServerInfo(this.GetFirst().GetStream());
			return;
		case ExportStep.Finished:
			this.GetFirst().RemoveOpenHandler(new ResourceCallback(this.OnArchiveStep));
			this.GetFirst().RemoveCloseHandler(new StatusHandler(this.OnLoginChanged));
			this.GetFirst().RemoveIndexHandler(new NameHandler2(this.OnHostChanged));
			this.GetSecond().RemoveSelectHandler(new ProgressHandler(this.OnViewSelected));
			this.GetSecond().Disconnect();
			return;
		default:
			throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399658060));
		case ExportStep.Idle:
			return;
		}
	}

	private void OnHostChanged(string host)
	{
		this.GetSecond().SetHost(host);
	}

	private void OnLoginChanged(string login, bool state)
	{
		this.GetSecond().SetLogin(login, state);
	}

	/// <summary>
	/// Pushes connection state, filter and server info first, then fills the list fields. The
	/// fourth, first and seventh fields all receive GetThirdList.
	/// </summary>
	private void UpdateView()
	{
		this.GetSecond().SetConnected(this.GetFirst().IsOpen());
		this.GetSecond().SetSelectedFilter(this.GetFirst().GetEntry());
		this.GetSecond().SetServerInfo(this.GetFirst().GetStream());
		this.GetSecond().GetFourthField().SetItems(this.GetFirst().GetThirdList());
		this.GetSecond().GetFirstField().SetItems(this.GetFirst().GetThirdList());
		this.GetSecond().GetEighthField().SetItems(this.GetFirst().GetFirstList());
		this.GetSecond().GetNinthField().SetItems(this.GetFirst().GetSecondList());
		this.GetSecond().GetSeventhField().SetItems(this.GetFirst().GetThirdList());
	}

	/// <summary>
	/// Same work as the Success branch of OnViewSelected, used when the columns list changes.
	/// </summary>
	private void ApplySelectedFilter()
	{
		this.GetFirst().SetEntry(this.GetSecond().GetSelectedFilter());
	}

	private void OnNameEntered(string name)
	{
		this.GetFirst().SetName(name);
	}

	private void OnTagEntered(string tag)
	{
		this.GetFirst().SetTag(tag);
	}

	private void OnMessage(string message)
	{
		this.GetSecond().AppendSecondaryLine(message);
	}

	/// <summary>
	/// Any role change closes the model, whatever the selector or index.
	/// </summary>
	private void OnRoleChanged(IRoleSelector selector, int index)
	{
		this.GetFirst().Close();
	}

	/// <summary>
	/// Any change to the view's third list re-sends the selected filter to the model; the view
	/// argument is ignored.
	/// </summary>
	private void OnColumnsChanged(IColumnView view)
	{
		this.ApplySelectedFilter();
	}
}
