internal partial class CollectionValidationControl
{
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionValidationControl));
        this.paResult = new DevExpress.XtraEditors.PanelControl();
        this.tcResult = new DevExpress.XtraTab.XtraTabControl();
        this.tpWait = new DevExpress.XtraTab.XtraTabPage();
        this.paWait = new DevExpress.XtraEditors.PanelControl();
        this.laValidating = new DevExpress.XtraEditors.LabelControl();
        this.tpError = new DevExpress.XtraTab.XtraTabPage();
        this.paDataError = new DevExpress.XtraEditors.PanelControl();
        this.pbDataError = new System.Windows.Forms.PictureBox();
        this.laDataError = new DevExpress.XtraEditors.LabelControl();
        this.tpResult = new DevExpress.XtraTab.XtraTabPage();
        this.paOutput = new DevExpress.XtraEditors.PanelControl();
        this.laOutput = new DevExpress.XtraEditors.LabelControl();
        this.tpEmpty = new DevExpress.XtraTab.XtraTabPage();
        this.paValidationOptions = new DevExpress.XtraEditors.PanelControl();
        this.bValidate = new DevExpress.XtraEditors.SimpleButton();
        this.edScandataMode = new DevExpress.XtraEditors.CheckEdit();
        this.laHint = new DevExpress.XtraEditors.LabelControl();
        this.edFullMode = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.paResult)).BeginInit();
        this.paResult.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tcResult)).BeginInit();
        this.tcResult.SuspendLayout();
        this.tpWait.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paWait)).BeginInit();
        this.paWait.SuspendLayout();
        this.tpError.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paDataError)).BeginInit();
        this.paDataError.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbDataError)).BeginInit();
        this.tpResult.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paOutput)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paValidationOptions)).BeginInit();
        this.paValidationOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edScandataMode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFullMode.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paResult
        // 
        this.paResult.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paResult.Appearance.Options.UseFont = true;
        this.paResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paResult.Controls.Add(this.tcResult);
        this.paResult.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paResult.Location = new System.Drawing.Point(0, 169);
        this.paResult.Margin = new System.Windows.Forms.Padding(4);
        this.paResult.MinimumSize = new System.Drawing.Size(0, 123);
        this.paResult.Name = "paResult";
        this.paResult.Size = new System.Drawing.Size(1012, 361);
        this.paResult.TabIndex = 11;
        // 
        // tcResult
        // 
        this.tcResult.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcResult.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.tcResult.Location = new System.Drawing.Point(0, 0);
        this.tcResult.Name = "tcResult";
        this.tcResult.PaintStyleName = "Flat";
        this.tcResult.SelectedTabPage = this.tpWait;
        this.tcResult.Size = new System.Drawing.Size(1012, 361);
        this.tcResult.TabIndex = 0;
        this.tcResult.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpWait,
            this.tpError,
            this.tpResult,
            this.tpEmpty});
        // 
        // tpWait
        // 
        this.tpWait.Controls.Add(this.paWait);
        this.tpWait.Name = "tpWait";
        this.tpWait.Size = new System.Drawing.Size(1008, 335);
        this.tpWait.Text = "Wait";
        // 
        // paWait
        // 
        this.paWait.Controls.Add(this.laValidating);
        this.paWait.Location = new System.Drawing.Point(20, 20);
        this.paWait.Name = "paWait";
        this.paWait.Size = new System.Drawing.Size(398, 52);
        this.paWait.TabIndex = 16;
        // 
        // laValidating
        // 
        this.laValidating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.laValidating.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        this.laValidating.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.laValidating.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laValidating.Location = new System.Drawing.Point(5, 17);
        this.laValidating.Name = "laValidating";
        this.laValidating.Size = new System.Drawing.Size(388, 16);
        this.laValidating.TabIndex = 18;
        this.laValidating.Text = "Validating collection, please wait...";
        // 
        // tpError
        // 
        this.tpError.Controls.Add(this.paDataError);
        this.tpError.Name = "tpError";
        this.tpError.Size = new System.Drawing.Size(1008, 335);
        this.tpError.Text = "Error";
        // 
        // paDataError
        // 
        this.paDataError.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paDataError.Controls.Add(this.pbDataError);
        this.paDataError.Controls.Add(this.laDataError);
        this.paDataError.Location = new System.Drawing.Point(20, 20);
        this.paDataError.Name = "paDataError";
        this.paDataError.Size = new System.Drawing.Size(398, 128);
        this.paDataError.TabIndex = 11;
        // 
        // pbDataError
        // 
        this.pbDataError.Image = ImageResources2.GetErrorIcon();
        this.pbDataError.Location = new System.Drawing.Point(15, 15);
        this.pbDataError.Name = "pbDataError";
        this.pbDataError.Size = new System.Drawing.Size(32, 32);
        this.pbDataError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbDataError.TabIndex = 8;
        this.pbDataError.TabStop = false;
        // 
        // laDataError
        // 
        this.laDataError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.laDataError.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDataError.Appearance.ForeColor = System.Drawing.Color.Red;
        this.laDataError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laDataError.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        this.laDataError.Location = new System.Drawing.Point(53, 15);
        this.laDataError.Name = "laDataError";
        this.laDataError.Size = new System.Drawing.Size(332, 32);
        this.laDataError.TabIndex = 7;
        this.laDataError.Text = "Error\r\nerro2\r\n";
        // 
        // tpResult
        // 
        this.tpResult.Controls.Add(this.paOutput);
        this.tpResult.Controls.Add(this.laOutput);
        this.tpResult.Name = "tpResult";
        this.tpResult.Size = new System.Drawing.Size(1008, 335);
        this.tpResult.Text = "Result";
        // 
        // paOutput
        // 
        this.paOutput.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.paOutput.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paOutput.Appearance.Options.UseBackColor = true;
        this.paOutput.Appearance.Options.UseFont = true;
        this.paOutput.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paOutput.Location = new System.Drawing.Point(0, 21);
        this.paOutput.Name = "paOutput";
        this.paOutput.Size = new System.Drawing.Size(1008, 314);
        this.paOutput.TabIndex = 1;
        // 
        // laOutput
        // 
        this.laOutput.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laOutput.Dock = System.Windows.Forms.DockStyle.Top;
        this.laOutput.Location = new System.Drawing.Point(0, 0);
        this.laOutput.Name = "laOutput";
        this.laOutput.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
        this.laOutput.Size = new System.Drawing.Size(1008, 21);
        this.laOutput.TabIndex = 0;
        this.laOutput.Text = "Result";
        // 
        // tpEmpty
        // 
        this.tpEmpty.Name = "tpEmpty";
        this.tpEmpty.Size = new System.Drawing.Size(1008, 335);
        this.tpEmpty.Text = "Empty";
        // 
        // paValidationOptions
        // 
        this.paValidationOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paValidationOptions.Appearance.Options.UseFont = true;
        this.paValidationOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paValidationOptions.Controls.Add(this.bValidate);
        this.paValidationOptions.Controls.Add(this.edScandataMode);
        this.paValidationOptions.Controls.Add(this.laHint);
        this.paValidationOptions.Controls.Add(this.edFullMode);
        this.paValidationOptions.Dock = System.Windows.Forms.DockStyle.Top;
        this.paValidationOptions.Location = new System.Drawing.Point(0, 0);
        this.paValidationOptions.Margin = new System.Windows.Forms.Padding(4);
        this.paValidationOptions.Name = "paValidationOptions";
        this.paValidationOptions.Size = new System.Drawing.Size(1012, 169);
        this.paValidationOptions.TabIndex = 10;
        // 
        // bValidate
        // 
        this.bValidate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bValidate.Appearance.Options.UseFont = true;
        this.bValidate.Image = ImageResources2.GetExecuteIcon();
        this.bValidate.Location = new System.Drawing.Point(12, 129);
        this.bValidate.Name = "bValidate";
        this.bValidate.Size = new System.Drawing.Size(91, 25);
        this.bValidate.TabIndex = 17;
        this.bValidate.Text = "Validate";
        // 
        // edScandataMode
        // 
        this.edScandataMode.Location = new System.Drawing.Point(10, 101);
        this.edScandataMode.Margin = new System.Windows.Forms.Padding(4);
        this.edScandataMode.Name = "edScandataMode";
        this.edScandataMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edScandataMode.Properties.Appearance.Options.UseFont = true;
        this.edScandataMode.Properties.Caption = "scandata: Disable to skip the scan of the collection data without skipping scans o" +
    "f any indexes.";
        this.edScandataMode.Size = new System.Drawing.Size(718, 21);
        this.edScandataMode.TabIndex = 16;
        // 
        // laHint
        // 
        this.laHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laHint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.laHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.laHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laHint.Location = new System.Drawing.Point(12, 12);
        this.laHint.Name = "laHint";
        this.laHint.Size = new System.Drawing.Size(716, 53);
        this.laHint.TabIndex = 15;
        this.laHint.Text = resources.GetString("laHint.Text");
        // 
        // edFullMode
        // 
        this.edFullMode.Location = new System.Drawing.Point(10, 72);
        this.edFullMode.Margin = new System.Windows.Forms.Padding(4);
        this.edFullMode.Name = "edFullMode";
        this.edFullMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edFullMode.Properties.Appearance.Options.UseFont = true;
        this.edFullMode.Properties.Caption = "full mode. Provides a more thorough scan of the data.";
        this.edFullMode.Size = new System.Drawing.Size(718, 21);
        this.edFullMode.TabIndex = 8;
        // 
        // CollectionValidationControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.paResult);
        this.Controls.Add(this.paValidationOptions);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "CollectionValidationControl";
        this.Size = new System.Drawing.Size(1012, 530);
        ((System.ComponentModel.ISupportInitialize)(this.paResult)).EndInit();
        this.paResult.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tcResult)).EndInit();
        this.tcResult.ResumeLayout(false);
        this.tpWait.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paWait)).EndInit();
        this.paWait.ResumeLayout(false);
        this.tpError.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paDataError)).EndInit();
        this.paDataError.ResumeLayout(false);
        this.paDataError.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbDataError)).EndInit();
        this.tpResult.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paOutput)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paValidationOptions)).EndInit();
        this.paValidationOptions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edScandataMode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFullMode.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    protected DevExpress.XtraEditors.PanelControl paResult;
    private DevExpress.XtraEditors.PanelControl paValidationOptions;
    private DevExpress.XtraEditors.CheckEdit edFullMode;
    private DevExpress.XtraEditors.LabelControl laHint;
    private DevExpress.XtraEditors.CheckEdit edScandataMode;
    private DevExpress.XtraEditors.SimpleButton bValidate;
    private DevExpress.XtraTab.XtraTabControl tcResult;
    private DevExpress.XtraTab.XtraTabPage tpWait;
    private DevExpress.XtraTab.XtraTabPage tpError;
    private DevExpress.XtraTab.XtraTabPage tpResult;
    private DevExpress.XtraTab.XtraTabPage tpEmpty;
    private DevExpress.XtraEditors.PanelControl paWait;
    private DevExpress.XtraEditors.LabelControl laValidating;
    private DevExpress.XtraEditors.PanelControl paDataError;
    private System.Windows.Forms.PictureBox pbDataError;
    private DevExpress.XtraEditors.LabelControl laDataError;
    private DevExpress.XtraEditors.PanelControl paOutput;
    private DevExpress.XtraEditors.LabelControl laOutput;
}
