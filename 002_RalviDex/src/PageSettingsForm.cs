/*
 * Builds a dialog with a name box, a combo box, an extra action button and two tab pages: the
 * first holds a code editor, and the second gets a settings panel at run time. The constructor
 * builds the controls first. It then wraps the button, text box, combo box and editor in adapter
 * objects. The IMetricSource getters hand those adapters and the panel to callers.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

internal sealed class PageSettingsForm : ConfirmationDialog2, IMetricSource, IFormLayout
    {
        private readonly IColumnView columnView;
        private readonly TextBinding nameBinding;
        private readonly IPageSet pageSet;
        private readonly IFieldList fieldList;
        private readonly ButtonPanelBase settingsPanel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.TextEdit nameEdit;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private XtraTabControl tabControl;
        private XtraTabPage editorPage;
        private CodeEditorControl editor;
        public DevExpress.XtraEditors.SimpleButton ActionButton;
        private XtraTabPage settingsPage;
        public DevExpress.XtraEditors.ComboBoxEdit ChoiceCombo;
        private DevExpress.XtraEditors.LabelControl choiceLabel;

        public PageSettingsForm(DialogContext a, Form defaultOwner) : base(a, defaultOwner)
        {
            InitializeComponent();
            // The adapters must be created after InitializeComponent, since until it runs the
            // control fields they wrap are still null.
            columnView = a.CreateSimpleButtonAdapter(ActionButton);
            nameBinding = a.CreateTextAdapter(nameEdit, (LabelControl)null);
            fieldList = a.CreateComboAdapter(ChoiceCombo, (LabelControl)null);
            pageSet = new StringListBinder(editor, null);

            // The designer code does not create this panel, so it is built here and placed on the
            // second tab page, 15 pixels in from the page's top-left corner.
            SettingsPanel panel = new SettingsPanel(a);
            panel.Parent = settingsPage;
            panel.Location = new Point(15, 15);
            settingsPanel = panel;

            // InitializeComponent already selects the editor page, and this repeats it so the
            // dialog opens on the editor tab.
            tabControl.SelectedTabPage = editorPage;
        }

        public override void Open()
        {
            // Focus goes to the name box before base.Open runs.
            nameEdit.Focus();
            nameEdit.Select();
            base.Open();
        }

        protected override int GetPreferredHeight()
        {
            return -1;
        }

        /// <summary>
        /// Each getter returns a readonly field set once in the constructor, so repeated calls give
        /// back the same instance.
        /// </summary>
        public IColumnView GetMetricCount()
        {
            return columnView;
        }

        public TextBinding GetMetricRows()
        {
            return nameBinding;
        }

        public IPageSet GetMetricState()
        {
            return pageSet;
        }

        public IFieldList GetMetricValue()
        {
            return fieldList;
        }

        public ButtonPanelBase GetMetricPhase()
        {
            return settingsPanel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameEdit = new DevExpress.XtraEditors.TextEdit();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.editorPage = new DevExpress.XtraTab.XtraTabPage();
            this.editor = new CodeEditorControl();
            this.settingsPage = new DevExpress.XtraTab.XtraTabPage();
            this.ActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.ChoiceCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.choiceLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.editorPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChoiceCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.ActionButton);
            this.buttonPanel.Location = new System.Drawing.Point(0, 477);
            this.buttonPanel.Size = new System.Drawing.Size(839, 50);
            this.buttonPanel.Controls.SetChildIndex(this.cancelButton, 0);
            this.buttonPanel.Controls.SetChildIndex(this.okButton, 0);
            this.buttonPanel.Controls.SetChildIndex(this.ActionButton, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.ChoiceCombo);
            this.contentPanel.Controls.Add(this.choiceLabel);
            this.contentPanel.Controls.Add(this.tabControl);
            this.contentPanel.Controls.Add(this.nameEdit);
            this.contentPanel.Controls.Add(this.nameLabel);
            this.contentPanel.Size = new System.Drawing.Size(839, 477);
            // 
            // okButton
            // 
            this.okButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.okButton.Appearance.Options.UseFont = true;
            this.okButton.Location = new System.Drawing.Point(752, 13);
            this.okButton.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cancelButton.Appearance.Options.UseFont = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(671, 13);
            this.cancelButton.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.nameLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.nameLabel.Location = new System.Drawing.Point(12, 18);
            this.nameLabel.Name = "labelControl1";
            this.nameLabel.Size = new System.Drawing.Size(64, 16);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name application";
            // 
            // textEdit1
            // 
            this.nameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameEdit.Location = new System.Drawing.Point(139, 15);
            this.nameEdit.Name = "textEdit1";
            this.nameEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.nameEdit.Properties.Appearance.Options.UseFont = true;
            this.nameEdit.Size = new System.Drawing.Size(688, 25);
            this.nameEdit.TabIndex = 1;
            // 
            // xtraTabControl1
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.Location = new System.Drawing.Point(12, 79);
            this.tabControl.Name = "xtraTabControl1";
            this.tabControl.PaintStyleName = "Default";
            this.tabControl.SelectedTabPage = this.editorPage;
            this.tabControl.ShowHeaderFocus = DefaultBoolean.False;
            this.tabControl.Size = new System.Drawing.Size(815, 387);
            this.tabControl.TabIndex = 7;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.editorPage,
            this.settingsPage});
            // 
            // xtraTabPage1
            // 
            this.editorPage.Controls.Add(this.editor);
            this.editorPage.Name = "xtraTabPage1";
            this.editorPage.Size = new System.Drawing.Size(807, 356);
            this.editorPage.Text = "Grid";
            // 
            // hexBox1
            // 
            this.editor.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.Font = new System.Drawing.Font("Courier New", 10F);
            this.editor.HighlightingEnabled = true;
            this.editor.Location = new System.Drawing.Point(0, 0);
            this.editor.Margin = new System.Windows.Forms.Padding(4);
            this.editor.Name = "hexBox1";
            this.editor.SetReadOnly(false);
            this.editor.SetText(string.Empty);
            this.editor.Size = new System.Drawing.Size(807, 356);
            this.editor.TabIndex = 8;
            // 
            // xtraTabPage2
            // 
            this.settingsPage.Name = "xtraTabPage2";
            this.settingsPage.Size = new System.Drawing.Size(807, 356);
            this.settingsPage.Text = "Tree";
            // 
            // simpleButton3
            // 
            this.ActionButton.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ActionButton.Appearance.Options.UseFont = true;
            this.ActionButton.Image = (System.Drawing.Image)ImageResources7.LoadBitmap39();
            this.ActionButton.Location = new System.Drawing.Point(12, 13);
            this.ActionButton.Name = "simpleButton3";
            this.ActionButton.Size = new System.Drawing.Size(128, 25);
            this.ActionButton.TabIndex = 2;
            this.ActionButton.Text = "Move out";
            // 
            // comboBoxEdit1
            // 
            this.ChoiceCombo.EditValue = "";
            this.ChoiceCombo.Location = new System.Drawing.Point(139, 47);
            this.ChoiceCombo.Margin = new System.Windows.Forms.Padding(4);
            this.ChoiceCombo.Name = "comboBoxEdit1";
            this.ChoiceCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ChoiceCombo.Properties.Appearance.Options.UseFont = true;
            this.ChoiceCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.ChoiceCombo.Properties.AppearanceDropDown.Options.UseFont = true;
            this.ChoiceCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ChoiceCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ChoiceCombo.Size = new System.Drawing.Size(241, 25);
            this.ChoiceCombo.TabIndex = 16;
            // 
            // labelControl4
            // 
            this.choiceLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.choiceLabel.Location = new System.Drawing.Point(12, 51);
            this.choiceLabel.Name = "labelControl4";
            this.choiceLabel.Size = new System.Drawing.Size(97, 16);
            this.choiceLabel.TabIndex = 15;
            this.choiceLabel.Text = "Similar-named tab";
            // 
            // ViewPropertiesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(839, 527);
            this.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.HelpButton = true;
            this.Name = "ViewPropertiesForm";
            this.Text = "View";
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.editorPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChoiceCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
