partial class DialogForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.paButtons = new DevExpress.XtraEditors.PanelControl();
        this.bevelLine1 = new BevelLine();
        this.bOk = new DevExpress.XtraEditors.SimpleButton();
        this.bCancel = new DevExpress.XtraEditors.SimpleButton();
        this.paMain = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paButtons.Controls.Add(this.bevelLine1);
        this.paButtons.Controls.Add(this.bOk);
        this.paButtons.Controls.Add(this.bCancel);
        this.paButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.paButtons.Location = new System.Drawing.Point(0, 141);
        this.paButtons.Name = "paButtons";
        this.paButtons.Size = new System.Drawing.Size(449, 50);
        this.paButtons.TabIndex = 0;
        // 
        // bevelLine1
        // 
        this.bevelLine1.Dock = System.Windows.Forms.DockStyle.Top;
        this.bevelLine1.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.bevelLine1.Location = new System.Drawing.Point(0, 0);
        this.bevelLine1.Name = "bevelLine1";
        this.bevelLine1.Size = new System.Drawing.Size(449, 5);
        this.bevelLine1.TabIndex = 2;
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(281, 13);
        this.bOk.Name = "bOk";
        this.bOk.Size = new System.Drawing.Size(75, 25);
        this.bOk.TabIndex = 0;
        this.bOk.Text = "OK";
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.Location = new System.Drawing.Point(362, 13);
        this.bCancel.Name = "bCancel";
        this.bCancel.Size = new System.Drawing.Size(75, 25);
        this.bCancel.TabIndex = 1;
        this.bCancel.Text = "Cancel";
        // 
        // paMain
        // 
        this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMain.Location = new System.Drawing.Point(0, 0);
        this.paMain.Name = "paMain";
        this.paMain.Size = new System.Drawing.Size(449, 141);
        this.paMain.TabIndex = 1;
        // 
        // DialogForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(449, 191);
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.paButtons);
        this.Name = "DialogForm";
        this.Text = "Dialog";
        this.Load += new System.EventHandler(this.DialogForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    public DevExpress.XtraEditors.PanelControl paButtons;
    public DevExpress.XtraEditors.PanelControl paMain;
    public DevExpress.XtraEditors.SimpleButton bOk;
    public DevExpress.XtraEditors.SimpleButton bCancel;
    private BevelLine bevelLine1;
}
