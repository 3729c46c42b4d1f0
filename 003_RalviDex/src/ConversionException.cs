/*
 * Exception whose message names the value and the target type, e.g. 'abc' and Int32.
 */
using System;

public class ConversionException : Exception
{
	public ConversionException(string value, string typeName) : base(string.Format("Unable to convert '{0}' to {1} type.", value, typeName))
	{
	}
}
