/*
 * Hosts a script-editor window that runs scripts and shows their output, building on
 * ScriptEditorFormBase for the script tabs and toolbar. The result area is a tab control with
 * three pages: a read-only text view, a document view that hosts the injected DataEditorControl,
 * and a page of redirect-to-file options. Rename and Reset switch between a wait panel and the
 * results, and UpdateRowsCount updates the row counter from any thread. AddProgressBar and
 * SetBarMessage manage status bars at the bottom, matched by an integer id kept in each bar's Tag.
 * The constructor binds the abort button, the explain menu items and the file options through the
 * IControlBinder, and parameterless accessor methods return those bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

internal class ShellForm : ScriptEditorFormBase, IChartSeries, IWidget, IRecordSet
{
	/// <summary>
	/// Signature used by UpdateRowsCount to send itself to the UI thread through BeginInvoke.
	/// </summary>
	private delegate void SetRowsCountDelegate(int count);

	private IContainer shellComponents;

	private ScriptEditorControl edTextView;

	private BarStaticItem bsiLinesReceived;

	private XtraTabControl tcResult;

	private XtraTabPage tpTextView;

	private XtraTabPage tpDocumentView;

	private PanelControl paWait;

	private SimpleButton bAbortExecuting;

	private LabelControl laPleaseWait;

	private LabelControl laRowsCount;

	private LabelControl laRowsCountLabel;

	private XtraTabPage tpSaveToFile;

	private FileEditControl2 edFileName;

	private LabelControl laFileName;

	private CheckEdit edSaveToFile;

	private CheckEdit edReplaceFile;

	private readonly ICheckBinding saveToFileBinding;

	private readonly ITextBinding fileNameBinding;

	private readonly ICheckBinding replaceFileBinding;

	/// <summary>
	/// Submenu holding the three explain items. The same instance goes on the toolbar and into
	/// every script editor's popup menu through CreateScriptEditor.
	/// </summary>
	private readonly BarSubItem explainSubItem;

	/// <summary>
	/// Current keyword list. SetKeywords refills it and CreateScriptEditor applies it to new
	/// editors. Only the two-argument constructor assigns it.
	/// </summary>
	private readonly List<string> keywords;

	/// <summary>
	/// Created lazily by the first AddProgressBar call, then shared by every progress bar item
	/// added after it.
	/// </summary>
	private RepositoryItemMarqueeProgressBar marqueeProgressBar;

	/// <summary>
	/// Builds only the controls. The data editor, the bindings and the keyword list stay null with
	/// this constructor.
	/// </summary>
	public ShellForm()
	{
		InitializeShellComponent();
	}

	public ShellForm(IControlBinder controlBinder, DataEditorControl dataEditor) : base(controlBinder)
	{
		if (dataEditor == null)
		{
			throw new ArgumentNullException("dataEditor");
		}
		InitializeShellComponent();
		this.dataEditor = dataEditor;
		// The document page starts hidden with the text page selected; ShowDocumentView(true) is
		// what reveals it.
		this.tcResult.SelectedTabPage = this.tpTextView;
		this.tpDocumentView.PageVisible = false;
		this.paWait.Visible = false;
		// The injected editor is reparented into the document page and fills it. The same object
		// is also stored in the dataEditor field, which DataEditor() returns as an IBatchWriter.
		dataEditor.Parent = this.tpDocumentView;
		dataEditor.Dock = DockStyle.Fill;
		dataEditor.BorderStyle = BorderStyle.FixedSingle;
		dataEditor.SetBuffered(false);
		this.abortBinding = controlBinder.BindButton(this.bAbortExecuting);
		// All three explain commands and their submenu use image 13, which
		// InitializeShellComponent keys as "ExplainUnderCursor.png".
		BarButtonItem barButtonItem = new BarButtonItem(this.barManager, "Explain Query under Cursor (queryPlanner mode)", 13);
		BarButtonItem barButtonItem2 = new BarButtonItem(this.barManager, "Explain Query under Cursor (executionStats mode)", 13);
		BarButtonItem barButtonItem3 = new BarButtonItem(this.barManager, "Explain Query under Cursor (allPlansExecution mode)", 13);
		this.explainSubItem = new BarSubItem(this.barManager, "Explain Query under Cursor", 13, new BarItem[]{
			barButtonItem,
			barButtonItem2,
			barButtonItem3
		})
		{
			PaintStyle = BarItemPaintStyle.CaptionInMenu
		};
		// Order of these additions is the toolbar's link order. The second argument true starts a
		// new group, so separators appear before explain, save, add-script, add-favorite and
		// options.
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.explainSubItem, true));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbSaveFile, true));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbOpenFile));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbAddScript, true));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbRemoveScript));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbAddFavorite, true));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbRemoveFavorite));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbFavorites));
		this.toolBar.LinksPersistInfo.Add(new LinkPersistInfo(this.bbOptions, true));
		this.explainMenuBinding = controlBinder.BindBarItem(this.explainSubItem);
		// Bindings follow the creation order of the items: the first button is queryPlanner, the
		// second executionStats and the third allPlansExecution, even though they are bound in a
		// different order.
		this.queryPlannerBinding = controlBinder.BindBarItem(barButtonItem);
		this.allPlansBinding = controlBinder.BindBarItem(barButtonItem3);
		this.executionStatsBinding = controlBinder.BindBarItem(barButtonItem2);
		this.saveToFileBinding = controlBinder.BindCheck(this.edSaveToFile, null);
		this.fileNameBinding = controlBinder.BindTextEdit(this.edFileName.GetEditor(), this.laFileName);
		this.replaceFileBinding = controlBinder.BindCheck(this.edReplaceFile, null);
		this.keywords = new List<string>();
	}

	/// <summary>
	/// Can be called from a worker thread. Off the UI thread it queues itself through BeginInvoke
	/// and returns at once, so the label changes later. On the UI thread it writes the number with
	/// the invariant culture, so 1234 shows as "1234", and Update repaints the label right away.
	/// </summary>
	public void UpdateRowsCount(int count)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke(new ShellForm.SetRowsCountDelegate(this.UpdateRowsCount), new object[]{
				count
			});
			return;
		}
		this.laRowsCount.Text = string.Format(CultureInfo.InvariantCulture, "{0}", new object[]{
			count
		});
		this.laRowsCount.Update();
	}

	/// <summary>
	/// Showing makes the document page visible and selects it. Hiding
	/// first selects the text page so the tab control is never left on a hidden page.
	/// </summary>
	public void ShowDocumentView(bool show)
	{
		// Puts "Preparing data to display..." on the wait label and repaints it before the tabs
		// change.
		this.ShowPreparingMessage();
		if (show)
		{
			this.tpDocumentView.PageVisible = true;
			this.tcResult.SelectedTabPage = this.tpDocumentView;
			return;
		}
		this.tcResult.SelectedTabPage = this.tpTextView;
		this.tpDocumentView.PageVisible = false;
	}

	/// <summary>
	/// Stores a copy of the keywords for editors created later in CreateScriptEditor, and pushes it to
	/// every open script tab. Each tab's Tag must be a ScriptTabInfo whose Editor is a
	/// ScriptEditorControl, or the cast throws.
	/// </summary>
	public void SetKeywords(IEnumerable<string> newKeywords)
	{
		this.keywords.Clear();
		// Clear then AddRange replaces the previous keywords rather than merging them, and each
		// editor is given this same list object.
		this.keywords.AddRange(newKeywords);
		foreach (object page in this.tcScripts.TabPages)
		{
			((ScriptEditorControl)((ScriptTabInfo)((XtraTabPage)page).Tag).Editor).SetKeywords(this.keywords);
		}
	}

	/// <summary>
	/// Adds a bottom-docked, full-width bar that the user can neither close nor customize. It is
	/// tagged with id so SetBarMessage can find it later. The bar shows one marquee progress item,
	/// 250 pixels wide, captioned with caption.
	/// </summary>
	public void AddProgressBar(int id, string caption)
	{
		Bar bar = new Bar(this.barManager);
		bar.DockStyle = BarDockStyle.Bottom;
		bar.CanDockStyle = BarCanDockStyle.Bottom;
		bar.Tag = id;
		bar.OptionsBar.UseWholeRow = true;
		bar.OptionsBar.DisableClose = true;
		bar.OptionsBar.DisableCustomization = true;
		bar.OptionsBar.AllowQuickCustomization = false;
		if (this.marqueeProgressBar == null)
		{
			this.marqueeProgressBar = new RepositoryItemMarqueeProgressBar();
		}
		BarEditItem item = new BarEditItem(this.barManager, this.marqueeProgressBar)
		{
			PaintStyle = BarItemPaintStyle.CaptionGlyph,
			EditHeight = 16,
			Caption = caption,
			Width = 250
		};
		bar.AddItem(item);
	}

	/// <summary>
	/// Finds the first bar whose Tag is the integer id by linear scan, keeping both the bar and its
	/// index. It replaces the bar's items with a message and a Hide button. The message icon is
	/// image 18 ("error_small.png") when isError is set, or 17 ("success.png") otherwise. When
	/// remove is true, the bar is dropped by the index found in the scan, so the message just built
	/// goes with it.
	/// </summary>
	public void SetBarMessage(int id, string message, bool remove, bool isError)
	{
		Bar bar = null;
		int num = -1;
		for (int i = 0; i < this.barManager.Bars.Count; i++)
		{
			if (this.barManager.Bars[i].Tag is int && (int)this.barManager.Bars[i].Tag == id)
			{
				bar = this.barManager.Bars[i];
				num = i;
				break;
			}
		}
		bar.ItemLinks.Clear();
		BarStaticItem item = new BarStaticItem
		{
			Caption = message,
			PaintStyle = BarItemPaintStyle.CaptionGlyph,
			ImageIndex = (isError ? 18 : 17)
		};
		bar.AddItem(item);
		BarButtonItem barButtonItem = new BarButtonItem(this.barManager, "Hide");
		barButtonItem.ItemClick += new ItemClickEventHandler(this.OnHideBarItemClick);
		// Hide button carries its bar in Tag so OnHideBarItemClick can find the bar without
		// knowing the id.
		barButtonItem.Tag = bar;
		bar.AddItem(barButtonItem);
		if (remove)
		{
			this.barManager.Bars.RemoveAt(num);
		}
	}

	/// <summary>
	/// Looks up the bar stored in the clicked item's Tag and removes it at its current index. The
	/// index is searched again at click time because earlier removals may have shifted the
	/// positions.
	/// </summary>
	private void OnHideBarItemClick(object sender, ItemClickEventArgs e)
	{
		int index = this.barManager.Bars.IndexOf((Bar)e.Item.Tag);
		this.barManager.Bars.RemoveAt(index);
	}

	/// <summary>
	/// Switches to the waiting state: results hidden and the text view emptied, the wait panel
	/// shown with message as its text, and the row counter back at "0". Reset undoes the visibility
	/// changes.
	/// </summary>
	public override void Rename(string message)
	{
		base.Rename(message);
		this.tcResult.Visible = false;
		this.edTextView.SetEditorText(string.Empty);
		this.paWait.Visible = true;
		this.laRowsCount.Text = "0";
		this.laPleaseWait.Text = message;
	}

	public override void Reset()
	{
		base.Reset();
		// Only visibility is restored here. The text view content and the row counter keep
		// whatever Rename or later output left in them.
		this.tcResult.Visible = true;
		this.paWait.Visible = false;
	}

	/// <summary>
	/// Override that supplies the editor for each new script tab. It applies the current keywords
	/// and adds the same save, open, explain and execute bar items used by the toolbar, so a
	/// command behaves the same from either place.
	/// </summary>
	protected override ScriptEditorControlBase CreateScriptEditor()
	{
		ScriptEditorControl scriptEditorControl = new ScriptEditorControl();
		scriptEditorControl.SetKeywords(this.keywords);
		scriptEditorControl.AddPopupItem(this.bbSaveFile, false);
		scriptEditorControl.AddPopupItem(this.bbOpenFile, true);
		scriptEditorControl.AddPopupItem(this.explainSubItem, true);
		scriptEditorControl.AddPopupItem(this.bbExecuteSelected, false);
		scriptEditorControl.AddPopupItem(this.bbExecuteUnderCursor, false);
		scriptEditorControl.AddPopupItem(this.bbExecute, false);
		return scriptEditorControl;
	}

	protected override Image GetIconImage()
	{
		return ImageResources2.GetShellIcon();
	}

	protected override int GetHelpTopicId()
	{
		return 650;
	}

	/// <summary>
	/// Replaces the whole text view content with text. Autocomplete is left on up to 500,000
	/// characters, so a 600,000-character result turns it off. quiet skips the preparing message.
	/// </summary>
	protected override void OnOutputWritten(string text, bool quiet)
	{
		if (!quiet)
		{
			this.ShowPreparingMessage();
		}
		this.edTextView.SetAutocompleteEnabled(text.Length <= 500000);
		this.edTextView.GetEditor().Text = text;
	}

	public override void Assign(string fontName, int fontSize)
	{
		// base.Assign runs first, then GetEditorFont is applied to the result text view.
		base.Assign(fontName, fontSize);
		this.edTextView.GetEditor().Font = this.GetEditorFont();
	}

	private void ShowPreparingMessage()
	{
		this.laPleaseWait.Text = "Preparing data to display...";
		// Update forces an immediate repaint of the label and the abort button, without waiting
		// for the next paint cycle.
		this.laPleaseWait.Update();
		this.bAbortExecuting.Update();
	}

	private IBatchWriter dataEditor;

	/// <summary>
	/// Returns the editor passed to the constructor, typed as IBatchWriter. It is null under the
	/// parameterless constructor.
	/// </summary>
	public IBatchWriter DataEditor()
	{
		return this.dataEditor;
	}

	private IColumnView abortBinding;

	/// <summary>
	/// Binding of the abort button on the wait panel, created in the constructor. This and the
	/// accessors below return null under the parameterless constructor.
	/// </summary>
	public IColumnView AbortBinding()
	{
		return this.abortBinding;
	}

	private IColumnView explainMenuBinding;

	public IColumnView ExplainMenuBinding()
	{
		return this.explainMenuBinding;
	}

	private IColumnView queryPlannerBinding;

	public IColumnView QueryPlannerBinding()
	{
		return this.queryPlannerBinding;
	}

	private IColumnView executionStatsBinding;

	public IColumnView ExecutionStatsBinding()
	{
		return this.executionStatsBinding;
	}

	private IColumnView allPlansBinding;

	public IColumnView AllPlansBinding()
	{
		return this.allPlansBinding;
	}

	public ICheckBinding SaveToFileBinding()
	{
		return this.saveToFileBinding;
	}

	public ITextBinding FileNameBinding()
	{
		return this.fileNameBinding;
	}

	public ICheckBinding ReplaceFileBinding()
	{
		return this.replaceFileBinding;
	}

	/// <summary>
	/// Disposes the form's own component container, when present, before the base class disposes
	/// its parts.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.shellComponents != null)
		{
			this.shellComponents.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls for the result area and adjusts shared controls of the base class
	/// (sccMain, paMain, imageCollection, tcScripts). Each BeginInit and SuspendLayout at the top
	/// is matched by an EndInit and ResumeLayout at the bottom, so settings apply together without
	/// repeated layout passes.
	/// </summary>
	private void InitializeShellComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ShellForm));
		this.edTextView = new ScriptEditorControl();
		this.bsiLinesReceived = new BarStaticItem();
		this.tcResult = new XtraTabControl();
		this.tpTextView = new XtraTabPage();
		this.tpDocumentView = new XtraTabPage();
		this.tpSaveToFile = new XtraTabPage();
		this.edReplaceFile = new CheckEdit();
		this.edFileName = new FileEditControl2();
		this.laFileName = new LabelControl();
		this.edSaveToFile = new CheckEdit();
		this.paWait = new PanelControl();
		this.laRowsCount = new LabelControl();
		this.laRowsCountLabel = new LabelControl();
		this.bAbortExecuting = new SimpleButton();
		this.laPleaseWait = new LabelControl();
		((ISupportInitialize)this.sccMain).BeginInit();
		this.sccMain.SuspendLayout();
		((ISupportInitialize)this.paMain).BeginInit();
		this.paMain.SuspendLayout();
		((ISupportInitialize)this.imageCollection).BeginInit();
		((ISupportInitialize)this.tcScripts).BeginInit();
		((ISupportInitialize)this.tcResult).BeginInit();
		this.tcResult.SuspendLayout();
		this.tpTextView.SuspendLayout();
		this.tpSaveToFile.SuspendLayout();
		((ISupportInitialize)this.edReplaceFile.Properties).BeginInit();
		((ISupportInitialize)this.edSaveToFile.Properties).BeginInit();
		((ISupportInitialize)this.paWait).BeginInit();
		this.paWait.SuspendLayout();
		base.SuspendLayout();
		// paWait is added before tcResult. In Windows Forms the earlier-added control sits on top,
		// so the wait panel overlays the docked result tabs.
		this.sccMain.Panel2.Controls.Add(this.paWait);
		this.sccMain.Panel2.Controls.Add(this.tcResult);
		this.sccMain.Size = new Size(694, 456);
		this.paMain.Location = new Point(0, 26);
		this.paMain.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
		this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
		this.paMain.Size = new Size(694, 456);
		// Images load from the form's resources, and the keys only name slots. Slot 6 is used by
		// the abort button, 13 by the explain items, and 17 and 18 by SetBarMessage.
		this.imageCollection.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject("ilMain.ImageStream");
		this.imageCollection.Images.SetKeyName(0, "refresh.png");
		this.imageCollection.Images.SetKeyName(1, "Symbol Cancel.png");
		this.imageCollection.Images.SetKeyName(2, "Symbol OK.png");
		this.imageCollection.Images.SetKeyName(3, "open_file.png");
		this.imageCollection.Images.SetKeyName(4, "save_file.png");
		this.imageCollection.Images.SetKeyName(5, "ExecuteAll.png");
		this.imageCollection.Images.SetKeyName(6, "cancel.png");
		this.imageCollection.Images.SetKeyName(8, "script_remove.png");
		this.imageCollection.Images.SetKeyName(9, "ExecuteNextResult.png");
		this.imageCollection.Images.SetKeyName(10, "ExecuteSelected.png");
		this.imageCollection.Images.SetKeyName(11, "ExecuteUnderCursor.png");
		this.imageCollection.Images.SetKeyName(12, "options2.png");
		this.imageCollection.Images.SetKeyName(13, "ExplainUnderCursor.png");
		this.imageCollection.Images.SetKeyName(14, "favorite.png");
		this.imageCollection.Images.SetKeyName(15, "favorite_add.png");
		this.imageCollection.Images.SetKeyName(16, "favorite_remove.png");
		this.imageCollection.Images.SetKeyName(17, "success.png");
		this.imageCollection.Images.SetKeyName(18, "error_small.png");
		this.tcScripts.Appearance.Font = new Font("Tahoma", 10f);
		this.tcScripts.Appearance.Options.UseFont = true;
		this.tcScripts.AppearancePage.Header.Font = new Font("Tahoma", 10f);
		this.tcScripts.AppearancePage.Header.Options.UseFont = true;
		this.tcScripts.AppearancePage.HeaderActive.Font = new Font("Tahoma", 10f);
		this.tcScripts.AppearancePage.HeaderActive.Options.UseFont = true;
		this.tcScripts.SelectedTabPage = this.tpTextView;
		this.edTextView.Dock = DockStyle.Fill;
		this.edTextView.SetAutocompleteEnabled(true);
		this.edTextView.Font = new Font("Microsoft Sans Serif", 10f);
		this.edTextView.SetAutoRefresh(false);
		this.edTextView.Location = new Point(0, 0);
		this.edTextView.Margin = new Padding(4);
		this.edTextView.Name = "edTextView";
		// Result view is read-only; output reaches it only through OnOutputWritten or
		// SetEditorText.
		this.edTextView.SetReadOnly(true);
		this.edTextView.SetEditorText("");
		this.edTextView.Size = new Size(686, 271);
		this.edTextView.TabIndex = 3;
		this.bsiLinesReceived.AutoSize = BarStaticItemSize.None;
		this.bsiLinesReceived.Caption = "Lines received: 0";
		this.bsiLinesReceived.Id = 14;
		this.bsiLinesReceived.Name = "bsiLinesReceived";
		this.bsiLinesReceived.TextAlignment = StringAlignment.Near;
		this.bsiLinesReceived.Width = 140;
		this.tcResult.Appearance.Font = new Font("Tahoma", 10f);
		this.tcResult.Appearance.Options.UseFont = true;
		this.tcResult.AppearancePage.Header.Font = new Font("Tahoma", 10f);
		this.tcResult.AppearancePage.Header.Options.UseFont = true;
		this.tcResult.AppearancePage.HeaderActive.Font = new Font("Tahoma", 10f);
		this.tcResult.AppearancePage.HeaderActive.Options.UseFont = true;
		this.tcResult.BorderStyle = BorderStyles.NoBorder;
		this.tcResult.Dock = DockStyle.Fill;
		this.tcResult.HeaderAutoFill = DefaultBoolean.False;
		this.tcResult.HeaderButtons = TabButtons.None;
		this.tcResult.HeaderButtonsShowMode = TabButtonShowMode.Never;
		this.tcResult.Location = new Point(0, 0);
		this.tcResult.Name = "tcResult";
		this.tcResult.PaintStyleName = "WindowsXP";
		this.tcResult.SelectedTabPage = this.tpTextView;
		this.tcResult.ShowHeaderFocus = DefaultBoolean.False;
		this.tcResult.Size = new Size(694, 302);
		this.tcResult.TabIndex = 4;
		// Page order in the result tabs: "Result", "Document view", then "Redirect to File".
		this.tcResult.TabPages.AddRange(new XtraTabPage[]{
			this.tpTextView,
			this.tpDocumentView,
			this.tpSaveToFile
		});
		this.tpTextView.Controls.Add(this.edTextView);
		this.tpTextView.Name = "tpTextView";
		this.tpTextView.Size = new Size(686, 271);
		this.tpTextView.Text = "Result";
		this.tpDocumentView.Name = "tpDocumentView";
		this.tpDocumentView.Size = new Size(686, 192);
		this.tpDocumentView.Text = "Document view";
		this.tpSaveToFile.Controls.Add(this.edReplaceFile);
		this.tpSaveToFile.Controls.Add(this.edFileName);
		this.tpSaveToFile.Controls.Add(this.laFileName);
		this.tpSaveToFile.Controls.Add(this.edSaveToFile);
		this.tpSaveToFile.Name = "tpSaveToFile";
		this.tpSaveToFile.Size = new Size(686, 192);
		this.tpSaveToFile.Text = "Redirect to File";
		this.edReplaceFile.Location = new Point(41, 79);
		this.edReplaceFile.Name = "edReplaceFile";
		this.edReplaceFile.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edReplaceFile.Properties.Appearance.Options.UseFont = true;
		this.edReplaceFile.Properties.Caption = "Replace existing file, otherwise existing file is appended";
		this.edReplaceFile.Size = new Size(578, 21);
		this.edReplaceFile.TabIndex = 9;
		this.edFileName.SetFileName("");
		this.edFileName.SetFilter("All files|*.*|TXT Files|*.txt");
		this.edFileName.SetInitialDirectory("");
		this.edFileName.Location = new Point(123, 45);
		this.edFileName.Margin = new Padding(7, 6, 7, 6);
		this.edFileName.Name = "edFileName";
		// Save mode makes the file picker choose a target file to write, matching the redirect
		// option on this page.
		this.edFileName.SetSaveMode(true);
		this.edFileName.Size = new Size(470, 25);
		this.edFileName.TabIndex = 8;
		this.laFileName.Appearance.Font = new Font("Tahoma", 10f);
		this.laFileName.AutoSizeMode = LabelAutoSizeMode.None;
		this.laFileName.Location = new Point(43, 46);
		this.laFileName.Name = "laFileName";
		this.laFileName.Size = new Size(70, 20);
		this.laFileName.TabIndex = 7;
		this.laFileName.Text = "File name";
		this.edSaveToFile.Location = new Point(15, 15);
		this.edSaveToFile.Name = "edSaveToFile";
		this.edSaveToFile.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edSaveToFile.Properties.Appearance.Options.UseFont = true;
		this.edSaveToFile.Properties.Caption = "Redirect results to a file instead of displaying on the Result tab. Use this option for large result sets.";
		this.edSaveToFile.Size = new Size(630, 21);
		this.edSaveToFile.TabIndex = 6;
		// Wait panel content: a status message, a "Rows received:" label with a counter, and the
		// Abort button.
		this.paWait.Controls.Add(this.laRowsCount);
		this.paWait.Controls.Add(this.laRowsCountLabel);
		this.paWait.Controls.Add(this.bAbortExecuting);
		this.paWait.Controls.Add(this.laPleaseWait);
		this.paWait.Location = new Point(15, 15);
		this.paWait.Name = "paWait";
		this.paWait.Size = new Size(398, 107);
		this.paWait.TabIndex = 14;
		this.laRowsCount.Appearance.Font = new Font("Tahoma", 10f);
		this.laRowsCount.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.laRowsCount.Location = new Point(215, 39);
		this.laRowsCount.Name = "laRowsCount";
		this.laRowsCount.Size = new Size(7, 16);
		this.laRowsCount.TabIndex = 21;
		this.laRowsCount.Text = "0";
		this.laRowsCountLabel.Appearance.Font = new Font("Tahoma", 10f);
		this.laRowsCountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.laRowsCountLabel.Location = new Point(121, 39);
		this.laRowsCountLabel.Name = "laRowsCountLabel";
		this.laRowsCountLabel.Size = new Size(88, 16);
		this.laRowsCountLabel.TabIndex = 20;
		this.laRowsCountLabel.Text = "Rows received:";
		this.bAbortExecuting.Appearance.Font = new Font("Tahoma", 10f);
		this.bAbortExecuting.Appearance.Options.UseFont = true;
		this.bAbortExecuting.ImageIndex = 6;
		this.bAbortExecuting.ImageList = this.imageCollection;
		this.bAbortExecuting.Location = new Point(164, 66);
		this.bAbortExecuting.Name = "bAbortExecuting";
		this.bAbortExecuting.Size = new Size(70, 25);
		this.bAbortExecuting.TabIndex = 19;
		this.bAbortExecuting.Text = "Abort";
		// Vertical auto-size lets a long status message from Rename wrap onto more lines within
		// the fixed width of 386.
		this.laPleaseWait.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
		this.laPleaseWait.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.laPleaseWait.AutoSizeMode = LabelAutoSizeMode.Vertical;
		this.laPleaseWait.Location = new Point(6, 17);
		this.laPleaseWait.Name = "laPleaseWait";
		this.laPleaseWait.Size = new Size(386, 16);
		this.laPleaseWait.TabIndex = 18;
		this.laPleaseWait.Text = "Executing, please wait...";
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Name = "ShellForm";
		base.Size = new Size(694, 503);
		((ISupportInitialize)this.sccMain).EndInit();
		this.sccMain.ResumeLayout(false);
		((ISupportInitialize)this.paMain).EndInit();
		this.paMain.ResumeLayout(false);
		((ISupportInitialize)this.imageCollection).EndInit();
		((ISupportInitialize)this.tcScripts).EndInit();
		((ISupportInitialize)this.tcResult).EndInit();
		this.tcResult.ResumeLayout(false);
		this.tpTextView.ResumeLayout(false);
		this.tpSaveToFile.ResumeLayout(false);
		((ISupportInitialize)this.edReplaceFile.Properties).EndInit();
		((ISupportInitialize)this.edSaveToFile.Properties).EndInit();
		((ISupportInitialize)this.paWait).EndInit();
		this.paWait.ResumeLayout(false);
		// PerformLayout runs the layout that was suspended for the wait panel's children once
		// their settings are complete.
		this.paWait.PerformLayout();
		base.ResumeLayout(false);
	}
}
