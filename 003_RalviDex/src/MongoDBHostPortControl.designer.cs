partial class MongoDBHostPortControl {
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
		this.laHost = new DevExpress.XtraEditors.LabelControl();
		this.HostEditor = new DevExpress.XtraEditors.ComboBoxEdit();
		this.laPort = new DevExpress.XtraEditors.LabelControl();
		this.PortEditor = new DevExpress.XtraEditors.SpinEdit();
		((System.ComponentModel.ISupportInitialize)(this.HostEditor.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.PortEditor.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// laHost
		// 
		this.laHost.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laHost.Location = new System.Drawing.Point(0, 3);
		this.laHost.Margin = new System.Windows.Forms.Padding(4);
		this.laHost.Name = "laHost";
		this.laHost.Size = new System.Drawing.Size(25, 16);
		this.laHost.TabIndex = 0;
		this.laHost.Text = "Host";
		// 
		// HostEditor
		// 
		this.HostEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.HostEditor.EditValue = "localhost";
		this.HostEditor.Location = new System.Drawing.Point(63, 0);
		this.HostEditor.Margin = new System.Windows.Forms.Padding(4);
		this.HostEditor.Name = "HostEditor";
		this.HostEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.HostEditor.Properties.Appearance.Options.UseFont = true;
		this.HostEditor.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
		this.HostEditor.Properties.AppearanceDropDown.Options.UseFont = true;
		this.HostEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.HostEditor.Size = new System.Drawing.Size(306, 25);
		this.HostEditor.TabIndex = 1;
		// 
		// laPort
		// 
		this.laPort.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laPort.Location = new System.Drawing.Point(0, 34);
		this.laPort.Margin = new System.Windows.Forms.Padding(4);
		this.laPort.Name = "laPort";
		this.laPort.Size = new System.Drawing.Size(23, 16);
		this.laPort.TabIndex = 2;
		this.laPort.Text = "Port";
		// 
		// PortEditor
		// 
		this.PortEditor.EditValue = new decimal(new int[] {
            27017,
            0,
            0,
            0});
		this.PortEditor.Location = new System.Drawing.Point(63, 31);
		this.PortEditor.Margin = new System.Windows.Forms.Padding(4);
		this.PortEditor.Name = "PortEditor";
		this.PortEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.PortEditor.Properties.Appearance.Options.UseFont = true;
		this.PortEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
		this.PortEditor.Properties.IsFloatValue = false;
		this.PortEditor.Properties.Mask.EditMask = "D";
		this.PortEditor.Properties.MaxValue = new decimal(new int[] {
            70000,
            0,
            0,
            0});
		this.PortEditor.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.PortEditor.Size = new System.Drawing.Size(101, 25);
		this.PortEditor.TabIndex = 3;
		// 
		// MongoDBHostPortControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.PortEditor);
		this.Controls.Add(this.laPort);
		this.Controls.Add(this.HostEditor);
		this.Controls.Add(this.laHost);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = "MongoDBHostPortControl";
		this.Size = new System.Drawing.Size(369, 55);
		((System.ComponentModel.ISupportInitialize)(this.HostEditor.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.PortEditor.Properties)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private DevExpress.XtraEditors.LabelControl laHost;
	private DevExpress.XtraEditors.LabelControl laPort;
	public DevExpress.XtraEditors.SpinEdit PortEditor;
	public DevExpress.XtraEditors.ComboBoxEdit HostEditor;
}
