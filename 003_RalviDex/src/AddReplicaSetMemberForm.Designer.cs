using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

public class AddReplicaSetMemberForm : DialogForm, IPipelineStages
{
    private ITextBinding hostBinding;
    private INumericBinding portBinding;
    private ICheckBinding arbiterBinding;
    private INumericBinding priorityBinding;
    private IContainer components;
    private LabelControl laPriority;
    private CheckEdit edIsArbiter;
    private SpinEdit edPriority;
    public SpinEdit edPort;
    private LabelControl laPort;
    public ComboBoxEdit edHost;
    private LabelControl laHost;

    public AddReplicaSetMemberForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
    {
        this.InitializeComponent();
        this.SetHostBinding(controlFactory.CreateComboEditBinding(this.edHost, null));
        this.SetPortBinding(controlFactory.CreateSpinEditBinding(this.edPort, null));
        this.SetPriorityBinding(controlFactory.CreateSpinEditBinding(this.edPriority, null));
        this.SetArbiterBinding(controlFactory.CreateCheckBinding(this.edIsArbiter, null));
    }

    public override void ShowForm()
    {
        this.edHost.Focus();
        this.edHost.Select();
        base.ShowForm();
    }

    public void PopulateHostItems(IEnumerable<string> hosts)
    {
        foreach (string str in hosts)
        {
            this.edHost.Properties.Items.Add(str);
        }
    }

    public void ApplyEditMode(bool isEdit)
    {
        this.Text = isEdit ? "Edit replica set member" : "New replica set member";
    }

    protected override int GetHelpTopicId()
    {
        return 0x1ea;
    }

    public ITextBinding GetHostBinding()
    {
        return this.hostBinding;
    }

    private void SetHostBinding(ITextBinding binding)
    {
        this.hostBinding = binding;
    }

    public INumericBinding GetPortBinding()
    {
        return this.portBinding;
    }

    private void SetPortBinding(INumericBinding binding)
    {
        this.portBinding = binding;
    }

    public ICheckBinding GetArbiterBinding()
    {
        return this.arbiterBinding;
    }

    private void SetArbiterBinding(ICheckBinding binding)
    {
        this.arbiterBinding = binding;
    }

    public INumericBinding GetPriorityBinding()
    {
        return this.priorityBinding;
    }

    private void SetPriorityBinding(INumericBinding binding)
    {
        this.priorityBinding = binding;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.edIsArbiter = new DevExpress.XtraEditors.CheckEdit();
        this.laPriority = new DevExpress.XtraEditors.LabelControl();
        this.edPriority = new DevExpress.XtraEditors.SpinEdit();
        this.edPort = new DevExpress.XtraEditors.SpinEdit();
        this.laPort = new DevExpress.XtraEditors.LabelControl();
        this.edHost = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laHost = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edIsArbiter.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPriority.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPort.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHost.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 148);
        this.paButtons.Size = new System.Drawing.Size(447, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.edPort);
        this.paMain.Controls.Add(this.laPort);
        this.paMain.Controls.Add(this.edHost);
        this.paMain.Controls.Add(this.laHost);
        this.paMain.Controls.Add(this.edPriority);
        this.paMain.Controls.Add(this.laPriority);
        this.paMain.Controls.Add(this.edIsArbiter);
        this.paMain.Size = new System.Drawing.Size(447, 148);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(412, 15);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(493, 15);
        // 
        // edIsArbiter
        // 
        this.edIsArbiter.Location = new System.Drawing.Point(12, 110);
        this.edIsArbiter.Name = "edIsArbiter";
        this.edIsArbiter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edIsArbiter.Properties.Appearance.Options.UseFont = true;
        this.edIsArbiter.Properties.Caption = "Arbiter";
        this.edIsArbiter.Size = new System.Drawing.Size(221, 21);
        this.edIsArbiter.TabIndex = 6;
        // 
        // laPriority
        // 
        this.laPriority.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPriority.Location = new System.Drawing.Point(15, 84);
        this.laPriority.Name = "laPriority";
        this.laPriority.Size = new System.Drawing.Size(40, 16);
        this.laPriority.TabIndex = 4;
        this.laPriority.Text = "Priority";
        // 
        // edPriority
        // 
        this.edPriority.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edPriority.Location = new System.Drawing.Point(83, 81);
        this.edPriority.Name = "edPriority";
        this.edPriority.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPriority.Properties.Appearance.Options.UseFont = true;
        this.edPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edPriority.Properties.Mask.EditMask = "D";
        this.edPriority.Properties.MaxValue = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.edPriority.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edPriority.Size = new System.Drawing.Size(101, 25);
        this.edPriority.TabIndex = 5;
        // 
        // edPort
        // 
        this.edPort.EditValue = new decimal(new int[] {
        27017,
        0,
        0,
        0});
        this.edPort.Location = new System.Drawing.Point(83, 51);
        this.edPort.Margin = new System.Windows.Forms.Padding(4);
        this.edPort.Name = "edPort";
        this.edPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPort.Properties.Appearance.Options.UseFont = true;
        this.edPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edPort.Properties.IsFloatValue = false;
        this.edPort.Properties.Mask.EditMask = "D";
        this.edPort.Properties.MaxValue = new decimal(new int[] {
        70000,
        0,
        0,
        0});
        this.edPort.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edPort.Size = new System.Drawing.Size(101, 25);
        this.edPort.TabIndex = 3;
        // 
        // laPort
        // 
        this.laPort.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPort.Location = new System.Drawing.Point(15, 54);
        this.laPort.Margin = new System.Windows.Forms.Padding(4);
        this.laPort.Name = "laPort";
        this.laPort.Size = new System.Drawing.Size(23, 16);
        this.laPort.TabIndex = 2;
        this.laPort.Text = "Port";
        // 
        // edHost
        // 
        this.edHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edHost.EditValue = "localhost";
        this.edHost.Location = new System.Drawing.Point(83, 20);
        this.edHost.Margin = new System.Windows.Forms.Padding(4);
        this.edHost.Name = "edHost";
        this.edHost.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHost.Properties.Appearance.Options.UseFont = true;
        this.edHost.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHost.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edHost.Size = new System.Drawing.Size(351, 25);
        this.edHost.TabIndex = 1;
        // 
        // laHost
        // 
        this.laHost.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laHost.Location = new System.Drawing.Point(15, 23);
        this.laHost.Margin = new System.Windows.Forms.Padding(4);
        this.laHost.Name = "laHost";
        this.laHost.Size = new System.Drawing.Size(25, 16);
        this.laHost.TabIndex = 0;
        this.laHost.Text = "Host";
        // 
        // AddReplicaSetMemberForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(447, 198);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.HelpButton = true;
        this.Name = "AddReplicaSetMemberForm";
        this.Text = "New replica set member";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edIsArbiter.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPriority.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPort.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHost.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
