/// <summary>
/// NamedItem3 subtype whose fixed message text comes entirely from its parameterless constructor.
/// </summary>
internal sealed class NotFoundException : NamedItem3
{
   public NotFoundException() : base("Fail to execute command: Your server connection is in an invalid state. Check your connection settings and re-create connection.")
   {
   }
}
