/*
 * Four modal dialogs built from DevExpress controls on shared dialog base classes. The rename and
 * duplicate dialogs hand their editors to the supplied control binder, and callers read the
 * entered values through the returned bindings. Their titles are built in ShowForm from a stored
 * document name, so SetDocumentName must be called before ShowForm. The drop confirmation fills
 * its message from a list of collection names. The waiting dialog shows percentage progress that
 * may be posted from any thread, and it blocks every close until CompleteAndClose runs.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
public class RenameTableForm : DialogForm, IRecentDocument
{
    private readonly ITextBinding nameBinding;
    private readonly ICheckBinding dropOptionBinding;
    private string documentName;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.TextEdit edNewCollectionName;
    private DevExpress.XtraEditors.LabelControl laNewCollectionName;
    private DevExpress.XtraEditors.CheckEdit edDropTarget;
    private DevExpress.XtraEditors.LabelControl laHint;
    /// <summary>
    /// InitializeComponent must run first, because the bindings wrap editor instances that only
    /// exist once it has created them.
    /// </summary>
    public RenameTableForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
    {
        this.InitializeComponent();
        this.nameBinding = controlFactory.CreateTextEditBinding(this.edNewCollectionName, null);
        this.dropOptionBinding = controlFactory.CreateCheckBinding(this.edDropTarget, null);
        this.documentName = string.Empty;
    }
    /// <summary>
    /// Focus and selection are set before the base ShowForm call, so the name editor is already
    /// active when the dialog opens.
    /// </summary>
    public override void ShowForm()
    {
        this.Text = string.Format("重命名文档 '{0}'", this.documentName);
        this.edNewCollectionName.Focus();
        this.edNewCollectionName.Select();
        base.ShowForm();
    }
    /// <summary>
    /// Until this is called, documentName is empty and the title shows empty quotes.
    /// </summary>
    public void SetDocumentName(string name)
    {
        this.documentName = name;
    }
    public ITextBinding GetNameBinding()
    {
        return this.nameBinding;
    }
    public ICheckBinding GetDropOptionBinding()
    {
        return this.dropOptionBinding;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameTableForm));
        this.edNewCollectionName = new DevExpress.XtraEditors.TextEdit();
        this.laNewCollectionName = new DevExpress.XtraEditors.LabelControl();
        this.edDropTarget = new DevExpress.XtraEditors.CheckEdit();
        this.laHint = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edNewCollectionName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDropTarget.Properties)).BeginInit();
        this.SuspendLayout();
        //
        // paButtons
        //
        this.paButtons.Location = new System.Drawing.Point(0, 216);
        this.paButtons.Size = new System.Drawing.Size(511, 50);
        //
        // paMain
        //
        this.paMain.Controls.Add(this.laHint);
        this.paMain.Controls.Add(this.edDropTarget);
        this.paMain.Controls.Add(this.edNewCollectionName);
        this.paMain.Controls.Add(this.laNewCollectionName);
        this.paMain.Size = new System.Drawing.Size(511, 216);
        //
        // bOk
        //
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(341, 12);
        this.bOk.Margin = new System.Windows.Forms.Padding(4);
        //
        // bCancel
        //
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(424, 12);
        this.bCancel.Margin = new System.Windows.Forms.Padding(4);
        //
        // edNewCollectionName
        //
        this.edNewCollectionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.edNewCollectionName.Location = new System.Drawing.Point(107, 25);
        this.edNewCollectionName.Name = "edNewCollectionName";
        this.edNewCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edNewCollectionName.Properties.Appearance.Options.UseFont = true;
        this.edNewCollectionName.Size = new System.Drawing.Size(392, 25);
        this.edNewCollectionName.TabIndex = 4;
        //
        // laNewCollectionName
        //
        this.laNewCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laNewCollectionName.Location = new System.Drawing.Point(12, 29);
        this.laNewCollectionName.Name = "laNewCollectionName";
        this.laNewCollectionName.Size = new System.Drawing.Size(74, 16);
        this.laNewCollectionName.TabIndex = 3;
        this.laNewCollectionName.Text = "目标名称";
        //
        // edDropTarget
        //
        this.edDropTarget.Location = new System.Drawing.Point(105, 56);
        this.edDropTarget.Name = "edDropTarget";
        this.edDropTarget.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDropTarget.Properties.Appearance.Options.UseFont = true;
        this.edDropTarget.Properties.Caption = "在重新命名集合之前删除目标(删除目标)";
        this.edDropTarget.Size = new System.Drawing.Size(392, 21);
        this.edDropTarget.TabIndex = 5;
        //
        // laHint
        //
        this.laHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laHint.Location = new System.Drawing.Point(12, 93);
        this.laHint.Name = "laHint";
        this.laHint.Size = new System.Drawing.Size(487, 96);
        this.laHint.TabIndex = 6;
        this.laHint.Text = resources.GetString("laHint.Text");
        //
        // RenameTableForm
        //
        this.AcceptButton = this.bOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(511, 266);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "RenameTableForm";
        this.Text = "重命名文档";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edNewCollectionName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDropTarget.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
public class DuplicateTableForm : DialogForm, IEntryView
{
    private ITextBinding nameBinding;
    private string documentName;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.TextEdit edCollectionName;
    private DevExpress.XtraEditors.LabelControl laCollectionName;
    public DuplicateTableForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
    {
        this.InitializeComponent();
        this.SetNameBinding(controlFactory.CreateTextEditBinding(this.edCollectionName, null));
        this.documentName = string.Empty;
    }
    /// <summary>
    /// Replaces both the designer title and the designer label text with versions that include the
    /// current document name.
    /// </summary>
    public override void ShowForm()
    {
        this.Text = string.Format("Duplicate collection '{0}'", this.documentName);
        this.laCollectionName.Text = string.Format("Duplicate or copy '{0}' collection to", this.documentName);
        this.edCollectionName.Focus();
        this.edCollectionName.Select();
        base.ShowForm();
    }
    public void SetDocumentName(string name)
    {
        this.documentName = name;
    }
    public ITextBinding GetNameBinding()
    {
        return this.nameBinding;
    }
    private void SetNameBinding(ITextBinding binding)
    {
        this.nameBinding = binding;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.edCollectionName = new DevExpress.XtraEditors.TextEdit();
        this.laCollectionName = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edCollectionName.Properties)).BeginInit();
        this.SuspendLayout();
        //
        // paButtons
        //
        this.paButtons.Location = new System.Drawing.Point(0, 88);
        this.paButtons.Size = new System.Drawing.Size(490, 50);
        //
        // paMain
        //
        this.paMain.Controls.Add(this.edCollectionName);
        this.paMain.Controls.Add(this.laCollectionName);
        this.paMain.Size = new System.Drawing.Size(490, 88);
        //
        // bOk
        //
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(360, 13);
        this.bOk.Margin = new System.Windows.Forms.Padding(4);
        //
        // bCancel
        //
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.Location = new System.Drawing.Point(443, 13);
        this.bCancel.Margin = new System.Windows.Forms.Padding(4);
        //
        // edCollectionName
        //
        this.edCollectionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.edCollectionName.Location = new System.Drawing.Point(12, 43);
        this.edCollectionName.Name = "edCollectionName";
        this.edCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCollectionName.Properties.Appearance.Options.UseFont = true;
        this.edCollectionName.Size = new System.Drawing.Size(465, 23);
        this.edCollectionName.TabIndex = 4;
        //
        // laCollectionName
        //
        this.laCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCollectionName.Location = new System.Drawing.Point(12, 21);
        this.laCollectionName.Name = "laCollectionName";
        this.laCollectionName.Size = new System.Drawing.Size(170, 16);
        this.laCollectionName.TabIndex = 3;
        this.laCollectionName.Text = "Duplicate or copy collection to";
        //
        // DuplicateTableForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(490, 138);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "DuplicateTableForm";
        this.Text = "Duplicate collection";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edCollectionName.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
public class DropTableConfirmForm : ConfirmationDialogForm, IEntryBatch
{
    private System.ComponentModel.IContainer components;
    public DropTableConfirmForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// The sequence is enumerated once into an array, so the count and the first name come from the
    /// same pass.
    /// </summary>
    public void SetCollectionNames(IEnumerable<string> collectionNames)
    {
        string[] array = collectionNames.ToArray<string>();
        // Only a single name is quoted. Two names give "drop 2 collections?", and an empty
        // sequence gives "drop 0 collections?".
        this.SetMessageText((array.Length == 1) ? string.Format("Are you sure you want to drop '{0}' collection?", array[0]) : string.Format("Are you sure you want to drop {0} collections?", array.Length));
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.SuspendLayout();
        //
        // paButtons
        //
        this.paButtons.Location = new System.Drawing.Point(0, 71);
        //
        // paMain
        //
        this.paMain.Size = new System.Drawing.Size(454, 71);
        //
        // bOk
        //
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(273, 18);
        this.bOk.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        //
        // bCancel
        //
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.Location = new System.Drawing.Point(381, 18);
        this.bCancel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        //
        // DeleteTableForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(454, 121);
        this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
        this.Name = "DeleteTableForm";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.ResumeLayout(false);

    }
}
public class WaitingIndexForm : BaseDialogForm
{
    private readonly Form mainForm;
    /// <summary>
    /// Set only by CompleteAndClose. While it is false, FormClosing cancels every close attempt.
    /// </summary>
    private bool canClose;
    private object syncRoot = new object();
    /// <summary>
    /// Highest percent reported so far. It is guarded by syncRoot because worker threads and the UI
    /// thread both touch it.
    /// </summary>
    private int progress;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl laKeys;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private System.Windows.Forms.PictureBox pbWait;
    private DevExpress.XtraEditors.LabelControl laProgress;
    public WaitingIndexForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// The parameterless constructor leaves mainForm null and laProgress showing the designer text
    /// "0%". This overload clears that text until the first report.
    /// </summary>
    public WaitingIndexForm(Form mainForm)
    {
        if (mainForm == null)
        {
            throw new System.ArgumentNullException("mainForm");
        }
        this.mainForm = mainForm;
        this.InitializeComponent();
        this.laProgress.Text = string.Empty;
    }
    public void ShowWaitDialog()
    {
        ShowDialog(this.mainForm);
    }
    public void CompleteAndClose()
    {
        // The flag must be set before Close, or FormClosing would cancel the close.
        this.canClose = true;
        base.Close();
    }
    public void ReportProgress(int percent)
    {
        object obj = null;
        bool lockTaken = false;
        try
        {
            System.Threading.Monitor.Enter(obj = this.syncRoot, ref lockTaken);
            // Math.Max keeps the value from moving backwards. With a stored 40 and a report of 25,
            // it stays 40.
            this.progress = Math.Max(this.progress, percent);
        }
        finally
        {
            if (lockTaken)
            {
                System.Threading.Monitor.Exit(obj);
            }
        }
        if (base.InvokeRequired)
        {
            // Re-posts to the UI thread with 0. Since Max(stored, 0) leaves the stored value
            // unchanged, the UI pass only refreshes the label.
            base.BeginInvoke(new WaitingIndexForm.ProgressDelegate(this.ReportProgress), new object[]
            {
                0
            });
            return;
        }
        lockTaken = false;
        try
        {
            System.Threading.Monitor.Enter(obj = this.syncRoot, ref lockTaken);
            // A stored 0 shows as blank, and 40 shows as "40%".
            this.laProgress.Text = ((this.progress == 0) ? string.Empty : string.Format("{0}%", this.progress));
        }
        finally
        {
            if (lockTaken)
            {
                System.Threading.Monitor.Exit(obj);
            }
        }
    }
    private void WaitingIndexForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        e.Cancel = !this.canClose;
    }
    internal delegate void ProgressDelegate(int percent);
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitingIndexForm));
        this.laKeys = new DevExpress.XtraEditors.LabelControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.pbWait = new System.Windows.Forms.PictureBox();
        this.laProgress = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
        this.SuspendLayout();
        //
        // laKeys
        //
        this.laKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.laKeys.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laKeys.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laKeys.Location = new System.Drawing.Point(100, 42);
        this.laKeys.Name = "laKeys";
        this.laKeys.Size = new System.Drawing.Size(458, 48);
        this.laKeys.TabIndex = 5;
        this.laKeys.Text = resources.GetString("laKeys.Text");
        //
        // labelControl1
        //
        this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.labelControl1.Location = new System.Drawing.Point(100, 20);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(458, 16);
        this.labelControl1.TabIndex = 6;
        this.labelControl1.Text = "Creating foreground index in process, please wait...";
        //
        // pbWait
        //
        this.pbWait.Dock = System.Windows.Forms.DockStyle.Left;
        this.pbWait.Image = ((System.Drawing.Image)(ImageResources8.GetProgressImage()));
        this.pbWait.Location = new System.Drawing.Point(0, 0);
        this.pbWait.Name = "pbWait";
        this.pbWait.Size = new System.Drawing.Size(97, 111);
        this.pbWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbWait.TabIndex = 7;
        this.pbWait.TabStop = false;
        //
        // laProgress
        //
        this.laProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.laProgress.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        this.laProgress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.laProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laProgress.Location = new System.Drawing.Point(12, 83);
        this.laProgress.Name = "laProgress";
        this.laProgress.Size = new System.Drawing.Size(82, 16);
        this.laProgress.TabIndex = 8;
        this.laProgress.Text = "0%";
        //
        // WaitingIndexForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(584, 111);
        this.ControlBox = false;
        this.Controls.Add(this.laProgress);
        this.Controls.Add(this.pbWait);
        this.Controls.Add(this.labelControl1);
        this.Controls.Add(this.laKeys);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "WaitingIndexForm";
        this.Text = "Processing";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaitingIndexForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
        this.ResumeLayout(false);
    }
}
