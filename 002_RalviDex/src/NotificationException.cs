/// <summary>
/// NamedItem3 subtype that passes the caller's text straight to the base constructor.
/// </summary>
internal sealed class NotificationException : NamedItem3
{
   public NotificationException(string messageFormat) : base(messageFormat)
   {
   }
}
