/// <summary>
/// NamedItem3 subtype whose parameterless constructor supplies the whole fixed message text.
/// </summary>
internal sealed class CancelledException : NamedItem3
{
   public CancelledException() : base("Creating user failed: Only idle connections can accept new request. This exception may be caused by some user logic that uses asynchronous result and waits it without lock.")
   {
   }
}
