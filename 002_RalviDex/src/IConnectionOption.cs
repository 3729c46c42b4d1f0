/*
 * A page whose attachment can be refused, signalled by TryAttach's bool result, with a name, state
 * flags and texts.
 */
#nullable enable

internal interface IConnectionOption : IPageActions {
    bool TryAttach( IUserStore openWindow );

    string GetOptionName();
    bool IsOptionEnabled();

    TextObservable GetOptionBox();
    TextObservable GetOptionPanel();

    bool IsOptionChecked();

    TextObservable GetOptionLabel();
    TextObservable GetOptionHint();
}
