partial class PathOptionsForm
{

    #region Windows Form Designer

    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.CheckEdit checkEditBatch;
    private DevExpress.XtraEditors.CheckEdit checkExplore;
    private DevExpress.XtraEditors.TextEdit textEditShellCommand;
    private DevExpress.XtraEditors.LabelControl labelDir;
    private DevExpress.XtraEditors.ButtonEdit txtboxCfgDir;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.ButtonEdit txtboxHelpPath;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxImagePreview;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.CheckEdit checkboxFirstHelpClick;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathOptionsForm));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        checkEditBatch = new DevExpress.XtraEditors.CheckEdit();
        checkExplore = new DevExpress.XtraEditors.CheckEdit();
        txtboxCfgDir = new DevExpress.XtraEditors.ButtonEdit();
        txtboxHelpPath = new DevExpress.XtraEditors.ButtonEdit();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        labelDir = new DevExpress.XtraEditors.LabelControl();
        textEditShellCommand = new DevExpress.XtraEditors.TextEdit();
        openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        comboBoxImagePreview = new DevExpress.XtraEditors.ComboBoxEdit();
        checkboxFirstHelpClick = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
        ((System.Windows.Forms.Control)buttonPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
        ((System.Windows.Forms.Control)contentPanel).SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)checkEditBatch.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkExplore.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtboxCfgDir.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtboxHelpPath.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)textEditShellCommand.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxImagePreview.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkboxFirstHelpClick.Properties).BeginInit();
        SuspendLayout();
        // 
        // buttonPanel
        // 
        ((System.Windows.Forms.Control)buttonPanel).Location = new System.Drawing.Point(0, 229);
        ((System.Windows.Forms.Control)buttonPanel).Size = new System.Drawing.Size(526, 50);
        ((System.Windows.Forms.Control)buttonPanel).TabIndex = 1;
        // 
        // contentPanel
        // 
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)checkboxFirstHelpClick);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)comboBoxImagePreview);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)labelControl2);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)textEditShellCommand);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)labelDir);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)txtboxHelpPath);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)labelControl3);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)txtboxCfgDir);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)checkExplore);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)checkEditBatch);
        ((System.Windows.Forms.Control)contentPanel).Controls.Add((System.Windows.Forms.Control)labelControl1);
        ((System.Windows.Forms.Control)contentPanel).Size = new System.Drawing.Size(526, 229);
        ((System.Windows.Forms.Control)contentPanel).TabIndex = 0;
        // 
        // okButton
        // 
        ((DevExpress.XtraEditors.BaseStyleControl)okButton).Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        ((DevExpress.XtraEditors.BaseStyleControl)okButton).Appearance.Options.UseFont = true;
        ((System.Windows.Forms.Control)okButton).Location = new System.Drawing.Point(358, 13);
        // 
        // cancelButton
        // 
        ((DevExpress.XtraEditors.BaseStyleControl)cancelButton).Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        ((DevExpress.XtraEditors.BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
        ((DevExpress.XtraEditors.BaseButton)cancelButton).DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ((System.Windows.Forms.Control)cancelButton).Location = new System.Drawing.Point(439, 13);
        // 
        // labelControl1
        // 
        labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        ((System.Windows.Forms.Control)labelControl1).Location = new System.Drawing.Point(36, 130);
        ((System.Windows.Forms.Control)labelControl1).Name = "labelControl1";
        ((System.Windows.Forms.Control)labelControl1).Size = new System.Drawing.Size(51, 16);
        ((System.Windows.Forms.Control)labelControl1).TabIndex = 6;
        ((System.Windows.Forms.Control)labelControl1).Text = "Help File";
        // 
        // checkEditBatch
        // 
        ((DevExpress.XtraEditors.BaseEdit)checkEditBatch).EditValue = true;
        ((System.Windows.Forms.Control)checkEditBatch).Location = new System.Drawing.Point(10, 44);
        ((System.Windows.Forms.Control)checkEditBatch).Name = "checkEditBatch";
        checkEditBatch.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        checkEditBatch.Properties.Appearance.Options.UseFont = true;
        checkEditBatch.Properties.Caption = "Save generated code as a batch file";
        checkEditBatch.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
        checkEditBatch.Properties.RadioGroupIndex = 0;
        ((System.Windows.Forms.Control)checkEditBatch).Size = new System.Drawing.Size(221, 21);
        ((System.Windows.Forms.Control)checkEditBatch).TabIndex = 2;
        // 
        // checkExplore
        // 
        ((System.Windows.Forms.Control)checkExplore).Location = new System.Drawing.Point(10, 100);
        ((System.Windows.Forms.Control)checkExplore).Name = "checkExplore";
        checkExplore.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        checkExplore.Properties.Appearance.Options.UseFont = true;
        checkExplore.Properties.Caption = "Explore generated code after Kettle starts up";
        checkExplore.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
        checkExplore.Properties.RadioGroupIndex = 0;
        ((System.Windows.Forms.Control)checkExplore).Size = new System.Drawing.Size(221, 21);
        ((System.Windows.Forms.Control)checkExplore).TabIndex = 5;
        ((DevExpress.XtraEditors.BaseEdit)checkExplore).TabStop = false;
        // 
        // txtboxCfgDir
        // 
        ((System.Windows.Forms.Control)txtboxCfgDir).Location = new System.Drawing.Point(120, 127);
        ((System.Windows.Forms.Control)txtboxCfgDir).Name = "txtboxCfgDir";
        txtboxCfgDir.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        txtboxCfgDir.Properties.Appearance.Options.UseFont = true;
        txtboxCfgDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtboxCfgDir.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true) });
        txtboxCfgDir.Properties.ButtonClick += txtboxCfgDir_ButtonClick;
        ((System.Windows.Forms.Control)txtboxCfgDir).Size = new System.Drawing.Size(394, 25);
        ((System.Windows.Forms.Control)txtboxCfgDir).TabIndex = 7;
        // 
        // txtboxHelpPath
        // 
        ((System.Windows.Forms.Control)txtboxHelpPath).Location = new System.Drawing.Point(120, 71);
        ((System.Windows.Forms.Control)txtboxHelpPath).Name = "txtboxHelpPath";
        txtboxHelpPath.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        txtboxHelpPath.Properties.Appearance.Options.UseFont = true;
        txtboxHelpPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("txtboxHelpPath.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true) });
        txtboxHelpPath.Properties.ButtonPressed += txtboxHelpPath_ButtonPressed;
        ((System.Windows.Forms.Control)txtboxHelpPath).Size = new System.Drawing.Size(394, 25);
        ((System.Windows.Forms.Control)txtboxHelpPath).TabIndex = 4;
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        ((System.Windows.Forms.Control)labelControl3).Location = new System.Drawing.Point(36, 74);
        ((System.Windows.Forms.Control)labelControl3).Name = "labelControl3";
        ((System.Windows.Forms.Control)labelControl3).Size = new System.Drawing.Size(20, 16);
        ((System.Windows.Forms.Control)labelControl3).TabIndex = 3;
        ((System.Windows.Forms.Control)labelControl3).Text = "Path";
        // 
        // labelDir
        // 
        labelDir.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        ((System.Windows.Forms.Control)labelDir).Location = new System.Drawing.Point(36, 159);
        ((System.Windows.Forms.Control)labelDir).Name = "labelDir";
        ((System.Windows.Forms.Control)labelDir).Size = new System.Drawing.Size(60, 16);
        ((System.Windows.Forms.Control)labelDir).TabIndex = 8;
        ((System.Windows.Forms.Control)labelDir).Text = "Directory";
        // 
        // textEditShellCommand
        // 
        ((DevExpress.XtraEditors.BaseEdit)textEditShellCommand).EditValue = "";
        ((System.Windows.Forms.Control)textEditShellCommand).Location = new System.Drawing.Point(120, 156);
        ((System.Windows.Forms.Control)textEditShellCommand).Name = "textEditShellCommand";
        textEditShellCommand.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        textEditShellCommand.Properties.Appearance.Options.UseFont = true;
        ((System.Windows.Forms.Control)textEditShellCommand).Size = new System.Drawing.Size(207, 25);
        ((System.Windows.Forms.Control)textEditShellCommand).TabIndex = 9;
        // 
        // openFileDialog1
        // 
        ((System.Windows.Forms.FileDialog)openFileDialog1).DefaultExt = "";
        openFileDialog1.Multiselect = true;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        ((System.Windows.Forms.Control)labelControl2).Location = new System.Drawing.Point(12, 18);
        ((System.Windows.Forms.Control)labelControl2).Name = "labelControl2";
        ((System.Windows.Forms.Control)labelControl2).Size = new System.Drawing.Size(91, 16);
        ((System.Windows.Forms.Control)labelControl2).TabIndex = 0;
        ((System.Windows.Forms.Control)labelControl2).Text = "Image preview";
        // 
        // comboBoxImagePreview
        // 
        ((System.Windows.Forms.Control)comboBoxImagePreview).Location = new System.Drawing.Point(120, 15);
        ((System.Windows.Forms.Control)comboBoxImagePreview).Name = "comboBoxImagePreview";
        comboBoxImagePreview.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        comboBoxImagePreview.Properties.Appearance.Options.UseFont = true;
        comboBoxImagePreview.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        comboBoxImagePreview.Properties.AppearanceDropDown.Options.UseFont = true;
        comboBoxImagePreview.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        ((System.Windows.Forms.Control)comboBoxImagePreview).Size = new System.Drawing.Size(229, 25);
        ((System.Windows.Forms.Control)comboBoxImagePreview).TabIndex = 1;
        // 
        // checkboxFirstHelpClick
        // 
        ((System.Windows.Forms.Control)checkboxFirstHelpClick).Location = new System.Drawing.Point(10, 196);
        ((System.Windows.Forms.Control)checkboxFirstHelpClick).Name = "checkboxFirstHelpClick";
        checkboxFirstHelpClick.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        checkboxFirstHelpClick.Properties.Appearance.Options.UseFont = true;
        checkboxFirstHelpClick.Properties.Caption = "When opening help, show the section of help for the current item";
        ((System.Windows.Forms.Control)checkboxFirstHelpClick).Size = new System.Drawing.Size(276, 21);
        ((System.Windows.Forms.Control)checkboxFirstHelpClick).TabIndex = 10;
        // 
        // PathOptionsForm
        // 
        base.CancelButton = cancelButton;
        base.ClientSize = new System.Drawing.Size(526, 279);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        base.HelpButton = true;
        base.Name = "PathOptionsForm";
        Text = "Scripts Options";
        ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
        ((System.Windows.Forms.Control)buttonPanel).ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
        ((System.Windows.Forms.Control)contentPanel).ResumeLayout(false);
        ((System.Windows.Forms.Control)contentPanel).PerformLayout();
        ((System.ComponentModel.ISupportInitialize)checkEditBatch.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkExplore.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtboxCfgDir.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtboxHelpPath.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)textEditShellCommand.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxImagePreview.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkboxFirstHelpClick.Properties).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
