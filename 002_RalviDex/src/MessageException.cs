using System.Windows.Forms; 
 
/// <summary>
/// Named item whose caption is the message passed in by the caller.
/// </summary>
internal sealed class MessageException : NamedItem3 
{ 
	public MessageException(string message) 
		: base(message) 
	{ 
	} 
} 
