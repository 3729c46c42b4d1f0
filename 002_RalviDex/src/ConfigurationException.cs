/*
 * Sealed ConfigurationException6 subclass whose parameterless constructor passes one fixed
 * looked-up string to its base.
 */
using System.Windows.Forms; 
 
internal sealed class ConfigurationException : ConfigurationException6 
{ 
	public ConfigurationException() 
		: base(StringLookup.GetString(-1399716865)) 
	{ 
	} 
} 
