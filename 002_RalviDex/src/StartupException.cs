/// <summary>
/// NamedImageItem subtype with a fixed message that is set by its parameterless constructor.
/// </summary>
internal sealed class StartupException : NamedImageItem
{
   public StartupException() : base("Your server connection is in an invalid state. Check your connection settings and re-create connection.")
   {
   }
}
