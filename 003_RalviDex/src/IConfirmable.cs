/// <summary>
/// Accept, reject, confirm and cancel each take a widget provider; four activatable commands and
/// paired validating and validated handler registrations sit alongside them.
/// </summary>
internal interface IConfirmable {
    void Accept(IWidget provider);
    void Reject(IWidget provider);
    void Confirm(IWidget provider);
    void Cancel(IWidget provider);
    IActivatable Alpha();
    IActivatable Beta();
    IActivatable Gamma();
    IActivatable Delta();
    void AddValidatingHandler(ValidatingHandler handler);
    void RemoveValidatingHandler(ValidatingHandler handler);
    void AddValidatedHandler(ValidatedHandler handler);
    void RemoveValidatedHandler(ValidatedHandler handler);
}
