partial class NotFreewareFeatureForm {
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.LinkLabel laPurchaseProUrl;
    private System.Windows.Forms.LinkLabel laFeaturesUrl;
    private DevExpress.XtraEditors.LabelControl laPurchasePro;
    private DevExpress.XtraEditors.LabelControl laFeatures;
    private DevExpress.XtraEditors.LabelControl laMessage;
    private DevExpress.XtraEditors.PictureEdit pictureEdit1;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
    
	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotFreewareFeatureForm));
        this.laFeatures = new DevExpress.XtraEditors.LabelControl();
        this.laPurchasePro = new DevExpress.XtraEditors.LabelControl();
        this.laFeaturesUrl = new System.Windows.Forms.LinkLabel();
        this.laPurchaseProUrl = new System.Windows.Forms.LinkLabel();
        this.laMessage = new DevExpress.XtraEditors.LabelControl();
        this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 142);
        this.paButtons.Size = new System.Drawing.Size(561, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.pictureEdit1);
        this.paMain.Controls.Add(this.laMessage);
        this.paMain.Controls.Add(this.laPurchaseProUrl);
        this.paMain.Controls.Add(this.laFeaturesUrl);
        this.paMain.Controls.Add(this.laPurchasePro);
        this.paMain.Controls.Add(this.laFeatures);
        this.paMain.Size = new System.Drawing.Size(561, 142);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bOk.Location = new System.Drawing.Point(474, 13);
        this.bOk.Text = "Cancel";
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(2336, 0);
        this.bCancel.Visible = false;
        // 
        // laFeatures
        // 
        this.laFeatures.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laFeatures.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laFeatures.Location = new System.Drawing.Point(20, 79);
        this.laFeatures.Name = "laFeatures";
        this.laFeatures.Size = new System.Drawing.Size(144, 16);
        this.laFeatures.TabIndex = 5;
        this.laFeatures.Text = "Versions comparison:";
        // 
        // laPurchasePro
        // 
        this.laPurchasePro.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPurchasePro.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laPurchasePro.Location = new System.Drawing.Point(20, 101);
        this.laPurchasePro.Name = "laPurchasePro";
        this.laPurchasePro.Size = new System.Drawing.Size(144, 16);
        this.laPurchasePro.TabIndex = 6;
        this.laPurchasePro.Text = "Purchase Professional:";
        // 
        // laFeaturesUrl
        // 
        this.laFeaturesUrl.Location = new System.Drawing.Point(169, 78);
        this.laFeaturesUrl.Name = "laFeaturesUrl";
        this.laFeaturesUrl.Size = new System.Drawing.Size(364, 17);
        this.laFeaturesUrl.TabIndex = 7;
        this.laFeaturesUrl.TabStop = true;
        this.laFeaturesUrl.Text = "features...";
        this.laFeaturesUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.laFeaturesUrl_LinkClicked);
        // 
        // laPurchaseProUrl
        // 
        this.laPurchaseProUrl.Location = new System.Drawing.Point(169, 100);
        this.laPurchaseProUrl.Name = "laPurchaseProUrl";
        this.laPurchaseProUrl.Size = new System.Drawing.Size(364, 17);
        this.laPurchaseProUrl.TabIndex = 8;
        this.laPurchaseProUrl.TabStop = true;
        this.laPurchaseProUrl.Text = "purchase page...";
        this.laPurchaseProUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.laPurchaseProUrl_LinkClicked);
        // 
        // laMessage
        // 
        this.laMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.laMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.laMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laMessage.Location = new System.Drawing.Point(77, 21);
        this.laMessage.Name = "laMessage";
        this.laMessage.Size = new System.Drawing.Size(456, 50);
        this.laMessage.TabIndex = 11;
        this.laMessage.Text = "Info";
        // 
        // pictureEdit1
        // 
        this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
        this.pictureEdit1.Location = new System.Drawing.Point(20, 21);
        this.pictureEdit1.Margin = new System.Windows.Forms.Padding(4);
        this.pictureEdit1.Name = "pictureEdit1";
        this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
        this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pictureEdit1.Properties.ReadOnly = true;
        this.pictureEdit1.Size = new System.Drawing.Size(50, 50);
        this.pictureEdit1.TabIndex = 12;
        // 
        // NotFreewareFeatureForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bOk;
        this.ClientSize = new System.Drawing.Size(561, 192);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "NotFreewareFeatureForm";
        this.Text = "";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
        this.ResumeLayout(false);

    }

	#endregion
}
