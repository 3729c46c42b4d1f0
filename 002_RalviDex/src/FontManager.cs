/// <summary>
/// Keeps one font, initially the DevExpress default, and on a change pushes it to the DevExpress
/// default, control and menu fonts, but only when ProcessHelper.IsAlreadyRunning() is true; passing
/// the same reference does nothing, a null font is stored but never applied, and any exception
/// while applying is swallowed.
/// </summary>
internal sealed class FontManager : System.ComponentModel.Component
{
    private System.Drawing.Font font;

    public FontManager()
    {
        this.font = DevExpress.Utils.AppearanceObject.DefaultFont;
    }

    public System.Drawing.Font GetFont()
    {
        return this.font;
    }

    public void SetFont(System.Drawing.Font font)
    {
        if (this.GetFont() == font)
            return;
        this.font = font;
        if (!ProcessHelper.IsAlreadyRunning())
            return;
        this.ApplyFont();
    }

    private void ApplyFont()
    {
        if (this.GetFont() == null)
            return;
        try
        {
            DevExpress.Utils.AppearanceObject.DefaultFont = this.GetFont();
            DevExpress.Utils.AppearanceDefault.Control.Font = this.GetFont();
            DevExpress.Utils.AppearanceObject.DefaultMenuFont = this.GetFont();
        }
        catch
        {
        }
    }
}
