/*
 * Dialog for creating a view from a name, a source collection picked from a non-editable combo, a
 * pipeline script and collation settings. The constructor builds the controls, then has the binder
 * wrap each one. The getters hand out those wrappers, so callers read and drive the form through
 * them rather than through the raw controls. The collation editor is built in code rather than in
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

internal class NewViewForm : DialogForm, ISettingsHost, IAccessible
{
	private readonly IColumnView showCommandBinding;
	private readonly ITextBinding viewNameBinding;
	private readonly IScriptEditorBinding pipelineBinding;
	private readonly ITaggable sourceCollectionBinding;
	private readonly ICollationEditor collationEditor;
	private IContainer components;
	private TextEdit edViewName;
	private LabelControl laViewName;
	private XtraTabControl tcOptions;
	private XtraTabPage tpPipeline;
	private ScriptEditorControl edPipeline;
	public SimpleButton bShowCommand;
	private XtraTabPage tpCollation;
	public ComboBoxEdit edSourceCollection;
	private LabelControl laSourceTable;

	public NewViewForm(IControlBinder window, Form owner) : base(window, owner)
	{
		// Must run first: the bindings below wrap controls that are still null until this call
		// creates them.
		this.InitializeComponent();
		this.showCommandBinding = window.CreateSimpleButtonBinding(this.bShowCommand);
		this.viewNameBinding = window.CreateTextEditBinding(this.edViewName, null);
		this.sourceCollectionBinding = window.CreateComboEditBinding(this.edSourceCollection, null);
		this.pipelineBinding = window.CreateScriptEditorBinding(this.edPipeline, null);
		// Given the same binder as the form and placed on the Collation tab at a fixed offset.
		var collationEditorControl = new CollationEditorControl(window);
		collationEditorControl.Parent = this.tpCollation;
		collationEditorControl.Location = new Point(15, 15);
		this.collationEditor = collationEditorControl;
		this.tcOptions.SelectedTabPage = this.tpPipeline;
	}

	public override void ShowForm()
	{
		// Focus goes to the name box before the base class shows the form, so typing starts there.
		this.edViewName.Focus();
		this.edViewName.Select();
		base.ShowForm();
	}

	protected override int GetHelpTopicId()
	{
		return -1;
	}

	[SpecialName]
	public IColumnView GetCommandBinding()
	{
		return this.showCommandBinding;
	}

	[SpecialName]
	public ITextBinding GetViewNameBinding()
	{
		return this.viewNameBinding;
	}

	[SpecialName]
	public IScriptEditorBinding GetPipelineBinding()
	{
		return this.pipelineBinding;
	}

	[SpecialName]
	public ITaggable GetSourceCollectionBinding()
	{
		return this.sourceCollectionBinding;
	}

	[SpecialName]
	public ICollationEditor GetCollationEditor()
	{
		return this.collationEditor;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.laViewName = new LabelControl();
		this.edViewName = new TextEdit();
		this.tcOptions = new XtraTabControl();
		this.tpPipeline = new XtraTabPage();
		this.edPipeline = new ScriptEditorControl();
		this.tpCollation = new XtraTabPage();
		this.bShowCommand = new SimpleButton();
		this.edSourceCollection = new ComboBoxEdit();
		this.laSourceTable = new LabelControl();
		((ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((ISupportInitialize)this.paMain).BeginInit();
		this.paMain.SuspendLayout();
		((ISupportInitialize)this.edViewName.Properties).BeginInit();
		((ISupportInitialize)this.tcOptions).BeginInit();
		this.tcOptions.SuspendLayout();
		this.tpPipeline.SuspendLayout();
		((ISupportInitialize)this.edSourceCollection.Properties).BeginInit();
		base.SuspendLayout();
		this.paButtons.Controls.Add(this.bShowCommand);
		this.paButtons.Location = new Point(0, 477);
		this.paButtons.Size = new Size(839, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.bShowCommand, 0);
		this.paMain.Controls.Add(this.edSourceCollection);
		this.paMain.Controls.Add(this.laSourceTable);
		this.paMain.Controls.Add(this.tcOptions);
		this.paMain.Controls.Add(this.edViewName);
		this.paMain.Controls.Add(this.laViewName);
		this.paMain.Size = new Size(839, 477);
		this.bOk.Appearance.Font = new Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new Point(748, 13);
		this.bOk.TabIndex = 1;
		this.bCancel.Appearance.Font = new Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = DialogResult.Cancel;
		this.bCancel.Location = new Point(667, 13);
		this.bCancel.TabIndex = 0;
		this.laViewName.Appearance.Font = new Font("Tahoma", 10f);
		this.laViewName.Location = new Point(12, 18);
		this.laViewName.Name = "laViewName";
		this.laViewName.Size = new Size(64, 16);
		this.laViewName.TabIndex = 0;
		this.laViewName.Text = "View name";
		this.edViewName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.edViewName.Location = new Point(139, 15);
		this.edViewName.Name = "edViewName";
		this.edViewName.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edViewName.Properties.Appearance.Options.UseFont = true;
		this.edViewName.Size = new Size(688, 25);
		this.edViewName.TabIndex = 1;
		this.tcOptions.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.tcOptions.AppearancePage.Header.Font = new Font("Tahoma", 10f);
		this.tcOptions.AppearancePage.Header.Options.UseFont = true;
		this.tcOptions.Location = new Point(12, 79);
		this.tcOptions.Name = "tcOptions";
		this.tcOptions.PaintStyleName = "WindowsXP";
		this.tcOptions.SelectedTabPage = this.tpPipeline;
		this.tcOptions.ShowHeaderFocus = DefaultBoolean.False;
		this.tcOptions.Size = new Size(815, 387);
		this.tcOptions.TabIndex = 7;
		this.tcOptions.TabPages.AddRange(new XtraTabPage[]
		{
			this.tpPipeline,
			this.tpCollation
		});
		this.tpPipeline.Appearance.PageClient.BackColor = SystemColors.Control;
		this.tpPipeline.Appearance.PageClient.Options.UseBackColor = true;
		this.tpPipeline.Controls.Add(this.edPipeline);
		this.tpPipeline.Name = "tpPipeline";
		this.tpPipeline.Size = new Size(807, 356);
		this.tpPipeline.Text = "Pipeline";
		this.edPipeline.Dock = DockStyle.Fill;
		this.edPipeline.SetAutocompleteEnabled(true);
		this.edPipeline.Font = new Font("Microsoft Sans Serif", 10f);
		this.edPipeline.SetAutoRefresh(true);
		this.edPipeline.Location = new Point(0, 0);
		this.edPipeline.Margin = new Padding(4);
		this.edPipeline.Name = "edPipeline";
		this.edPipeline.SetReadOnly(false);
		this.edPipeline.SetEditorText("");
		this.edPipeline.Size = new Size(807, 356);
		this.edPipeline.TabIndex = 8;
		this.tpCollation.Appearance.PageClient.BackColor = SystemColors.Control;
		this.tpCollation.Appearance.PageClient.Options.UseBackColor = true;
		this.tpCollation.Name = "tpCollation";
		this.tpCollation.Size = new Size(807, 356);
		this.tpCollation.Text = "Collation";
		this.bShowCommand.Appearance.Font = new Font("Tahoma", 10f);
		this.bShowCommand.Appearance.Options.UseFont = true;
		this.bShowCommand.Image = ImageResources2.GetShowCommandIcon();
		this.bShowCommand.Location = new Point(12, 13);
		this.bShowCommand.Name = "bShowCommand";
		this.bShowCommand.Size = new Size(128, 25);
		this.bShowCommand.TabIndex = 2;
		this.bShowCommand.Text = "Show command";
		this.edSourceCollection.EditValue = "";
		this.edSourceCollection.Location = new Point(139, 47);
		this.edSourceCollection.Margin = new Padding(4);
		this.edSourceCollection.Name = "edSourceCollection";
		this.edSourceCollection.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edSourceCollection.Properties.Appearance.Options.UseFont = true;
		this.edSourceCollection.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10f);
		this.edSourceCollection.Properties.AppearanceDropDown.Options.UseFont = true;
		this.edSourceCollection.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.edSourceCollection.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.edSourceCollection.Size = new Size(241, 25);
		this.edSourceCollection.TabIndex = 16;
		this.laSourceTable.Appearance.Font = new Font("Tahoma", 10f);
		this.laSourceTable.Location = new Point(12, 51);
		this.laSourceTable.Name = "laSourceTable";
		this.laSourceTable.Size = new Size(97, 16);
		this.laSourceTable.TabIndex = 15;
		this.laSourceTable.Text = "Source collection";
		base.AutoScaleMode = AutoScaleMode.Inherit;
		this.CancelButton = this.bCancel;
		base.ClientSize = new Size(839, 527);
		this.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.HelpButton = true;
		this.Name = "NewViewForm";
		this.Text = "Create new view";
		((ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((ISupportInitialize)this.paMain).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		((ISupportInitialize)this.edViewName.Properties).EndInit();
		((ISupportInitialize)this.tcOptions).EndInit();
		this.tcOptions.ResumeLayout(false);
		this.tpPipeline.ResumeLayout(false);
		((ISupportInitialize)this.edSourceCollection.Properties).EndInit();
		base.ResumeLayout(false);
	}
}
