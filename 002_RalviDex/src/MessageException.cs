/*
 * Sealed NamedItem3 subclass that passes the given message to its base unchanged.
 */
using System.Windows.Forms; 
 
internal sealed class MessageException2 : NamedItem3 
{ 
	public MessageException2(string message) 
		: base(message) 
	{ 
	} 
} 
