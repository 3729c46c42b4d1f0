/*
 * Exception whose message puts the given detail into a looked-up format string.
 */
using System;

namespace RalviDex
{
	internal sealed class FormatErrorException : Exception
	{
		internal FormatErrorException(string detail)
			: base(string.Format(StringLookup.GetString(-1399451250), detail))
		{
		}
	}
}
