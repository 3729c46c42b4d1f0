/*
 * Holds a converter registry supplied at construction and throws ArgumentNullException when the
 * registry is null.
 */
using System;

namespace RalviDex
{
	internal sealed class PaRelay
	{
		private readonly IConverterRegistry converters;

		public PaRelay(IConverterRegistry registry)
		{
			if (registry == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399415065));
			}
			converters = registry;
		}
	}
}
