/*
 * Holds a converter registry supplied at construction and throws ArgumentNullException when the
 * registry is null.
 */
using System;

namespace RalviDex
{
	internal sealed class PaObserver
	{
		private readonly IConverterRegistry converters;

		public PaObserver(IConverterRegistry registry)
		{
			if (registry == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399414457));
			}
			converters = registry;
		}
	}
}
