using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

internal partial class NewTableForm {
        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
			this.laDBName = new DevExpress.XtraEditors.LabelControl();
			this.edTableName = new DevExpress.XtraEditors.TextEdit();
			this.tcOptions = new DevExpress.XtraTab.XtraTabControl();
			this.tpOptions = new DevExpress.XtraTab.XtraTabPage();
			this.edMax = new DevExpress.XtraEditors.TextEdit();
			this.edSize = new DevExpress.XtraEditors.TextEdit();
			this.edNoPadding = new DevExpress.XtraEditors.CheckEdit();
			this.edAutoIndexId = new DevExpress.XtraEditors.CheckEdit();
			this.laMax = new DevExpress.XtraEditors.LabelControl();
			this.laSize = new DevExpress.XtraEditors.LabelControl();
			this.ceCapped = new DevExpress.XtraEditors.CheckEdit();
			this.tpStorageEngine = new DevExpress.XtraTab.XtraTabPage();
			this.edStorageEngine = new ScriptEditorControl();
			this.laStorageEngine = new DevExpress.XtraEditors.LabelControl();
			this.tpValidator = new DevExpress.XtraTab.XtraTabPage();
			this.edValidationAction = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laValidationAction = new DevExpress.XtraEditors.LabelControl();
			this.edValidationLevel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laValidationLevel = new DevExpress.XtraEditors.LabelControl();
			this.edValidator = new ScriptEditorControl();
			this.laValidator = new DevExpress.XtraEditors.LabelControl();
			this.tpCollation = new DevExpress.XtraTab.XtraTabPage();
			this.bShowCommand = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
			this.paButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
			this.paMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edTableName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcOptions)).BeginInit();
			this.tcOptions.SuspendLayout();
			this.tpOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edNoPadding.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edAutoIndexId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ceCapped.Properties)).BeginInit();
			this.tpStorageEngine.SuspendLayout();
			this.tpValidator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edValidationAction.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edValidationLevel.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// paButtons
			// 
			this.paButtons.Controls.Add(this.bShowCommand);
			this.paButtons.Location = new System.Drawing.Point(0, 404);
			this.paButtons.Size = new System.Drawing.Size(602, 50);
			this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
			this.paButtons.Controls.SetChildIndex(this.bOk, 0);
			this.paButtons.Controls.SetChildIndex(this.bShowCommand, 0);
			// 
			// paMain
			// 
			this.paMain.Controls.Add(this.tcOptions);
			this.paMain.Controls.Add(this.edTableName);
			this.paMain.Controls.Add(this.laDBName);
			this.paMain.Size = new System.Drawing.Size(602, 404);
			// 
			// bOk
			// 
			this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bOk.Appearance.Options.UseFont = true;
			this.bOk.Location = new System.Drawing.Point(511, 13);
			this.bOk.TabIndex = 1;
			// 
			// bCancel
			// 
			this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bCancel.Appearance.Options.UseFont = true;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(430, 13);
			this.bCancel.TabIndex = 0;
			// 
			// laDBName
			// 
			this.laDBName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laDBName.Location = new System.Drawing.Point(12, 18);
			this.laDBName.Name = "laDBName";
			this.laDBName.Size = new System.Drawing.Size(91, 16);
			this.laDBName.TabIndex = 0;
			this.laDBName.Text = "Collection name";
			// 
			// edTableName
			// 
			this.edTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edTableName.Location = new System.Drawing.Point(127, 15);
			this.edTableName.Name = "edTableName";
			this.edTableName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edTableName.Properties.Appearance.Options.UseFont = true;
			this.edTableName.Size = new System.Drawing.Size(463, 25);
			this.edTableName.TabIndex = 1;
			// 
			// tcOptions
			// 
			this.tcOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tcOptions.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
			this.tcOptions.AppearancePage.Header.Options.UseFont = true;
			this.tcOptions.Location = new System.Drawing.Point(12, 54);
			this.tcOptions.Name = "tcOptions";
			this.tcOptions.PaintStyleName = "WindowsXP";
			this.tcOptions.SelectedTabPage = this.tpOptions;
			this.tcOptions.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
			this.tcOptions.Size = new System.Drawing.Size(578, 338);
			this.tcOptions.TabIndex = 7;
			this.tcOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpOptions,
            this.tpStorageEngine,
            this.tpValidator,
            this.tpCollation});
			// 
			// tpOptions
			// 
			this.tpOptions.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpOptions.Appearance.PageClient.Options.UseBackColor = true;
			this.tpOptions.Controls.Add(this.edMax);
			this.tpOptions.Controls.Add(this.edSize);
			this.tpOptions.Controls.Add(this.edNoPadding);
			this.tpOptions.Controls.Add(this.edAutoIndexId);
			this.tpOptions.Controls.Add(this.laMax);
			this.tpOptions.Controls.Add(this.laSize);
			this.tpOptions.Controls.Add(this.ceCapped);
			this.tpOptions.Name = "tpOptions";
			this.tpOptions.Size = new System.Drawing.Size(570, 307);
			this.tpOptions.Text = "Options";
			// 
			// edMax
			// 
			this.edMax.Location = new System.Drawing.Point(282, 65);
			this.edMax.Name = "edMax";
			this.edMax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edMax.Properties.Appearance.Options.UseFont = true;
			this.edMax.Properties.Appearance.Options.UseTextOptions = true;
			this.edMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.edMax.Size = new System.Drawing.Size(149, 25);
			this.edMax.TabIndex = 2;
			// 
			// edSize
			// 
			this.edSize.Location = new System.Drawing.Point(282, 36);
			this.edSize.Name = "edSize";
			this.edSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edSize.Properties.Appearance.Options.UseFont = true;
			this.edSize.Properties.Appearance.Options.UseTextOptions = true;
			this.edSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.edSize.Size = new System.Drawing.Size(149, 25);
			this.edSize.TabIndex = 1;
			// 
			// edNoPadding
			// 
			this.edNoPadding.Location = new System.Drawing.Point(15, 119);
			this.edNoPadding.Name = "edNoPadding";
			this.edNoPadding.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edNoPadding.Properties.Appearance.Options.UseFont = true;
			this.edNoPadding.Properties.Caption = "noPadding (remove all additional space in record allocation)";
			this.edNoPadding.Size = new System.Drawing.Size(492, 21);
			this.edNoPadding.TabIndex = 4;
			// 
			// edAutoIndexId
			// 
			this.edAutoIndexId.Location = new System.Drawing.Point(15, 92);
			this.edAutoIndexId.Name = "edAutoIndexId";
			this.edAutoIndexId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edAutoIndexId.Properties.Appearance.Options.UseFont = true;
			this.edAutoIndexId.Properties.Caption = "autoIndexId (create index on \'_id\' field)";
			this.edAutoIndexId.Size = new System.Drawing.Size(492, 21);
			this.edAutoIndexId.TabIndex = 3;
			// 
			// laMax
			// 
			this.laMax.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laMax.Location = new System.Drawing.Point(40, 68);
			this.laMax.Name = "laMax";
			this.laMax.Size = new System.Drawing.Size(223, 16);
			this.laMax.TabIndex = 10;
			this.laMax.Text = "max (maximum number of documents)";
			// 
			// laSize
			// 
			this.laSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laSize.Location = new System.Drawing.Point(40, 40);
			this.laSize.Name = "laSize";
			this.laSize.Size = new System.Drawing.Size(166, 16);
			this.laSize.TabIndex = 8;
			this.laSize.Text = "size (maximum size in bytes)";
			// 
			// ceCapped
			// 
			this.ceCapped.Location = new System.Drawing.Point(15, 12);
			this.ceCapped.Name = "ceCapped";
			this.ceCapped.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.ceCapped.Properties.Appearance.Options.UseFont = true;
			this.ceCapped.Properties.Caption = "capped (create capped collection)";
			this.ceCapped.Size = new System.Drawing.Size(221, 21);
			this.ceCapped.TabIndex = 0;
			// 
			// tpStorageEngine
			// 
			this.tpStorageEngine.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpStorageEngine.Appearance.PageClient.Options.UseBackColor = true;
			this.tpStorageEngine.Controls.Add(this.edStorageEngine);
			this.tpStorageEngine.Controls.Add(this.laStorageEngine);
			this.tpStorageEngine.Name = "tpStorageEngine";
			this.tpStorageEngine.Size = new System.Drawing.Size(570, 307);
			this.tpStorageEngine.Text = "Storage engine";
			// 
			// edStorageEngine
			// 
			this.edStorageEngine.SetAutocompleteEnabled(true);
			this.edStorageEngine.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.edStorageEngine.SetAutoRefresh(true);
			this.edStorageEngine.Location = new System.Drawing.Point(130, 14);
			this.edStorageEngine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.edStorageEngine.Name = "edStorageEngine";
			this.edStorageEngine.SetReadOnly(false);
			this.edStorageEngine.SetEditorText("");
			this.edStorageEngine.Size = new System.Drawing.Size(426, 280);
			this.edStorageEngine.TabIndex = 8;
			// 
			// laStorageEngine
			// 
			this.laStorageEngine.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laStorageEngine.Location = new System.Drawing.Point(15, 15);
			this.laStorageEngine.Name = "laStorageEngine";
			this.laStorageEngine.Size = new System.Drawing.Size(87, 16);
			this.laStorageEngine.TabIndex = 7;
			this.laStorageEngine.Text = "Storage engine";
			// 
			// tpValidator
			// 
			this.tpValidator.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpValidator.Appearance.PageClient.Options.UseBackColor = true;
			this.tpValidator.Controls.Add(this.edValidationAction);
			this.tpValidator.Controls.Add(this.laValidationAction);
			this.tpValidator.Controls.Add(this.edValidationLevel);
			this.tpValidator.Controls.Add(this.laValidationLevel);
			this.tpValidator.Controls.Add(this.edValidator);
			this.tpValidator.Controls.Add(this.laValidator);
			this.tpValidator.Name = "tpValidator";
			this.tpValidator.Size = new System.Drawing.Size(570, 307);
			this.tpValidator.Text = "Validation";
			// 
			// edValidationAction
			// 
			this.edValidationAction.EditValue = "";
			this.edValidationAction.Location = new System.Drawing.Point(129, 271);
			this.edValidationAction.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.edValidationAction.Name = "edValidationAction";
			this.edValidationAction.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationAction.Properties.Appearance.Options.UseFont = true;
			this.edValidationAction.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationAction.Properties.AppearanceDropDown.Options.UseFont = true;
			this.edValidationAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.edValidationAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.edValidationAction.Size = new System.Drawing.Size(215, 25);
			this.edValidationAction.TabIndex = 16;
			// 
			// laValidationAction
			// 
			this.laValidationAction.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laValidationAction.Location = new System.Drawing.Point(15, 275);
			this.laValidationAction.Name = "laValidationAction";
			this.laValidationAction.Size = new System.Drawing.Size(94, 16);
			this.laValidationAction.TabIndex = 15;
			this.laValidationAction.Text = "Validation action";
			// 
			// edValidationLevel
			// 
			this.edValidationLevel.EditValue = "";
			this.edValidationLevel.Location = new System.Drawing.Point(129, 238);
			this.edValidationLevel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.edValidationLevel.Name = "edValidationLevel";
			this.edValidationLevel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationLevel.Properties.Appearance.Options.UseFont = true;
			this.edValidationLevel.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationLevel.Properties.AppearanceDropDown.Options.UseFont = true;
			this.edValidationLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.edValidationLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.edValidationLevel.Size = new System.Drawing.Size(215, 25);
			this.edValidationLevel.TabIndex = 14;
			// 
			// laValidationLevel
			// 
			this.laValidationLevel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laValidationLevel.Location = new System.Drawing.Point(15, 242);
			this.laValidationLevel.Name = "laValidationLevel";
			this.laValidationLevel.Size = new System.Drawing.Size(86, 16);
			this.laValidationLevel.TabIndex = 13;
			this.laValidationLevel.Text = "Validation level";
			// 
			// edValidator
			// 
			this.edValidator.SetAutocompleteEnabled(true);
			this.edValidator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.edValidator.SetAutoRefresh(true);
			this.edValidator.Location = new System.Drawing.Point(129, 14);
			this.edValidator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.edValidator.Name = "edValidator";
			this.edValidator.SetReadOnly(false);
			this.edValidator.SetEditorText("");
			this.edValidator.Size = new System.Drawing.Size(427, 216);
			this.edValidator.TabIndex = 12;
			// 
			// laValidator
			// 
			this.laValidator.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laValidator.Location = new System.Drawing.Point(15, 15);
			this.laValidator.Name = "laValidator";
			this.laValidator.Size = new System.Drawing.Size(51, 16);
			this.laValidator.TabIndex = 11;
			this.laValidator.Text = "Validator";
			// 
			// tpCollation
			// 
			this.tpCollation.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpCollation.Appearance.PageClient.Options.UseBackColor = true;
			this.tpCollation.Name = "tpCollation";
			this.tpCollation.Size = new System.Drawing.Size(570, 307);
			this.tpCollation.Text = "Collation";
			// 
			// bShowCommand
			// 
			this.bShowCommand.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bShowCommand.Appearance.Options.UseFont = true;
			this.bShowCommand.Image = ImageResources2.GetShowCommandIcon();
			this.bShowCommand.Location = new System.Drawing.Point(12, 13);
			this.bShowCommand.Name = "bShowCommand";
			this.bShowCommand.Size = new System.Drawing.Size(128, 25);
			this.bShowCommand.TabIndex = 2;
			this.bShowCommand.Text = "Show command";
			// 
			// NewTableForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(602, 454);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HelpButton = true;
			this.Name = "NewTableForm";
			this.Text = "Create new collection";
			((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
			this.paButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
			this.paMain.ResumeLayout(false);
			this.paMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edTableName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcOptions)).EndInit();
			this.tcOptions.ResumeLayout(false);
			this.tpOptions.ResumeLayout(false);
			this.tpOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edNoPadding.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edAutoIndexId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceCapped.Properties)).EndInit();
			this.tpStorageEngine.ResumeLayout(false);
			this.tpStorageEngine.PerformLayout();
			this.tpValidator.ResumeLayout(false);
			this.tpValidator.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edValidationAction.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edValidationLevel.Properties)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private TextEdit edTableName;
        private LabelControl laDBName;
        private DevExpress.XtraTab.XtraTabControl tcOptions;
        private DevExpress.XtraTab.XtraTabPage tpOptions;
        private DevExpress.XtraTab.XtraTabPage tpStorageEngine;
        private ScriptEditorControl edStorageEngine;
        private LabelControl laStorageEngine;
        private LabelControl laMax;
        private LabelControl laSize;
        private CheckEdit ceCapped;
        private CheckEdit edNoPadding;
        private CheckEdit edAutoIndexId;
        private TextEdit edMax;
        private TextEdit edSize;
        public DevExpress.XtraEditors.SimpleButton bShowCommand;
        private DevExpress.XtraTab.XtraTabPage tpValidator;
        private ScriptEditorControl edValidator;
        private LabelControl laValidator;
        private LabelControl laValidationLevel;
        public ComboBoxEdit edValidationLevel;
        public ComboBoxEdit edValidationAction;
        private LabelControl laValidationAction;
        private DevExpress.XtraTab.XtraTabPage tpCollation;
}
