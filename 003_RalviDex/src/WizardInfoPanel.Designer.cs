using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

partial class WizardInfoPanel
{
    #region Designer generated code
    private IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

		private void InitializeComponent()
		{
            this.paInfoPanel = new System.Windows.Forms.Panel();
            this.laComment = new DevExpress.XtraEditors.LabelControl();
            this.laWizardCaption = new DevExpress.XtraEditors.LabelControl();
            this.paInfoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paInfoPanel
            // 
            this.paInfoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.paInfoPanel.Controls.Add(this.laComment);
            this.paInfoPanel.Controls.Add(this.laWizardCaption);
            this.paInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.paInfoPanel.Name = "paInfoPanel";
            this.paInfoPanel.Size = new System.Drawing.Size(505, 60);
            this.paInfoPanel.TabIndex = 6;
            // 
            // laComment
            // 
            this.laComment.Location = new System.Drawing.Point(40, 34);
            this.laComment.Name = "laComment";
            this.laComment.Size = new System.Drawing.Size(68, 13);
            this.laComment.TabIndex = 1;
            this.laComment.Text = "Comment text";
            // 
            // laWizardCaption
            // 
            this.laWizardCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.laWizardCaption.Appearance.Options.UseFont = true;
            this.laWizardCaption.Location = new System.Drawing.Point(20, 8);
            this.laWizardCaption.Name = "laWizardCaption";
            this.laWizardCaption.Size = new System.Drawing.Size(95, 13);
            this.laWizardCaption.TabIndex = 0;
            this.laWizardCaption.Text = "[Wizard Caption]";
            // 
            // WizardInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paInfoPanel);
            this.Name = "WizardInfoPanel";
            this.Size = new System.Drawing.Size(505, 60);
            this.paInfoPanel.ResumeLayout(false);
            this.paInfoPanel.PerformLayout();
            this.ResumeLayout(false);

		}
    #endregion

    private DevExpress.XtraEditors.LabelControl laWizardCaption;
    protected System.Windows.Forms.Panel paInfoPanel;
    protected DevExpress.XtraEditors.LabelControl laComment;
}
