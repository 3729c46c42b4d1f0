using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

partial class FileEditControl2
{
    #region Designer generated code
    private IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.edFile = new DevExpress.XtraEditors.TextEdit();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.bFile = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.edFile.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "All files|*.*";
      // 
      // edFile
      // 
      this.edFile.Anchor = (AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right;
      this.edFile.Location = new System.Drawing.Point(0, 0);
      this.edFile.Name = "edFile";
      this.edFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.edFile.Properties.Appearance.Options.UseFont = true;
      this.edFile.Size = new System.Drawing.Size(409, 25);
      this.edFile.TabIndex = 13;
      // 
      // bFile
      // 
      this.bFile.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.bFile.Appearance.Options.UseFont = true;
      this.bFile.CausesValidation = false;
      this.bFile.Dock = DockStyle.Right;
      this.bFile.Image = ((System.Drawing.Image)(ImageResources.GetOpenFileImage()));
      this.bFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.bFile.Location = new System.Drawing.Point(409, 0);
      this.bFile.Name = "bFile";
      this.bFile.Size = new System.Drawing.Size(21, 25);
      this.bFile.TabIndex = 14;
      this.bFile.Click += new System.EventHandler(this.bFile_Click);
      // 
      // FileEditControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.bFile);
      this.Controls.Add(this.edFile);
      this.Name = "FileEditControl";
      this.Size = new System.Drawing.Size(430, 25);
      ((System.ComponentModel.ISupportInitialize)(this.edFile.Properties)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    public DevExpress.XtraEditors.TextEdit edFile;
    private DevExpress.XtraEditors.SimpleButton bFile;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
}
