using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

public class SetPrimaryReplicaSetMemberForm : DialogForm, IChromeRegions
{
    private readonly ITextBinding memberBinding;
    private readonly ITextBinding currentPriorityBinding;
    private readonly ITextBinding newPriorityBinding;
    private IContainer components;
    private LabelControl laReplicaSetMember;
    private LabelControl laNewPriority;
    private LabelControl laCurrentPriority;
    public TextEdit edNewPriority;
    public TextEdit edCurrentPriority;
    public TextEdit edReplicaSetMember;
    private LabelControl laNote;

    public SetPrimaryReplicaSetMemberForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
    {
        this.InitializeComponent();
        this.memberBinding = controlFactory.CreateTextEditBinding(this.edReplicaSetMember, null);
        this.currentPriorityBinding = controlFactory.CreateTextEditBinding(this.edCurrentPriority, null);
        this.newPriorityBinding = controlFactory.CreateTextEditBinding(this.edNewPriority, null);
    }

    public ITextBinding GetReplicaSetMemberBinding()
    {
        return this.memberBinding;
    }

    public ITextBinding GetCurrentPriorityBinding()
    {
        return this.currentPriorityBinding;
    }

    public ITextBinding GetNewPriorityBinding()
    {
        return this.newPriorityBinding;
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPrimaryReplicaSetMemberForm));
        this.laReplicaSetMember = new DevExpress.XtraEditors.LabelControl();
        this.laCurrentPriority = new DevExpress.XtraEditors.LabelControl();
        this.laNewPriority = new DevExpress.XtraEditors.LabelControl();
        this.edReplicaSetMember = new DevExpress.XtraEditors.TextEdit();
        this.edCurrentPriority = new DevExpress.XtraEditors.TextEdit();
        this.edNewPriority = new DevExpress.XtraEditors.TextEdit();
        this.laNote = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edReplicaSetMember.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edCurrentPriority.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edNewPriority.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 296);
        this.paButtons.Size = new System.Drawing.Size(555, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.laNote);
        this.paMain.Controls.Add(this.edNewPriority);
        this.paMain.Controls.Add(this.edCurrentPriority);
        this.paMain.Controls.Add(this.edReplicaSetMember);
        this.paMain.Controls.Add(this.laNewPriority);
        this.paMain.Controls.Add(this.laCurrentPriority);
        this.paMain.Controls.Add(this.laReplicaSetMember);
        this.paMain.Size = new System.Drawing.Size(555, 296);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(317, 13);
        this.bOk.Size = new System.Drawing.Size(110, 25);
        this.bOk.Text = "Set Primary";
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(433, 13);
        this.bCancel.Size = new System.Drawing.Size(110, 25);
        // 
        // laReplicaSetMember
        // 
        this.laReplicaSetMember.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laReplicaSetMember.Location = new System.Drawing.Point(15, 23);
        this.laReplicaSetMember.Margin = new System.Windows.Forms.Padding(4);
        this.laReplicaSetMember.Name = "laReplicaSetMember";
        this.laReplicaSetMember.Size = new System.Drawing.Size(114, 16);
        this.laReplicaSetMember.TabIndex = 0;
        this.laReplicaSetMember.Text = "Replica set member";
        // 
        // laCurrentPriority
        // 
        this.laCurrentPriority.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCurrentPriority.Location = new System.Drawing.Point(15, 56);
        this.laCurrentPriority.Margin = new System.Windows.Forms.Padding(4);
        this.laCurrentPriority.Name = "laCurrentPriority";
        this.laCurrentPriority.Size = new System.Drawing.Size(87, 16);
        this.laCurrentPriority.TabIndex = 1;
        this.laCurrentPriority.Text = "Current priority";
        // 
        // laNewPriority
        // 
        this.laNewPriority.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laNewPriority.Location = new System.Drawing.Point(15, 89);
        this.laNewPriority.Margin = new System.Windows.Forms.Padding(4);
        this.laNewPriority.Name = "laNewPriority";
        this.laNewPriority.Size = new System.Drawing.Size(69, 16);
        this.laNewPriority.TabIndex = 2;
        this.laNewPriority.Text = "New priority";
        // 
        // edReplicaSetMember
        // 
        this.edReplicaSetMember.Location = new System.Drawing.Point(174, 19);
        this.edReplicaSetMember.Margin = new System.Windows.Forms.Padding(4);
        this.edReplicaSetMember.Name = "edReplicaSetMember";
        this.edReplicaSetMember.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edReplicaSetMember.Properties.Appearance.Options.UseFont = true;
        this.edReplicaSetMember.Properties.ReadOnly = true;
        this.edReplicaSetMember.Size = new System.Drawing.Size(271, 25);
        this.edReplicaSetMember.TabIndex = 9;
        // 
        // edCurrentPriority
        // 
        this.edCurrentPriority.Location = new System.Drawing.Point(174, 52);
        this.edCurrentPriority.Margin = new System.Windows.Forms.Padding(4);
        this.edCurrentPriority.Name = "edCurrentPriority";
        this.edCurrentPriority.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCurrentPriority.Properties.Appearance.Options.UseFont = true;
        this.edCurrentPriority.Properties.Appearance.Options.UseTextOptions = true;
        this.edCurrentPriority.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.edCurrentPriority.Properties.ReadOnly = true;
        this.edCurrentPriority.Size = new System.Drawing.Size(71, 25);
        this.edCurrentPriority.TabIndex = 10;
        // 
        // edNewPriority
        // 
        this.edNewPriority.Location = new System.Drawing.Point(174, 85);
        this.edNewPriority.Margin = new System.Windows.Forms.Padding(4);
        this.edNewPriority.Name = "edNewPriority";
        this.edNewPriority.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edNewPriority.Properties.Appearance.Options.UseFont = true;
        this.edNewPriority.Properties.Appearance.Options.UseTextOptions = true;
        this.edNewPriority.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.edNewPriority.Properties.ReadOnly = true;
        this.edNewPriority.Size = new System.Drawing.Size(71, 25);
        this.edNewPriority.TabIndex = 11;
        // 
        // laNote
        // 
        this.laNote.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laNote.Location = new System.Drawing.Point(15, 128);
        this.laNote.Margin = new System.Windows.Forms.Padding(4);
        this.laNote.Name = "laNote";
        this.laNote.Size = new System.Drawing.Size(527, 144);
        this.laNote.TabIndex = 12;
        this.laNote.Text = resources.GetString("laNote.Text");
        // 
        // SetPrimaryReplicaSetMemberForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(555, 346);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Name = "SetPrimaryReplicaSetMemberForm";
        this.Text = "Force replica set member to become primary";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edReplicaSetMember.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edCurrentPriority.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edNewPriority.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
