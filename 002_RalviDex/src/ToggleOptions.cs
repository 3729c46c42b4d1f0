/// <summary>
/// Three persisted on/off options.
/// </summary>
internal sealed class ToggleOptions : SettingsStateBase
{
    private bool showHeaderFooter;
    private bool showAppMenu;
    private bool showToolbar;

    /// <summary>
    /// Defaults match the fallbacks used when loading: the first two off, the third on.
    /// </summary>
    public ToggleOptions()
    {
        this.SetEnabled(false);
        this.SetVisible(false);
        this.SetRequired(true);
    }

    /// <summary>
    /// Loads the options from persisted state.
    /// </summary>
    public override void LoadFrom(ISettingsStore properties, int version)
    {
        // The base state is read first, then the three keys; a missing key falls back to the same
        // defaults as the constructor.
        base.LoadFrom(properties, version);
        this.SetEnabled(properties.GetBool("HeaderFooter", false));
        this.SetVisible(properties.GetBool("AppMenu", false));
        this.SetRequired(properties.GetBool("AppToolbar", true));
    }

    /// <summary>
    /// Saves the current options.
    /// </summary>
    public override void SaveTo(ISettingsWriter properties)
    {
        // The keys written here must match those read in LoadFrom, or saved values are lost on
        // reload.
        base.SaveTo(properties);
        properties.SetBool("HeaderFooter", this.GetEnabled());
        properties.SetBool("AppMenu", this.GetVisible());
        properties.SetBool("AppToolbar", this.GetRequired());
    }

    public bool GetEnabled()
    {
        return this.showHeaderFooter;
    }

    public void SetEnabled(bool value)
    {
        this.showHeaderFooter = value;
    }

    public bool GetVisible()
    {
        return this.showAppMenu;
    }

    public void SetVisible(bool value)
    {
        this.showAppMenu = value;
    }

    public bool GetRequired()
    {
        return this.showToolbar;
    }

    public void SetRequired(bool value)
    {
        this.showToolbar = value;
    }
}
