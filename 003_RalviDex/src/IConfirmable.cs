/// <summary>
/// Confirmation flow with four outcomes, each taking the command provider involved.
/// </summary>
internal interface IConfirmable {
    void Accept(ICommandProvider provider);
    void Reject(ICommandProvider provider);
    void Confirm(ICommandProvider provider);
    void Cancel(ICommandProvider provider);
    IActivatable Alpha();
    IActivatable Beta();
    IActivatable Gamma();
    IActivatable Delta();
    /// <summary>
    /// Validating and Validated are separate subscriptions around validation.
    /// </summary>
    void AddValidatingHandler(ValidatingHandler handler);
    void RemoveValidatingHandler(ValidatingHandler handler);
    void AddValidatedHandler(ValidatedHandler handler);
    void RemoveValidatedHandler(ValidatedHandler handler);
}
