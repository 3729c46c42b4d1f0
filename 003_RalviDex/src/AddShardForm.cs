/*
 * Dialog that collects a shard's optional name, host, port and optional maximum size, built on
 * DialogForm. The constructor lays out the editors, then wraps each one in a binding made by the
 * supplied IControlBinder. Callers reach those bindings through the Get accessors, and can fill
 * the host dropdown with SetHostItems before the dialog is shown.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
public class AddShardForm : DialogForm, IKeyBindings
{
	private IContainer components;
	private LabelControl laMaxSize;
	private CheckEdit edUseMaxSize;
	private SpinEdit edMaxSize;
	public SpinEdit edPort;
	private LabelControl laPort;
	public ComboBoxEdit edHost;
	private LabelControl laHost;
	private TextEdit edName;
	private LabelControl laName;
	private ITextBinding nameBinding;
	private ITextBinding hostBinding;
	private INumericBinding portBinding;
	private ICheckBinding useMaxSizeBinding;
	private INumericBinding maxSizeBinding;
	public AddShardForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
	{
		// Must run before the bindings are made, because it creates the editors they wrap.
		this.InitializeComponent();
		this.SetNameBinding(controlFactory.CreateTextEditBinding(this.edName, null));
		this.SetHostBinding(controlFactory.CreateComboEditBinding(this.edHost, null));
		this.SetPortBinding(controlFactory.CreateSpinEditBinding(this.edPort, null));
		this.SetUseMaxSizeBinding(controlFactory.CreateCheckBinding(this.edUseMaxSize, null));
		// Only the max-size binding is given its label; the other bindings get null.
		this.SetMaxSizeBinding(controlFactory.CreateSpinEditBinding(this.edMaxSize, this.laMaxSize));
	}
	public override void ShowForm()
	{
		// Focus goes to the host box, not the name box that has tab index 0.
		this.edHost.Focus();
		this.edHost.Select();
		base.ShowForm();
	}
	public void SetHostItems(IEnumerable<string> hosts)
	{
		// Hosts are appended to any items already in the list; repeated hosts are not filtered
		// out.
		foreach (string host in hosts)
		{
			this.edHost.Properties.Items.Add(host);
		}
	}
	public ITextBinding GetNameBinding()
	{
		return this.nameBinding;
	}
	private void SetNameBinding(ITextBinding value)
	{
		this.nameBinding = value;
	}
	public ITextBinding GetHostBinding()
	{
		return this.hostBinding;
	}
	private void SetHostBinding(ITextBinding value)
	{
		this.hostBinding = value;
	}
	public INumericBinding GetPortBinding()
	{
		return this.portBinding;
	}
	private void SetPortBinding(INumericBinding value)
	{
		this.portBinding = value;
	}
	public ICheckBinding GetUseMaxSizeBinding()
	{
		return this.useMaxSizeBinding;
	}
	private void SetUseMaxSizeBinding(ICheckBinding value)
	{
		this.useMaxSizeBinding = value;
	}
	public INumericBinding GetMaxSizeBinding()
	{
		return this.maxSizeBinding;
	}
	private void SetMaxSizeBinding(INumericBinding value)
	{
		this.maxSizeBinding = value;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Sets the editor limits: port is a whole number from 1 to 60000 with default 27017, max size
	/// runs from 1 to 1000 MB with default 1, and host defaults to localhost.
	/// </summary>
	private void InitializeComponent()
	{
		this.edUseMaxSize = new CheckEdit();
		this.laMaxSize = new LabelControl();
		this.edMaxSize = new SpinEdit();
		this.edPort = new SpinEdit();
		this.laPort = new LabelControl();
		this.edHost = new ComboBoxEdit();
		this.laHost = new LabelControl();
		this.laName = new LabelControl();
		this.edName = new TextEdit();
		((ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((ISupportInitialize)this.paMain).BeginInit();
		this.paMain.SuspendLayout();
		((ISupportInitialize)this.edUseMaxSize.Properties).BeginInit();
		((ISupportInitialize)this.edMaxSize.Properties).BeginInit();
		((ISupportInitialize)this.edPort.Properties).BeginInit();
		((ISupportInitialize)this.edHost.Properties).BeginInit();
		((ISupportInitialize)this.edName.Properties).BeginInit();
		base.SuspendLayout();
		this.paButtons.Location = new System.Drawing.Point(0, 178);
		this.paButtons.Size = new System.Drawing.Size(447, 50);
		this.paMain.Controls.Add(this.edName);
		this.paMain.Controls.Add(this.laName);
		this.paMain.Controls.Add(this.edPort);
		this.paMain.Controls.Add(this.laPort);
		this.paMain.Controls.Add(this.edHost);
		this.paMain.Controls.Add(this.laHost);
		this.paMain.Controls.Add(this.edMaxSize);
		this.paMain.Controls.Add(this.laMaxSize);
		this.paMain.Controls.Add(this.edUseMaxSize);
		this.paMain.Size = new System.Drawing.Size(447, 178);
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new System.Drawing.Point(408, 15);
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(489, 15);
		this.edUseMaxSize.Location = new System.Drawing.Point(13, 111);
		this.edUseMaxSize.Name = "edUseMaxSize";
		this.edUseMaxSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edUseMaxSize.Properties.Appearance.Options.UseFont = true;
		this.edUseMaxSize.Properties.Caption = "Use maximum size (maxSize)";
		this.edUseMaxSize.Size = new System.Drawing.Size(421, 21);
		this.edUseMaxSize.TabIndex = 3;
		this.laMaxSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laMaxSize.Location = new System.Drawing.Point(40, 141);
		this.laMaxSize.Name = "laMaxSize";
		this.laMaxSize.Size = new System.Drawing.Size(148, 16);
		this.laMaxSize.TabIndex = 4;
		this.laMaxSize.Text = "Maximum shard size (MB)";
		this.edMaxSize.EditValue = 1m;
		this.edMaxSize.Location = new System.Drawing.Point(226, 138);
		this.edMaxSize.Name = "edMaxSize";
		this.edMaxSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edMaxSize.Properties.Appearance.Options.UseFont = true;
		this.edMaxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.edMaxSize.Properties.MaxValue = 1000m;
		this.edMaxSize.Properties.MinValue = 1m;
		this.edMaxSize.Size = new System.Drawing.Size(101, 23);
		this.edMaxSize.TabIndex = 4;
		this.edPort.EditValue = 27017m;
		this.edPort.Location = new System.Drawing.Point(125, 81);
		this.edPort.Margin = new Padding(4);
		this.edPort.Name = "edPort";
		this.edPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edPort.Properties.Appearance.Options.UseFont = true;
		this.edPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.edPort.Properties.IsFloatValue = false;
		this.edPort.Properties.Mask.EditMask = "N00";
		this.edPort.Properties.MaxValue = 60000m;
		this.edPort.Properties.MinValue = 1m;
		this.edPort.Size = new System.Drawing.Size(88, 23);
		this.edPort.TabIndex = 2;
		this.laPort.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laPort.Location = new System.Drawing.Point(15, 84);
		this.laPort.Margin = new Padding(4);
		this.laPort.Name = "laPort";
		this.laPort.Size = new System.Drawing.Size(23, 16);
		this.laPort.TabIndex = 2;
		this.laPort.Text = "Port";
		this.edHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.edHost.EditValue = "localhost";
		this.edHost.Location = new System.Drawing.Point(125, 50);
		this.edHost.Margin = new Padding(4);
		this.edHost.Name = "edHost";
		this.edHost.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edHost.Properties.Appearance.Options.UseFont = true;
		this.edHost.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edHost.Properties.AppearanceDropDown.Options.UseFont = true;
		this.edHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.edHost.Size = new System.Drawing.Size(309, 23);
		this.edHost.TabIndex = 1;
		this.laHost.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laHost.Location = new System.Drawing.Point(15, 53);
		this.laHost.Margin = new Padding(4);
		this.laHost.Name = "laHost";
		this.laHost.Size = new System.Drawing.Size(25, 16);
		this.laHost.TabIndex = 0;
		this.laHost.Text = "Host";
		this.laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laName.Location = new System.Drawing.Point(15, 23);
		this.laName.Margin = new Padding(4);
		this.laName.Name = "laName";
		this.laName.Size = new System.Drawing.Size(92, 16);
		this.laName.TabIndex = 7;
		this.laName.Text = "Name (optional)";
		this.edName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.edName.Location = new System.Drawing.Point(125, 20);
		this.edName.Name = "edName";
		this.edName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edName.Properties.Appearance.Options.UseFont = true;
		this.edName.Size = new System.Drawing.Size(309, 23);
		this.edName.TabIndex = 0;
		base.AutoScaleMode = AutoScaleMode.Inherit;
		base.CancelButton = this.bCancel;
		base.ClientSize = new System.Drawing.Size(447, 228);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		base.Name = "AddShardForm";
		this.Text = "Add shard";
		((ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((ISupportInitialize)this.paMain).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		((ISupportInitialize)this.edUseMaxSize.Properties).EndInit();
		((ISupportInitialize)this.edMaxSize.Properties).EndInit();
		((ISupportInitialize)this.edPort.Properties).EndInit();
		((ISupportInitialize)this.edHost.Properties).EndInit();
		((ISupportInitialize)this.edName.Properties).EndInit();
		base.ResumeLayout(false);
	}
}
