/*
 * Confirmation dialog for dropping one or more users. The caller passes the user names to
 * SetUserNames, which words the question and hands it to SetMessageText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public class DropUsersConfirmationForm : ConfirmationDialogForm, IAssetList
{
    private System.ComponentModel.IContainer components = null;

    public DropUsersConfirmationForm(IControlBinder controlFactory, System.Windows.Forms.Form ownerForm) : base(controlFactory, ownerForm)
    {
        InitializeComponent();
    }

    public void SetUserNames(IEnumerable<string> names)
    {
        // The names are read into a list once, so the count and the first name come from one pass.
        // One name gives "drop 'admin' user?", three give "drop 3 users?", and an empty sequence
        // gives "drop 0 users?".
        var cnames = names.ToList();
        SetMessageText(cnames.Count == 1 ? string.Format("Are you sure you want to drop '{0}' user?", cnames[0]) : string.Format("Are you sure you want to drop {0} users?", cnames.Count));
    }

    #region Designer Generated Code

    protected override void Dispose(bool disposing)
    {
        if(disposing && (components != null))
        {
            components.Dispose();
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

   

    #endregion

}
