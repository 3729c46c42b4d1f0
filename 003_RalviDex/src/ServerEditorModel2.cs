/*
 * Edits the credentials and SSH options of one server. Matches copies the server's values into
 * editable brushes and watches the two required fields to keep the accept control's enabled state
 * current. Pause writes back only the groups that are shown, marks the edit accepted and stops.
 * Matches returns the accepted flag, which only Pause sets.
 */
using System;

internal class ServerEditorModel2 : ObservableModelBase, IPropertyView, IGroupedItems {
    private string name;

    private bool isEnabled;

    private bool isVisible;

    private ColorBrush primary;

    private ColorBrush secondary;

    private ColorBrush tooltip;

    private ColorBrush details;

    /// <summary>
    /// Set to true only in Pause; Matches reports it.
    /// </summary>
    private bool accepted;

    private IServer server;

    /// <summary>
    /// A null server throws. The brushes must exist before UpdateCanAccept runs, because it reads
    /// Primary and GetTooltip.
    /// </summary>
    public bool Matches(IServer server) {
        if (server == null) {
            throw new ArgumentNullException("server");
        }

        this.server = server;
        this.SetName(server.Title);
        // RequiresAuthentication decides whether the credential group is shown, and UseSsl decides
        // the option group.
        this.SetIsEnabled(server.Properties.Settings.RequiresAuthentication);
        this.SetIsVisible(server.Properties.Settings.Host.UseSsl);
        this.SetPrimary(new ColorBrush(server.Properties.Settings.Username));
        this.Primary().AddValueChanged(this.OnPrimaryChanged);
        this.SetTooltip(new ColorBrush(server.Properties.Settings.Host.Options.Separator()));
        this.GetTooltip().AddValueChanged(this.OnTooltipChanged);
        // These two start empty instead of being loaded from the stored values.
        this.SetSecondary(new ColorBrush(string.Empty));
        this.SetDetails(new ColorBrush(string.Empty));
        this.UpdateCanAccept();
        this.Start();
        return this.accepted;
    }

    public override void Pause() {
        if (this.IsEnabled()) {
            // Hidden groups are left untouched in the server settings.
            this.server.Properties.Settings.Username = this.Primary().GetValue();
            this.server.Properties.Settings.Password = this.Secondary().GetValue();
        }
        if (this.IsVisible()) {
            this.server.Properties.Settings.Host.Options.SetSeparator(this.GetTooltip().GetValue());
            this.server.Properties.Settings.Host.Options.SetTerminator(this.GetDetails().GetValue());
        }
        this.accepted = true;
        this.Stop();
    }

    private void UpdateCanAccept() {
        // Accepting needs a username when auth is shown and a Separator value when SSL is shown.
        // Auth on with an empty username disables it; with both flags off it is always enabled.
        this.Handle.SetEnabled((!this.IsEnabled() || !this.Primary().IsEmpty()) && (!this.IsVisible() || !this.GetTooltip().IsEmpty()));
    }

    public string GetName() {
        return this.name;
    }

    private void SetName(string value) {
        this.name = value;
    }

    public bool IsEnabled() {
        return this.isEnabled;
    }

    private void SetIsEnabled(bool value) {
        this.isEnabled = value;
    }

    public bool IsVisible() {
        return this.isVisible;
    }

    private void SetIsVisible(bool value) {
        this.isVisible = value;
    }

    public ColorBrush Primary() {
        return this.primary;
    }

    private void SetPrimary(ColorBrush value) {
        this.primary = value;
    }

    public ColorBrush Secondary() {
        return this.secondary;
    }

    private void SetSecondary(ColorBrush value) {
        this.secondary = value;
    }

    public ColorBrush GetTooltip() {
        return this.tooltip;
    }

    private void SetTooltip(ColorBrush value) {
        this.tooltip = value;
    }

    public ColorBrush GetDetails() {
        return this.details;
    }

    private void SetDetails(ColorBrush value) {
        this.details = value;
    }

    /// <summary>
    /// Only the two required fields are watched, since only they appear in the accept rule.
    /// </summary>
    private void OnPrimaryChanged(string value) {
        this.UpdateCanAccept();
    }

    private void OnTooltipChanged(string value) {
        this.UpdateCanAccept();
    }
}
