/*
 * A script editor panel set up for JavaScript. The constructor builds the designer components,
 * including an image list of autocomplete icons loaded from resources, and then switches the
 * inherited editor's language to JS.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class JavaScriptEditorPanel : ScriptEditorControlBase
{
    #region Components 
    //--------------------------------------
    private IContainer components;
    private ImageList ilAutocomplete;

    protected override void Dispose(bool disposing)
    {
        // The container is released only on managed disposal, but the base disposal always runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JavaScriptEditorPanel));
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
        // JavaScriptEditorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "JavaScriptEditorControl";
        this.ResumeLayout(false);

    }
    //--------------------------------------
    #endregion

    #region Construction 
    //--------------------------------------
    public JavaScriptEditorPanel() : base()
    {
        InitializeComponent();
        this.GetEditor().Language = FastColoredTextBoxNS.Language.JS;
    }
    //--------------------------------------
    #endregion
}
