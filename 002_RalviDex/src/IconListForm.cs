/*
 * Code editor set to JavaScript highlighting that also builds a two-entry, named image list from
 * the form's resources; Dispose releases the container that owns it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class IconListForm : CodeEditor
{
    public IconListForm()
    {
        this.InitializeComponent();
        base.GetTextBox().Language = FastColoredTextBoxNS.Language.JS;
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
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(IconListForm));
        this.imageList = new ImageList(this.components);
        base.SuspendLayout();
        this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringLookup.GetString(-1399704150));
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringLookup.GetString(-1399660003));
        this.imageList.Images.SetKeyName(1, StringLookup.GetString(-1399659831));
        base.Name = StringLookup.GetString(-1399704117);
        base.ResumeLayout(false);
    }

    private IContainer components;

    private ImageList imageList;
}
