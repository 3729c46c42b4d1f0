/// <summary>
/// Holds a message text and a highlight flag, and both can be changed after construction. The
/// parameterless constructor starts with an empty message and highlighted false, which is the bool
/// default.
/// </summary>
public class MessageInfo
{
    private string message;
    private bool highlighted;
    public MessageInfo()
    {
        this.SetMessage(string.Empty);
    }

    public MessageInfo(string message, bool highlighted)
    {
        this.SetMessage(message);
        this.SetHighlighted(highlighted);
    }

    public string Message()
    {
        return this.message;
    }

    public void SetMessage(string value)
    {
        this.message = value;
    }

    public bool IsHighlighted()
    {
        return this.highlighted;
    }

    public void SetHighlighted(bool value)
    {
        this.highlighted = value;
    }
}
