using System.ComponentModel;

internal partial class ScriptEditorControl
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent_1()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptEditorControl));
        this.ilAutocomplete = new System.Windows.Forms.ImageList(this.components);
        this.SuspendLayout();
        // 
        // ilAutocomplete
        // 
        this.ilAutocomplete.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAutocomplete.ImageStream")));
        this.ilAutocomplete.TransparentColor = System.Drawing.Color.Transparent;
        this.ilAutocomplete.Images.SetKeyName(0, "function.png");
        this.ilAutocomplete.Images.SetKeyName(1, "table.png");
        // 
        // ScriptEditorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "ScriptEditorControl";
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ImageList ilAutocomplete;
}
