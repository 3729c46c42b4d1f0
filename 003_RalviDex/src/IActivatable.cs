/// <summary>
/// A bar command that can be activated, enabled or disabled, and given an identifier, with paired
/// handler registrations for activation and deactivation.
/// </summary>
public interface IActivatable : IBarCommand {
    void Activate();
    void SetEnabled(bool enabled);
    string Identifier();
    void SetIdentifier(string identifier);
    void AddActivatedHandler(ActivatedHandler handler);
    void RemoveActivatedHandler(ActivatedHandler handler);
    void AddDeactivatedHandler(CommandHandler handler);
    void RemoveDeactivatedHandler(CommandHandler handler);
}
