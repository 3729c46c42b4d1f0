using MongoDB.Driver;

/// <summary>
/// A simple class storing a code, a message and a detail text.
/// </summary>
internal sealed class StatusInfo2
{
    /// <summary>
    /// The code.
    /// </summary>
    private int _Line;

    /// <summary>
    /// The message text.
    /// </summary>
    private string _ErrorText;

    /// <summary>
    /// The detail text.
    /// </summary>
    private string _ErrorState;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="line"></param>
    /// <param name="errorText"></param>
    internal StatusInfo2(
        int line, 
        string errorText,
        string errorState = "")
    {
        this.SetCode(line);
        this.SetMessage(errorText);
        // The detail defaults to an empty string when it is omitted.
        this.SetDetail(errorState);
    }

    internal int GetCode()
    {
        return _Line;
    }

    private void SetCode(int value)
    {
        _Line = value;
    }

    internal string GetMessage()
    {
        return _ErrorText;
    }

    private void SetMessage(string value)
    {
        _ErrorText = value;
    }

    internal string GetDetail()
    {
        return _ErrorState;
    }

    private void SetDetail(string value)
    {
        _ErrorState = value;
    }
}
