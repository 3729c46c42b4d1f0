/*
 * Sealed NamedItem3 subclass whose parameterless constructor passes one fixed looked-up string to
 * its base.
 */
using System.Windows.Forms; 
 
internal sealed class StorageException : NamedItem3 
{ 
	public StorageException() 
		: base(StringLookup.GetString(-1399714304)) 
	{ 
	} 
} 
