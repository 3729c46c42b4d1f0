partial class MongoDBAuthenticationControl {
	/// <summary> 
	/// 必需的设计器变量。
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// 清理所有正在使用的资源。
	/// </summary>
	/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows 窗体设计器生成的代码

	/// <summary> 
	/// 设计器支持所需的方法 - 不要修改
	/// 使用代码编辑器修改此方法的内容。
	/// </summary>
	private void InitializeComponent() {
		this.UserLabel = new DevExpress.XtraEditors.LabelControl();
		this.UserEditor = new DevExpress.XtraEditors.TextEdit();
		this.PasswordLabel = new DevExpress.XtraEditors.LabelControl();
		this.PasswordEditor = new DevExpress.XtraEditors.TextEdit();
		this.AuthenticationDbLabel = new DevExpress.XtraEditors.LabelControl();
		this.AuthenticationDb = new DevExpress.XtraEditors.TextEdit();
		this.AuthMechanism = new DevExpress.XtraEditors.ComboBoxEdit();
		this.AuthMechanismLabel = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.UserEditor.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.PasswordEditor.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.AuthenticationDb.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.AuthMechanism.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// UserLabel
		// 
		this.UserLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.UserLabel.Location = new System.Drawing.Point(0, 33);
		this.UserLabel.Margin = new System.Windows.Forms.Padding(4);
		this.UserLabel.Name = "UserLabel";
		this.UserLabel.Size = new System.Drawing.Size(26, 16);
		this.UserLabel.TabIndex = 7;
		this.UserLabel.Text = "User";
		// 
		// UserEditor
		// 
		this.UserEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.UserEditor.Location = new System.Drawing.Point(127, 31);
		this.UserEditor.Margin = new System.Windows.Forms.Padding(4);
		this.UserEditor.Name = "UserEditor";
		this.UserEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.UserEditor.Properties.Appearance.Options.UseFont = true;
		this.UserEditor.Size = new System.Drawing.Size(252, 25);
		this.UserEditor.TabIndex = 8;
		// 
		// PasswordLabel
		// 
		this.PasswordLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.PasswordLabel.Location = new System.Drawing.Point(0, 64);
		this.PasswordLabel.Margin = new System.Windows.Forms.Padding(4);
		this.PasswordLabel.Name = "PasswordLabel";
		this.PasswordLabel.Size = new System.Drawing.Size(55, 16);
		this.PasswordLabel.TabIndex = 9;
		this.PasswordLabel.Text = "Password";
		// 
		// PasswordEditor
		// 
		this.PasswordEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.PasswordEditor.Location = new System.Drawing.Point(127, 61);
		this.PasswordEditor.Margin = new System.Windows.Forms.Padding(4);
		this.PasswordEditor.Name = "PasswordEditor";
		this.PasswordEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.PasswordEditor.Properties.Appearance.Options.UseFont = true;
		this.PasswordEditor.Size = new System.Drawing.Size(252, 25);
		this.PasswordEditor.TabIndex = 10;
		this.PasswordEditor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.PasswordEditor_CustomDisplayText);
		// 
		// AuthenticationDbLabel
		// 
		this.AuthenticationDbLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.AuthenticationDbLabel.Location = new System.Drawing.Point(0, 95);
		this.AuthenticationDbLabel.Margin = new System.Windows.Forms.Padding(4);
		this.AuthenticationDbLabel.Name = "AuthenticationDbLabel";
		this.AuthenticationDbLabel.Size = new System.Drawing.Size(100, 16);
		this.AuthenticationDbLabel.TabIndex = 11;
		this.AuthenticationDbLabel.Text = "Authentication DB";
		// 
		// AuthenticationDb
		// 
		this.AuthenticationDb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.AuthenticationDb.Location = new System.Drawing.Point(127, 92);
		this.AuthenticationDb.Margin = new System.Windows.Forms.Padding(4);
		this.AuthenticationDb.Name = "AuthenticationDb";
		this.AuthenticationDb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.AuthenticationDb.Properties.Appearance.Options.UseFont = true;
		this.AuthenticationDb.Size = new System.Drawing.Size(252, 25);
		this.AuthenticationDb.TabIndex = 12;
		// 
		// AuthMechanism
		// 
		this.AuthMechanism.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.AuthMechanism.EditValue = "None";
		this.AuthMechanism.Location = new System.Drawing.Point(127, 0);
		this.AuthMechanism.Margin = new System.Windows.Forms.Padding(4);
		this.AuthMechanism.Name = "AuthMechanism";
		this.AuthMechanism.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.AuthMechanism.Properties.Appearance.Options.UseFont = true;
		this.AuthMechanism.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
		this.AuthMechanism.Properties.AppearanceDropDown.Options.UseFont = true;
		this.AuthMechanism.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.AuthMechanism.Properties.Items.AddRange(new object[] {
            "None",
            "MONGODB-CR",
            "SCRAM-SHA-1",
            "PLAIN",
            "GSSAPI"});
		this.AuthMechanism.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.AuthMechanism.Size = new System.Drawing.Size(252, 25);
		this.AuthMechanism.TabIndex = 6;
		this.AuthMechanism.EditValueChanged += new System.EventHandler(this.AuthMechanism_EditValueChanged);
		// 
		// AuthMechanismLabel
		// 
		this.AuthMechanismLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.AuthMechanismLabel.Location = new System.Drawing.Point(0, 3);
		this.AuthMechanismLabel.Margin = new System.Windows.Forms.Padding(4);
		this.AuthMechanismLabel.Name = "AuthMechanismLabel";
		this.AuthMechanismLabel.Size = new System.Drawing.Size(81, 16);
		this.AuthMechanismLabel.TabIndex = 5;
		this.AuthMechanismLabel.Text = "Authentication";
		// 
		// MongoDBAuthenticationControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.AuthMechanism);
		this.Controls.Add(this.AuthMechanismLabel);
		this.Controls.Add(this.AuthenticationDbLabel);
		this.Controls.Add(this.AuthenticationDb);
		this.Controls.Add(this.PasswordLabel);
		this.Controls.Add(this.PasswordEditor);
		this.Controls.Add(this.UserLabel);
		this.Controls.Add(this.UserEditor);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = "MongoDBAuthenticationControl";
		this.Size = new System.Drawing.Size(379, 116);
		((System.ComponentModel.ISupportInitialize)(this.UserEditor.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.PasswordEditor.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.AuthenticationDb.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.AuthMechanism.Properties)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	public DevExpress.XtraEditors.LabelControl UserLabel;
	public DevExpress.XtraEditors.LabelControl PasswordLabel;
	public DevExpress.XtraEditors.TextEdit UserEditor;
	public DevExpress.XtraEditors.TextEdit PasswordEditor;
	public DevExpress.XtraEditors.LabelControl AuthenticationDbLabel;
	public DevExpress.XtraEditors.TextEdit AuthenticationDb;
	public DevExpress.XtraEditors.ComboBoxEdit AuthMechanism;
	public DevExpress.XtraEditors.LabelControl AuthMechanismLabel;
}
