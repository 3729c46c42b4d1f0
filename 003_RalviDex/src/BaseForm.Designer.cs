using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class BaseForm
{
    #region Methods

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        ClientSize = new Size(295, 209);
        Name = "BaseForm";
        HelpButtonClicked += new CancelEventHandler(BaseForm_HelpButtonClicked);
        ResumeLayout(false);
    }

    #endregion

    // Fields
    private IContainer components;
}
