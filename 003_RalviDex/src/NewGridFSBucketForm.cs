/*
 * Dialog for creating a GridFS bucket, with a bucket-name editor and two disabled, read-only
 * editors for the files and chunks collection names. The constructor wraps each editor in a text
 * binding from the control factory. The IPageRegions getters expose those bindings to callers.
 * ShowForm puts the cursor in the bucket-name field before the base dialog opens.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


public class NewGridFSBucketForm : DialogForm, IPageRegions
{
    private ITextBinding bucketNameInfo;
    private ITextBinding filesNameInfo;
    private ITextBinding chunksNameInfo;
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.TextEdit edBucketName;
    private DevExpress.XtraEditors.LabelControl laName;
    private LabelControl laFilesCollectionName;
    private LabelControl laChunksCollectionName;
    private TextEdit edChunksCollectionName;
    private TextEdit edFilesCollectionName;

    public NewGridFSBucketForm(IControlBinder controlFactory, System.Windows.Forms.Form ownerForm) : base(controlFactory, ownerForm)
    {
        // This must run before the bindings are created, because the three editors are only built
        // inside InitializeComponent.
        InitializeComponent();
        // Each binding wraps one editor; the getters below return these three as header, footer
        // and body.
        SetBucketNameInfo(controlFactory.CreateTextEditBinding(edBucketName, null));
        SetFilesNameInfo(controlFactory.CreateTextEditBinding(edFilesCollectionName, null));
        SetChunksNameInfo(controlFactory.CreateTextEditBinding(edChunksCollectionName, null));
    }

    public override void ShowForm()
    {

        // Focus is set before base.ShowForm, so the bucket-name editor is the field that takes
        // typing when the dialog appears.
        edBucketName.Focus();
        edBucketName.Select();

        base.ShowForm();
    }

    protected override int GetHelpTopicId()
    {
        // Help topic id for this dialog; InitializeComponent turns on HelpButton.
        return 380;
    }

    public ITextBinding Header()
    {
        // Set once in the constructor and never replaced afterwards.
        return this.bucketNameInfo;
    }
    private void SetBucketNameInfo(ITextBinding value)
    {
        this.bucketNameInfo = value;
    }
    public ITextBinding Footer()
    {
        return this.filesNameInfo;
    }
    private void SetFilesNameInfo(ITextBinding value)
    {
        this.filesNameInfo = value;
    }
    public ITextBinding Body()
    {
        return this.chunksNameInfo;
    }
    private void SetChunksNameInfo(ITextBinding value)
    {
        this.chunksNameInfo = value;
    }
    #region Designer

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }



    private void InitializeComponent()
    {
        this.laName = new DevExpress.XtraEditors.LabelControl();
        this.edBucketName = new DevExpress.XtraEditors.TextEdit();
        this.laFilesCollectionName = new DevExpress.XtraEditors.LabelControl();
        this.laChunksCollectionName = new DevExpress.XtraEditors.LabelControl();
        this.edFilesCollectionName = new DevExpress.XtraEditors.TextEdit();
        this.edChunksCollectionName = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edBucketName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFilesCollectionName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edChunksCollectionName.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 103);
        this.paButtons.Size = new System.Drawing.Size(472, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.edChunksCollectionName);
        this.paMain.Controls.Add(this.edFilesCollectionName);
        this.paMain.Controls.Add(this.laChunksCollectionName);
        this.paMain.Controls.Add(this.laFilesCollectionName);
        this.paMain.Controls.Add(this.edBucketName);
        this.paMain.Controls.Add(this.laName);
        this.paMain.Size = new System.Drawing.Size(472, 103);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(276, 15);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(357, 15);
        // 
        // laName
        // 
        this.laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laName.Location = new System.Drawing.Point(12, 15);
        this.laName.Name = "laName";
        this.laName.Size = new System.Drawing.Size(73, 16);
        this.laName.TabIndex = 0;
        this.laName.Text = "Bucket name";
        // 
        // edBucketName
        // 
        this.edBucketName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edBucketName.Location = new System.Drawing.Point(168, 12);
        this.edBucketName.Name = "edBucketName";
        this.edBucketName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edBucketName.Properties.Appearance.Options.UseFont = true;
        this.edBucketName.Size = new System.Drawing.Size(292, 25);
        this.edBucketName.TabIndex = 1;
        // 
        // laFilesCollectionName
        // 
        this.laFilesCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laFilesCollectionName.Location = new System.Drawing.Point(12, 44);
        this.laFilesCollectionName.Name = "laFilesCollectionName";
        this.laFilesCollectionName.Size = new System.Drawing.Size(119, 16);
        this.laFilesCollectionName.TabIndex = 3;
        this.laFilesCollectionName.Text = "Files collection name";
        // 
        // laChunksCollectionName
        // 
        this.laChunksCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laChunksCollectionName.Location = new System.Drawing.Point(12, 73);
        this.laChunksCollectionName.Name = "laChunksCollectionName";
        this.laChunksCollectionName.Size = new System.Drawing.Size(134, 16);
        this.laChunksCollectionName.TabIndex = 5;
        this.laChunksCollectionName.Text = "Chunks collection name";
        // 
        // edFilesCollectionName
        // 
        this.edFilesCollectionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edFilesCollectionName.Enabled = false;
        this.edFilesCollectionName.Location = new System.Drawing.Point(168, 41);
        this.edFilesCollectionName.Name = "edFilesCollectionName";
        this.edFilesCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edFilesCollectionName.Properties.Appearance.Options.UseFont = true;
        this.edFilesCollectionName.Properties.ReadOnly = true;
        this.edFilesCollectionName.Size = new System.Drawing.Size(292, 25);
        this.edFilesCollectionName.TabIndex = 6;
        // 
        // edChunksCollectionName
        // 
        this.edChunksCollectionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edChunksCollectionName.Enabled = false;
        this.edChunksCollectionName.Location = new System.Drawing.Point(168, 70);
        this.edChunksCollectionName.Name = "edChunksCollectionName";
        this.edChunksCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edChunksCollectionName.Properties.Appearance.Options.UseFont = true;
        this.edChunksCollectionName.Properties.ReadOnly = true;
        this.edChunksCollectionName.Size = new System.Drawing.Size(292, 25);
        this.edChunksCollectionName.TabIndex = 7;
        // 
        // NewGridFSBucketForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(472, 153);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.HelpButton = true;
        this.Name = "NewGridFSBucketForm";
        this.Text = "Create new GridFS bucket";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edBucketName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFilesCollectionName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edChunksCollectionName.Properties)).EndInit();
        this.ResumeLayout(false);

    }

   

    #endregion
}
