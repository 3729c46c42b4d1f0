/// <summary>
/// Exception with a fixed message that is set by its parameterless constructor.
/// </summary>
internal sealed class NoDataException : System.Exception
{
   internal NoDataException() : base("Address conversion failed because response is numeric IP address.")
   {
   }
}
