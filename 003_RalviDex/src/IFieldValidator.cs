/// <summary>
/// Validates an IServer and returns a bool, and exposes a message, validity and read-only flags,
/// and four string-valued styling properties.
/// </summary>
internal interface IFieldValidator : IRequestPipeline
{
    bool Validate(IServer server);

    string Message { get; }

    bool IsValid { get; }

    StringValue Foreground { get; }

    StringValue Background { get; }

    bool IsReadOnly { get; }

    StringValue Border { get; }

    StringValue Highlight { get; }
}
