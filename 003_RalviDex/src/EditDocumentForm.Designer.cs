using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

partial class EditDocumentForm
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
        this.bValidate = new DevExpress.XtraEditors.SimpleButton();
        this.edJson = new ScriptEditorControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Controls.Add(this.bValidate);
        this.paButtons.Location = new System.Drawing.Point(0, 515);
        this.paButtons.Size = new System.Drawing.Size(769, 50);
        this.paButtons.TabIndex = 1;
        this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
        this.paButtons.Controls.SetChildIndex(this.bOk, 0);
        this.paButtons.Controls.SetChildIndex(this.bValidate, 0);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.edJson);
        this.paMain.Size = new System.Drawing.Size(769, 515);
        this.paMain.TabIndex = 0;
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(511, 15);
        this.bOk.Size = new System.Drawing.Size(120, 25);
        this.bOk.TabIndex = 2;
        this.bOk.Click += new System.EventHandler(this.OnOkClick);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(637, 15);
        this.bCancel.Size = new System.Drawing.Size(120, 25);
        this.bCancel.TabIndex = 3;
        // 
        // bValidate
        // 
        this.bValidate.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bValidate.Appearance.Options.UseFont = true;
        this.bValidate.Location = new System.Drawing.Point(12, 15);
        this.bValidate.Name = "bValidate";
        this.bValidate.Size = new System.Drawing.Size(120, 25);
        this.bValidate.TabIndex = 0;
        this.bValidate.Text = "&Validate JSON";
        this.bValidate.Click += new System.EventHandler(this.bValidate_Click);
        // 
        // edJson
        // 
        this.edJson.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edJson.SetAutocompleteEnabled(true);
        this.edJson.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edJson.SetAutoRefresh(false);
        this.edJson.Location = new System.Drawing.Point(0, 0);
        this.edJson.Margin = new System.Windows.Forms.Padding(4);
        this.edJson.Name = "edJson";
        this.edJson.Padding = new System.Windows.Forms.Padding(12);
        this.edJson.SetReadOnly(false);
        this.edJson.SetEditorText("");
        this.edJson.Size = new System.Drawing.Size(769, 515);
        this.edJson.TabIndex = 1;
        // 
        // EditDocumentForm
        // 
        this.AcceptButton = this.bOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(769, 565);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.HelpButton = true;
        this.MaximizeBox = true;
        this.MinimumSize = new System.Drawing.Size(580, 500);
        this.Name = "EditDocumentForm";
        this.Text = "Edit Document";
        this.Load += new System.EventHandler(this.EditDocumentForm_Load);
        this.Shown += new System.EventHandler(this.EditDocumentForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    ScriptEditorControl edJson;
    private SimpleButton bValidate;
}
